using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Forms;

/// <summary>
/// One form field definition, keyed by Id; layout placements refer to it through that Id.
/// </summary>
public class FormFieldDescriptor
{
    public string Id { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public FormFieldType Type { get; set; }
    public string? Binding { get; set; }
    public string? EnumType { get; set; }
    /// <summary>
    /// Typed as object, so a deserialized default keeps whatever JSON shape the author wrote.
    /// </summary>
    public object? DefaultValue { get; set; }
    public string? Placeholder { get; set; }
    public string? HelpText { get; set; }
    public bool ReadOnly { get; set; }
    public FieldModeVisibility ModeVisibility { get; set; }
    /// <summary>
    /// Nullable, unlike the other lists here, so a field with no validations may carry null instead
    /// of an empty list.
    /// </summary>
    public List<FormFieldValidation>? Validations { get; set; }

    /// <summary>
    /// Set of JSON-pointer paths declared by the author of this document (not inherited via defaults-merge).
    /// Internal for JSON-key-presence tracking (extends-merge only applies add-only / override to authored keys).
    /// </summary>
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = new();
}
