/*
 * Groups one boolean switch per script capability area, such as database, current user, HTTP,
 * email, blob and file access.
 */
namespace Volo.Abp.LowCode.Interception.Security;

public class ScriptCapabilityProfile
{
    /// <summary>
    /// Every switch starts true, so a newly created profile enables all fifteen areas until a
    /// caller sets some to false.
    /// </summary>
    public bool EnableDb { get; set; } = true;
    public bool EnableCurrentUser { get; set; } = true;
    public bool EnableCurrentTenant { get; set; } = true;
    public bool EnableEmail { get; set; } = true;
    public bool EnableConfig { get; set; } = true;
    public bool EnableHttp { get; set; } = true;
    public bool EnableAuthorization { get; set; } = true;
    public bool EnableSettings { get; set; } = true;
    public bool EnableFeatures { get; set; } = true;
    public bool EnableEvents { get; set; } = true;
    public bool EnableBackgroundJobs { get; set; } = true;
    public bool EnableEncryption { get; set; } = true;
    public bool EnableTextTemplating { get; set; } = true;
    public bool EnableBlob { get; set; } = true;
    public bool EnableFiles { get; set; } = true;
}
