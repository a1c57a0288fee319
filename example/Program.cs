/*
 * Reads one JSON mutation batch path from the arguments, builds a service provider from the
 * low-code shared module and its dependencies, and validates the batch. Exit code 0 means valid, 1
 * means the contract refused the batch and its code, text and data were printed, and 2 means wrong
 * usage or an unusable file.
 */
using System.Collections;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.LowCode;
using Volo.Abp.LowCode.Designer.Modeling;
using Volo.Abp.LowCode.Example;
using Volo.Abp.Modularity;

// Starts the module as a host would, then validates the model mutation batch in the file named on
// the command line and prints the result.
LowCodeModelMutationInput? input = null;
try
{
    input = args.Length == 1
        ? JsonSerializer.Deserialize<LowCodeModelMutationInput>(File.ReadAllText(args[0]), JsonSerializerOptions.Web)
        : null;
}
catch (Exception exception) when (exception is IOException or UnauthorizedAccessException or JsonException)
{
}

// Also reached when reading or parsing failed, since the catch above swallows those three
// exception kinds.
if (input == null)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <mutation-batch.json>");
    return 2;
}

var services = new ServiceCollection();
LowCodeExampleHost.ConfigureModule(typeof(AbpLowCodeDomainSharedModule), new ServiceConfigurationContext(services));
using var provider = services.BuildServiceProvider();

try
{
    LowCodeModelMutationContract.Validate(input);
    Console.WriteLine($"valid: {input.Operations?.Count ?? 0} operations");
    return 0;
}
catch (BusinessException exception)
{
    Console.WriteLine(exception.Code);
    Console.WriteLine(LowCodeExampleHost.FindText(provider, exception.Code!));
    foreach (DictionaryEntry entry in exception.Data)
    {
        Console.WriteLine($"{entry.Key}={entry.Value}");
    }

    return 1;
}
