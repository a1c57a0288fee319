/*
 * Empty marker type that names the LowCode localization resource.
 */
using Volo.Abp.Localization;

namespace Volo.Abp.LowCode.Localization;

[LocalizationResourceName("LowCode")]
public class LowCodeResource
{
}
