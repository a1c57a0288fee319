using System.Reflection;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.LowCode.Example;

/// <summary>
/// The framework host's part of the example: starts a module with its dependencies and finds the
/// text of an error code through what the modules registered.
/// </summary>
public static class LowCodeExampleHost
{
    /// <summary>
    /// Runs ConfigureServices of the modules named in DependsOn first, then of the module itself.
    /// </summary>
    public static void ConfigureModule(Type moduleType, ServiceConfigurationContext context)
    {
        foreach (var dependsOn in moduleType.GetCustomAttributes<DependsOnAttribute>())
        {
            foreach (var dependedType in dependsOn.DependedTypes)
            {
                ConfigureModule(dependedType, context);
            }
        }

        var module = (AbpModule)Activator.CreateInstance(moduleType)!;
        module.ServiceConfigurationContext = context;
        module.ConfigureServices(context);
    }

    /// <summary>
    /// Error code namespace, then its resource, then the resource's JSON file for its default
    /// culture as the file sets serve it. Null when any step finds nothing.
    /// </summary>
    public static string? FindText(IServiceProvider services, string code)
    {
        var mappings = services.GetRequiredService<IOptions<AbpExceptionLocalizationOptions>>().Value
            .ErrorCodeNamespaceMappings;
        var mapping = mappings.FirstOrDefault(pair => code.StartsWith(pair.Key + ":", StringComparison.Ordinal));
        if (mapping.Value == null ||
            !services.GetRequiredService<IOptions<AbpLocalizationOptions>>().Value.Resources
                .TryGetValue(mapping.Value, out var resource))
        {
            return null;
        }

        return ReadTexts(services, resource).GetValueOrDefault(code);
    }

    public static Dictionary<string, string> ReadTexts(IServiceProvider services, LocalizationResource resource)
    {
        var fileSets = services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets;
        foreach (var virtualPath in resource.VirtualJsonPaths)
        {
            var file = fileSets
                .Select(provider => provider.GetFileInfo($"{virtualPath}/{resource.DefaultCultureName}.json"))
                .FirstOrDefault(fileInfo => fileInfo.Exists);
            if (file != null)
            {
                using var stream = file.CreateReadStream();
                return JsonSerializer.Deserialize<LocalizationFile>(stream, JsonSerializerOptions.Web)!.Texts;
            }
        }

        return new Dictionary<string, string>();
    }

    private sealed class LocalizationFile
    {
        public Dictionary<string, string> Texts { get; set; } = new();
    }
}
