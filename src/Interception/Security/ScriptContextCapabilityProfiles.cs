/*
 * Keeps a separate capability profile for each script context: interception, endpoint, event
 * handler, background job and background worker.
 */
namespace Volo.Abp.LowCode.Interception.Security;

public class ScriptContextCapabilityProfiles
{
    /// <summary>
    /// Each context starts with its own fully enabled instance, so changing one context's flags
    /// leaves the others unchanged.
    /// </summary>
    public ScriptCapabilityProfile Interception { get; set; } = new ScriptCapabilityProfile();
    public ScriptCapabilityProfile Endpoint { get; set; } = new ScriptCapabilityProfile();
    public ScriptCapabilityProfile EventHandler { get; set; } = new ScriptCapabilityProfile();
    public ScriptCapabilityProfile BackgroundJob { get; set; } = new ScriptCapabilityProfile();
    public ScriptCapabilityProfile BackgroundWorker { get; set; } = new ScriptCapabilityProfile();
}
