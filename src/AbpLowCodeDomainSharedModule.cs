/*
 * Configures the low-code shared module on top of the validation and DDD shared modules. It embeds
 * this assembly's files in the virtual file system, registers LowCodeResource with English as its
 * default culture and validation texts as a base, and maps exception codes in the LowCode
 * namespace to that resource.
 */
using Volo.Abp.Domain;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.LowCode.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.LowCode;

[DependsOn(
    typeof(AbpValidationModule),
    typeof(AbpDddDomainSharedModule)
)]
public class AbpLowCodeDomainSharedModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // The embedded files supply the localization JSON that AddVirtualJson reads below.
            options.FileSets.AddEmbedded<AbpLowCodeDomainSharedModule>();
        });

        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Add<LowCodeResource>("en")
                .AddBaseTypes(typeof(AbpValidationResource))
                .AddVirtualJson("/Volo/Abp/LowCode/Localization/LowCode");
        });

        Configure<AbpExceptionLocalizationOptions>(options =>
        {
            options.MapCodeNamespace("LowCode", typeof(LowCodeResource));
        });
    }
}
