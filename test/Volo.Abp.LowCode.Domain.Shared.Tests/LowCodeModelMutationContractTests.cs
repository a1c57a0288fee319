/*
 * Checks the shape rules that LowCodeModelMutationContract.Validate applies to a mutation batch,
 * and its option readers. A refused batch throws BusinessException with the InvalidModelMutation
 * code and puts the details in the exception's Data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Volo.Abp.LowCode.Designer.Modeling;
using Xunit;

namespace Volo.Abp.LowCode;

public class LowCodeModelMutationContractTests
{
    private static LowCodeModelMutationInput Read(string json)
    {
        // Single quotes become double quotes before parsing, so test JSON cannot hold a literal
        // apostrophe.
        return JsonSerializer.Deserialize<LowCodeModelMutationInput>(json.Replace('\'', '"'), JsonSerializerOptions.Web)!;
    }

    private static LowCodeModelMutationInput Batch(params string[] operations)
    {
        return Read("{'concurrencyStamp':'s1','operations':[" + string.Join(",", operations) + "]}");
    }

    private static BusinessException Reject(LowCodeModelMutationInput input)
    {
        // The code is checked here once, so each refusal test only inspects Data.
        var exception = Assert.Throws<BusinessException>(() => LowCodeModelMutationContract.Validate(input));
        Assert.Equal(LowCodeErrorCodes.InvalidModelMutation, exception.Code);
        return exception;
    }

    [Fact]
    public void A_good_batch_passes()
    {
        // Set with an explicit null data passes, while Set with no data key is refused below, so
        // the check tells an absent value from a JSON null.
        LowCodeModelMutationContract.Validate(Batch(
            "{'id':'1','do':'Set','target':['entities','Book','displayName'],'data':'Book'}",
            "{'id':'2','do':'Set','target':['entities','Book','description'],'data':null}",
            "{'id':'3','do':'Add','target':['enums','Status','values','Open'],'data':{'value':1}}",
            "{'id':'4','do':'Move','target':['pages','Books'],'to':['pages','Library']}",
            "{'id':'5','do':'Remove','target':['forms','Old']}"));
        LowCodeModelMutationContract.Validate(Read("{'concurrencyStamp':'s1','operations':null}"));
    }

    [Fact]
    public void A_batch_without_concurrency_stamp_is_refused()
    {
        // A whitespace-only stamp is refused, with concurrencyStamp named as the missing key.
        var exception = Reject(Read("{'concurrencyStamp':' ','operations':[]}"));

        Assert.Equal("concurrency-stamp-required", exception.Data["reason"]);
        Assert.Equal("concurrencyStamp", exception.Data["missingKey"]);
    }

    /// <summary>
    /// Set and Add need data, Move needs a destination without blank segments, and a target needs
    /// segments that are not blank. The target in Data is the segments joined with '/', blanks
    /// kept, so ['a',' '] gives 'a/ ' and [] gives ''.
    /// </summary>
    [Theory]
    [InlineData("{'id':'op1','do':'Set','target':['a','b']}", "data", "a/b")]
    [InlineData("{'id':'op1','do':'Add','target':['a','b']}", "data", "a/b")]
    [InlineData("{'id':'op1','do':'Move','target':['a','b']}", "to", "a/b")]
    [InlineData("{'id':'op1','do':'Move','target':['a','b'],'to':['c','']}", "to", "a/b")]
    [InlineData("{'id':'op1','do':'Remove','target':['a',' ']}", "target", "a/ ")]
    [InlineData("{'id':'op1','do':'Remove','target':[]}", "target", "")]
    public void An_operation_missing_a_part_is_refused_with_its_id_and_target(
        string operation, string missingKey, string target)
    {
        var exception = Reject(Batch(operation));

        Assert.Equal(missingKey, exception.Data["missingKey"]);
        Assert.Equal("op1", exception.Data["operationId"]);
        Assert.Equal(target, exception.Data["target"]);
    }

    [Fact]
    public void A_null_operation_is_refused()
    {
        // A JSON null in the list is reported with the missing key 'operation'.
        Assert.Equal("operation", Reject(Batch("null")).Data["missingKey"]);
    }

    [Fact]
    public void Batches_over_the_count_and_size_limits_are_refused()
    {
        var remove = "{'do':'Remove','target':['a']}";
        // The limit is 200 operations: 201 are refused with the count in Data, while 200 pass.
        var tooMany = Reject(Batch(Enumerable.Repeat(remove, 201).ToArray()));
        Assert.Equal("operation-count-exceeded", tooMany.Data["reason"]);
        Assert.Equal(201, tooMany.Data["operationCount"]);
        LowCodeModelMutationContract.Validate(Batch(Enumerable.Repeat(remove, 200).ToArray()));

        // Each operation carries 61440 characters of data: eight stay within the aggregate byte
        // limit and nine exceed it, so the limit lies between about 480 KiB and 540 KiB of
        // serialized operations.
        var big = "{'do':'Set','target':['a'],'data':'" + new string('x', 60 * 1024) + "'}";
        var tooLarge = Reject(Batch(Enumerable.Repeat(big, 9).ToArray()));
        Assert.Equal("aggregate-size-exceeded", tooLarge.Data["reason"]);
        Assert.True((int)tooLarge.Data["aggregateSerializedBytes"]! > LowCodeModelMutationContract.MaxAggregateSerializedBytes);
        LowCodeModelMutationContract.Validate(Batch(Enumerable.Repeat(big, 8).ToArray()));

        var huge = "{'do':'Set','target':['a'],'data':'" + new string('x', 65 * 1024) + "'}";
        // At 66560 characters a single operation exceeds the per-operation limit, which 61440
        // stayed within; the index in Data counts from zero, so 1 names the second operation.
        var oneTooLarge = Reject(Batch(remove, huge));
        Assert.Equal("operation-size-exceeded", oneTooLarge.Data["reason"]);
        Assert.Equal(1, oneTooLarge.Data["operationIndex"]);
    }

    [Fact]
    public void The_target_syntax_check_also_sees_a_moves_destination_as_a_removal()
    {
        var seen = new List<LowCodeModelMutationOperationInput>();

        // Validate also takes a callback that receives each operation checked for target syntax,
        // and a Move yields itself and then a Remove with the same id and the destination as its
        // target.
        LowCodeModelMutationContract.Validate(
            Batch("{'id':'m','do':'Move','target':['pages','Books'],'to':['pages','Library']}"), seen.Add);

        Assert.Equal(2, seen.Count);
        Assert.Equal(LowCodeModelMutationOperation.Move, seen[0].Do);
        Assert.Equal(LowCodeModelMutationOperation.Remove, seen[1].Do);
        Assert.Equal("m", seen[1].Id);
        Assert.Equal(["pages", "Library"], seen[1].Target);
    }

    [Fact]
    public void Options_are_read_from_json_values()
    {
        var options = Batch("{'do':'Remove','target':['a'],'options':{'dropPhysicalObject':true,'text':'True'," +
                            "'number':1,'initialValue':5,'object':{'a':1},'empty':null}}").Operations[0].Options;

        // A bool option is true for a JSON true or the string 'True', and false for a number or a
        // missing key.
        Assert.True(LowCodeModelMutationContract.GetOptionBool(options, LowCodeModelMutationOptions.DropPhysicalObject));
        Assert.True(LowCodeModelMutationContract.GetOptionBool(options, "text"));
        Assert.False(LowCodeModelMutationContract.GetOptionBool(options, "number"));
        Assert.False(LowCodeModelMutationContract.GetOptionBool(options, "missing"));

        // A string option gives numbers and strings as text, an object as compact raw JSON, and
        // null for a JSON null or a missing key.
        Assert.Equal("5", LowCodeModelMutationContract.GetOptionString(options, LowCodeModelMutationOptions.InitialValue));
        Assert.Equal("True", LowCodeModelMutationContract.GetOptionString(options, "text"));
        Assert.Equal("{\"a\":1}", LowCodeModelMutationContract.GetOptionString(options, "object"));
        Assert.Null(LowCodeModelMutationContract.GetOptionString(options, "empty"));
        Assert.Null(LowCodeModelMutationContract.GetOptionString(options, "missing"));
    }
}
