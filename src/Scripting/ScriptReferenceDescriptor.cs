namespace Volo.Abp.LowCode.Scripting;

/// <summary>
/// One model item a script refers to: its kind, its name, how the script uses it and where.
/// </summary>
public class ScriptReferenceDescriptor
{
    /// <summary>
    /// One of the <see cref="ScriptReferenceKinds"/> values.
    /// </summary>
    public string Kind { get; set; } = string.Empty;

    /// <summary>
    /// Name of the referenced item.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// One of the <see cref="ScriptReferenceUsages"/> values.
    /// </summary>
    public string Usage { get; set; } = string.Empty;

    public ScriptReferenceLocationDescriptor? Location { get; set; }
}
