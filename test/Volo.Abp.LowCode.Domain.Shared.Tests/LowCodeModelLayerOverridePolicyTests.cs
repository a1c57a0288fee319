/*
 * Checks LowCodeModelLayerOverridePolicy: the feature switches read from options, the rule and
 * feature lists built from them, when an element counts as inherited from another layer, and which
 * fields and child scopes of an inherited entity property may be edited.
 */
using System.Collections.Generic;
using System.Linq;
using Volo.Abp.LowCode.Designer.Modeling;
using Xunit;
using Policy = Volo.Abp.LowCode.Designer.Modeling.LowCodeModelLayerOverridePolicy;

namespace Volo.Abp.LowCode;

public class LowCodeModelLayerOverridePolicyTests
{
    [Fact]
    public void A_feature_switched_off_under_other_casing_is_reported_off()
    {
        // An ordinal dictionary misses the exact lookup, so the case-insensitive scan must find it.
        var options = new LowCodeLayerOverridePolicyOptions
        {
            Features = new Dictionary<string, LowCodeLayerOverrideFeatureOptions>
            {
                ["PAGES.METADATA"] = new() { IsEnabled = false },
                ["forms.rules"] = null!
            }
        };

        var rules = Policy.CreateRuleDtos(options);
        var features = Policy.CreateFeatureDtos(options);

        // Only the pages metadata feature is off, and the null entry under 'forms.rules' leaves
        // its feature on instead of failing.
        Assert.Equal([Policy.PagesMetadataFeatureKey], rules.Where(r => !r.IsEnabled).Select(r => r.FeatureKey));
        Assert.Equal([Policy.PagesMetadataFeatureKey], features.Where(f => !f.IsEnabled).Select(f => f.FeatureKey));
        // Both lists carry the same feature keys in the same order.
        Assert.Equal(rules.Select(r => r.FeatureKey), features.Select(f => f.FeatureKey));
    }

    [Fact]
    public void Everything_is_on_without_options_and_the_rule_lists_are_copies()
    {
        var rules = Policy.CreateRuleDtos();
        Assert.All(rules, rule => Assert.True(rule.IsEnabled));
        // Options whose Features is null behave like no options, with every feature on.
        Assert.All(Policy.CreateFeatureDtos(new LowCodeLayerOverridePolicyOptions { Features = null! }),
            feature => Assert.True(feature.IsEnabled));

        var presentation = rules.First(r => r.FeatureKey == Policy.EntitiesPropertiesPresentationFeatureKey);
        Assert.Equal(Policy.InheritedEntityPropertyEditableFields, presentation.EditableFields);
        Assert.Equal(Policy.InheritedEntityPropertyImmutableFields, presentation.ImmutableFields);
        // Changes to these lists must not show in the next call, so each call hands out new lists;
        // by default only displayName is editable.
        presentation.EditableFields.Add("name");
        presentation.ImmutableFields.Clear();

        var again = Policy.CreateRuleDtos().First(r => r.FeatureKey == Policy.EntitiesPropertiesPresentationFeatureKey);
        Assert.Equal(["displayName"], again.EditableFields);
        Assert.Equal(Policy.InheritedEntityPropertyImmutableFields, again.ImmutableFields);
        // The dashboards inherited-config rule locks all three dashboard content fields.
        Assert.Equal(["description", "globalFilters", "visualizations"],
            rules.First(r => r.FeatureKey == Policy.DashboardsInheritedConfigFeatureKey).ImmutableFields);
    }

    [Theory]
    [InlineData("core", "tenant", true)]
    [InlineData("core", null, true)]
    [InlineData("core", "CORE", false)]
    [InlineData(null, "tenant", false)]
    [InlineData(" ", "tenant", false)]
    public void An_element_is_inherited_when_its_base_layer_differs(string? baseLayer, string? overrideLayer, bool expected)
    {
        // Inherited means a non-blank base layer that differs, ignoring case, from the override
        // layer, and a null override layer counts as different.
        Assert.Equal(expected, Policy.IsInheritedLayerExtension(baseLayer, overrideLayer));
    }

    [Fact]
    public void Only_listed_fields_and_child_scopes_of_an_inherited_property_are_editable()
    {
        // Names match ignoring case: 'validators' is an editable child scope but not an editable
        // field, and 'displayName' is the reverse.
        Assert.True(Policy.CanEditInheritedEntityPropertyField("DisplayName"));
        Assert.False(Policy.CanEditInheritedEntityPropertyField("name"));
        Assert.False(Policy.CanEditInheritedEntityPropertyField("validators"));
        Assert.True(Policy.CanEditInheritedEntityPropertyChildScope("Validators"));
        Assert.False(Policy.CanEditInheritedEntityPropertyChildScope("displayName"));
        Assert.Equal("displayName, validators", Policy.FormatInheritedEntityPropertyAllowedTargets());
    }
}
