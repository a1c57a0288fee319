/*
 * Models an enum as a named list of name/integer pairs, plus layer metadata. Values are found by
 * name or by number, and a search returns the first match or null. CreateClone copies the values
 * into new objects, and Override merges another descriptor's values into this one.
 */
using System;
using System.Collections.Generic;

namespace Volo.Abp.LowCode;

public class EnumDescriptor
{
    public string Name { get; set; } = string.Empty;

    public List<EnumValueDescriptor> Values { get; set; } = new();

    public Type? ClassType { get; set; }

    public string? DefinedInLayer { get; set; }

    public bool ExtendsLowerLayer { get; set; }

    public EnumDescriptor()
    {
    }

    public EnumDescriptor(string name)
    {
        Name = Check.NotNullOrWhiteSpace(name, nameof(name));
    }

    public EnumValueDescriptor? FindValue(string name)
    {
        return Values.Find(v => v.Name == name);
    }

    public EnumValueDescriptor? FindValue(int value)
    {
        return Values.Find(v => v.Value == value);
    }

    /// <summary>
    /// Creates a deep copy of this <see cref="EnumDescriptor"/> instance.
    /// </summary>
    /// <returns>A new instance of <see cref="EnumDescriptor"/> that is a deep copy of this one.</returns>
    public EnumDescriptor CreateClone()
    {
        // Goes through the validating constructor, so cloning a descriptor whose Name is blank
        // throws.
        var clone = new EnumDescriptor(Name)
        {
            ClassType = ClassType,
            DefinedInLayer = DefinedInLayer,
            ExtendsLowerLayer = ExtendsLowerLayer
        };
        foreach (var value in Values)
        {
            clone.Values.Add(new EnumValueDescriptor(value.Name, value.Value));
        }
        return clone;
    }

    public void Override(EnumDescriptor enumDescriptor)
    {
        // Only names not already present are added. An existing name keeps its own number even if
        // the other descriptor gives a different one, and the other descriptor's layer fields are
        // not copied.
        foreach (var value in enumDescriptor.Values)
        {
            if (FindValue(value.Name) == null)
            {
                Values.Add(new EnumValueDescriptor(value.Name, value.Value));
            }
        }
    }
}

public class EnumValueDescriptor
{
    public string Name { get; set; } = string.Empty;

    public int Value { get; set; }

    public EnumValueDescriptor()
    {
    }

    public EnumValueDescriptor(string name, int value)
    {
        Name = name;
        Value = value;
    }
}
