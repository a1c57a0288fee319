/*
 * Configures the shared module the way the example host does and checks its registrations: the
 * resource's default culture, base resource and JSON folder, the mapping of the LowCode error
 * namespace to that resource, and that the JSON texts match the error codes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.LowCode.Example;
using Volo.Abp.LowCode.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.Validation.Localization;
using Xunit;

namespace Volo.Abp.LowCode;

public class LowCodeModuleTests
{
    [Fact]
    public void Starting_the_module_registers_the_resource_its_error_codes_and_a_text_for_each_code()
    {
        var services = new ServiceCollection();
        LowCodeExampleHost.ConfigureModule(typeof(AbpLowCodeDomainSharedModule), new ServiceConfigurationContext(services));
        using var provider = services.BuildServiceProvider();

        var resource = provider.GetRequiredService<IOptions<AbpLocalizationOptions>>().Value.Resources[typeof(LowCodeResource)];
        Assert.Equal("en", resource.DefaultCultureName);
        Assert.Equal([typeof(AbpValidationResource)], resource.BaseResourceTypes);
        Assert.Equal(["/Volo/Abp/LowCode/Localization/LowCode"], resource.VirtualJsonPaths);
        Assert.Equal(typeof(LowCodeResource),
            provider.GetRequiredService<IOptions<AbpExceptionLocalizationOptions>>().Value.ErrorCodeNamespaceMappings["LowCode"]);

        var texts = LowCodeExampleHost.ReadTexts(provider, resource);
        // Codes come from the constant values of the public static fields of LowCodeErrorCodes, so
        // adding a code without a text, or keeping a text whose code was removed, fails the test.
        var codes = typeof(LowCodeErrorCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(field => (string)field.GetRawConstantValue()!)
            .ToList();
        Assert.All(codes, code => Assert.False(string.IsNullOrWhiteSpace(texts.GetValueOrDefault(code)), code));
        Assert.Equal(codes.Order(), texts.Keys.Order());
    }
}
