/*
 * Reads and writes model documents with System.Text.Json and pins several things: the defaults
 * that absent properties take, that AuthoredFields stays out of written JSON, that designer enums
 * use member names under plain web options, which members a script test input requires, and the
 * name of the model changed event.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using Volo.Abp.EventBus;
using Volo.Abp.LowCode.Dashboards;
using Volo.Abp.LowCode.Designer.Modeling;
using Volo.Abp.LowCode.Forms;
using Volo.Abp.LowCode.Modeling.Runtime;
using Volo.Abp.LowCode.Pages;
using Xunit;

namespace Volo.Abp.LowCode;

public class ModelDocumentJsonTests
{
    // Model files are camelCase with enums written by name.
    private static readonly JsonSerializerOptions ModelFileOptions =
        new(JsonSerializerDefaults.Web) { Converters = { new JsonStringEnumConverter() } };

    /// <summary>
    /// Single quotes are turned into double quotes before parsing, so the inline JSON below needs
    /// no escaping.
    /// </summary>
    private static T Read<T>(string json) => JsonSerializer.Deserialize<T>(json.Replace('\'', '"'), ModelFileOptions)!;

    [Fact]
    public void A_dashboard_page_reads_back_with_its_defaults_and_writes_no_authored_fields()
    {
        var page = Read<PageDescriptor>("""
            {'name':'Sales','title':'Sales','type':'Dashboard','permissionConfig':{'view':'Sales.View'},
             'columns':[{'propertyName':'Total'}],'filters':[{'propertyName':'Region'}],
             'dashboard':{'description':'Monthly','globalFilters':[{}],'visualizations':[
               {'name':'byMonth','type':'Chart','row':0,'filter':{'conditions':[{'property':'Region','value':'EU'}]},
                'chart':{'chartType':'Bar','xAxis':{'property':'Month'},'yAxis':[{'aggregation':'Sum','property':'Total'}]}},
               {'name':'kpis','type':'NumberContainer','row':1,
                'numberContainer':{'items':[{'name':'count','aggregation':'Count'}]}}]}}
            """);

        Assert.Equal(PageType.Dashboard, page.Type);
        // Properties absent from the JSON keep their defaults: export and import on, columns
        // visible and exportable, and filters clearable; a view permission alone counts as an
        // override.
        Assert.True(page.AllowFileBundleExport);
        Assert.True(page.ImportEnabled);
        Assert.True(page.Columns[0].Visible && page.Columns[0].Exportable);
        Assert.True(page.Filters[0].Clearable);
        Assert.True(page.PermissionConfig!.HasAnyOverride());
        var dashboard = page.Dashboard!;
        // An empty global filter reads as a dateRange filter, a condition with no operator or
        // filter type gets 'and' and 'equal', and a chart with no limit shows 10 items.
        Assert.Equal("dateRange", dashboard.GlobalFilters[0].Type);
        var chart = dashboard.Visualizations[0];
        Assert.Equal(VisualizationType.Chart, chart.Type);
        Assert.Equal("and", chart.Filter!.Operator);
        Assert.Equal("equal", chart.Filter.Conditions[0].FilterType);
        Assert.Equal(ChartType.Bar, chart.Chart!.ChartType);
        Assert.Equal(10, chart.Chart.MaxItems);
        Assert.Equal(AggregationType.Sum, chart.Chart.YAxis[0].Aggregation);
        var numbers = dashboard.Visualizations[1];
        Assert.Equal(VisualizationType.NumberContainer, numbers.Type);
        Assert.Equal("number", numbers.NumberContainer!.Items[0].Format);
        Assert.Equal(AggregationType.Count, numbers.NumberContainer.Items[0].Aggregation);

        // Filling AuthoredFields before writing shows that the ignore attribute keeps it out of
        // the JSON even when it is not empty.
        page.AuthoredFields.Add("Title");
        chart.AuthoredFields.Add("Title");
        var written = JsonSerializer.Serialize(page, ModelFileOptions);
        Assert.DoesNotContain("authoredFields", written);
        // The enum is written by name, and the written text parses back.
        Assert.Contains("\"type\":\"Dashboard\"", written);
        Assert.Equal("Monthly", Read<PageDescriptor>(written).Dashboard!.Description);
    }

    [Fact]
    public void A_form_with_layout_and_rules_reads_back_with_its_defaults_and_writes_no_authored_fields()
    {
        var form = Read<FormDescriptor>("""
            {'name':'BookForm','entityName':'Book','fields':[{'id':'title','label':'Title','type':'Text'}],
             'layout':{'tabs':[{'id':'main','title':'Main','groups':[{'id':'g','fields':[{'fieldId':'title','row':0}]}]}]},
             'rules':[{'id':'r','condition':{'fieldId':'title','value':'x'},'actions':[{'type':'Hide','targetId':'title'}]}]}
            """);

        // More defaults: a field shows in both modes, validations stay null rather than empty, a
        // layout field spans 4 columns, a condition compares with 'equals', and an action targets
        // a field.
        Assert.Equal(FieldModeVisibility.Both, form.Fields[0].ModeVisibility);
        Assert.Null(form.Fields[0].Validations);
        Assert.Equal(4, form.Layout.Tabs[0].Groups[0].Fields[0].ColSpan);
        Assert.Equal("equals", form.Rules[0].Condition.Operator);
        Assert.Equal(FormRuleActionType.Hide, form.Rules[0].Actions[0].Type);
        Assert.Equal(FormRuleTargetType.Field, form.Rules[0].Actions[0].TargetType);

        form.Rules[0].Actions[0].AuthoredFields.Add("Type");
        Assert.DoesNotContain("authoredFields", JsonSerializer.Serialize(form, ModelFileOptions));
    }

    [Fact]
    public void Designer_enums_read_and_write_by_member_name()
    {
        // Plain web options have no string enum converter, so reading and writing Mode by name
        // shows that the converter comes with the enum type or property; CheckpointPosition falls
        // back to After.
        var input = JsonSerializer.Deserialize<LowCodeModelHistoryPreviewInput>(
            "{\"mode\":\"GoToSavePoint\"}", JsonSerializerOptions.Web)!;

        Assert.Equal(LowCodeModelHistoryApplyMode.GoToSavePoint, input.Mode);
        Assert.Equal(LowCodeModelHistoryCheckpointPosition.After, input.CheckpointPosition);
        Assert.Contains("\"mode\":\"GoToSavePoint\"", JsonSerializer.Serialize(input, JsonSerializerOptions.Web));
    }

    [Fact]
    public void A_script_test_input_needs_its_script_type_and_script()
    {
        var results = new List<ValidationResult>();
        var input = new ScriptTestInputDto();

        // The final true makes the validator check every attribute, not just Required, and both
        // members fail, in the order ScriptType then Javascript.
        Assert.False(Validator.TryValidateObject(input, new ValidationContext(input), results, true));
        Assert.Equal(["ScriptType", "Javascript"], results.SelectMany(r => r.MemberNames));

        input.ScriptType = "endpoint";
        input.Javascript = "return 1;";
        // The results list is not cleared, but the return value reflects only this call.
        Assert.True(Validator.TryValidateObject(input, new ValidationContext(input), results, true));
    }

    [Fact]
    public void The_model_changed_event_has_its_fixed_name()
    {
        // The name is read from the EventName attribute rather than taken from the class name.
        Assert.Equal("Volo.Abp.LowCode.DynamicModelChanged",
            typeof(LowCodeDynamicModelChangedEto).GetCustomAttribute<EventNameAttribute>()!.Name);
    }
}
