/*
 * Checks a batch of model mutations before it is applied. Any failure throws an
 * InvalidModelMutation business exception that carries a reason or missingKey plus operation data.
 * Validate first requires a concurrency stamp, then caps the operation count, each operation's
 * serialized size and the running total. Only after that does it check each operation's shape and
 * run the optional caller-supplied target syntax check. The option helpers read loosely typed JSON
 * option values as a bool or a string.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using Microsoft.Extensions.Logging;

namespace Volo.Abp.LowCode.Designer.Modeling;

public static class LowCodeModelMutationContract
{
    /// <summary>
    /// The batch limits are 200 operations, 65,536 bytes per operation and 524,288 bytes in total,
    /// all measured as UTF-8 JSON.
    /// </summary>
    public const int MaxOperationCount = 200;
    public const int MaxOperationSerializedBytes = 64 * 1024;
    public const int MaxAggregateSerializedBytes = 512 * 1024;

    public static void Validate(
        LowCodeModelMutationInput input,
        Action<LowCodeModelMutationOperationInput>? validateTargetSyntax = null)
    {
        Check.NotNull(input, nameof(input));
        if (input.ConcurrencyStamp.IsNullOrWhiteSpace())
        {
            throw CreateBusinessException().WithData("reason", "concurrency-stamp-required")
                .WithData("missingKey", "concurrencyStamp");
        }

        // A null operation list counts as empty, so a batch with only a stamp passes.
        var operations = input.Operations ?? new List<LowCodeModelMutationOperationInput>();
        if (operations.Count > MaxOperationCount)
        {
            throw CreateBusinessException().WithData("reason", "operation-count-exceeded")
                .WithData("operationCount", operations.Count).WithData("maxOperationCount", MaxOperationCount);
        }

        var aggregateBytes = 0;
        for (var operationIndex = 0; operationIndex < operations.Count; operationIndex++)
        {
            var operation = operations[operationIndex];
            // Each operation is serialized and measured as it arrives, before its shape is
            // checked.
            var operationBytes = JsonSerializer.SerializeToUtf8Bytes(operation).Length;
            if (operationBytes > MaxOperationSerializedBytes)
            {
                throw CreateBusinessException().WithData("reason", "operation-size-exceeded")
                    .WithData("operationIndex", operationIndex)
                    .WithData("operationSerializedBytes", operationBytes)
                    .WithData("maxOperationSerializedBytes", MaxOperationSerializedBytes);
            }

            aggregateBytes += operationBytes;
            // The total is checked after each addition, so the batch fails at the first operation
            // that crosses the cap. With 3,000-byte operations, the 175th (index 174) brings the
            // total to 525,000 bytes and throws.
            if (aggregateBytes > MaxAggregateSerializedBytes)
            {
                throw CreateBusinessException().WithData("reason", "aggregate-size-exceeded")
                    .WithData("aggregateSerializedBytes", aggregateBytes)
                    .WithData("maxAggregateSerializedBytes", MaxAggregateSerializedBytes);
            }

            ValidateOperation(operation);
            // The caller's syntax check runs only after the built-in shape checks have passed for
            // this operation.
            validateTargetSyntax?.Invoke(operation);
            // For a move, the destination path also goes through the syntax check, wrapped as a
            // Remove whose Target is To. To is already known to be non-empty at this point.
            if (operation.Do == LowCodeModelMutationOperation.Move && validateTargetSyntax != null)
            {
                validateTargetSyntax(new LowCodeModelMutationOperationInput
                {
                    Id = operation.Id,
                    Do = LowCodeModelMutationOperation.Remove,
                    Target = operation.To ?? new List<string>()
                });
            }
        }
    }

    public static bool GetOptionBool(Dictionary<string, JsonElement> options, string name)
    {
        if (!options.TryGetValue(name, out var value))
        {
            return false;
        }

        // Only a JSON true, or a string that bool.TryParse reads as true such as "True", yields
        // true. The number 1 and missing keys yield false.
        return value.ValueKind == JsonValueKind.True ||
               value.ValueKind == JsonValueKind.String && bool.TryParse(value.GetString(), out var result) && result;
    }

    public static string? GetOptionString(Dictionary<string, JsonElement> options, string name)
    {
        if (!options.TryGetValue(name, out var value) || value.ValueKind == JsonValueKind.Undefined ||
            value.ValueKind == JsonValueKind.Null)
        {
            return null;
        }

        // Strings come back unquoted, while numbers, objects and arrays come back as their JSON
        // text, so the number 5 becomes "5".
        return value.ValueKind == JsonValueKind.String ? value.GetString() : value.ToString();
    }


    private static void ValidateOperation(LowCodeModelMutationOperationInput? operation)
    {
        if (operation == null)
        {
            throw CreateBusinessException().WithData("reason", "operation-required")
                .WithData("missingKey", "operation");
        }

        // Every operation needs a non-empty target path, and each of its segments must be
        // non-blank.
        if (operation.Target == null || operation.Target.Count == 0)
        {
            throw CreateBusinessException(operation).WithData("operationId", operation.Id)
                .WithData("missingKey", "target");
        }

        foreach (var segment in operation.Target)
        {
            EnsureNonBlank(operation, segment, "target");
        }

        // Move also needs a destination path, checked under the same rules.
        if (operation.Do == LowCodeModelMutationOperation.Move)
        {
            if (operation.To == null || operation.To.Count == 0)
            {
                throw CreateBusinessException(operation).WithData("operationId", operation.Id)
                    .WithData("missingKey", "to");
            }

            foreach (var segment in operation.To)
            {
                EnsureNonBlank(operation, segment, "to");
            }
        }

        // Add and Set must carry data; no other operation is checked for it.
        switch (operation.Do)
        {
            case LowCodeModelMutationOperation.Add:
            case LowCodeModelMutationOperation.Set:
                EnsureDataPresent(operation);
                break;
        }
    }

    private static void EnsureNonBlank(LowCodeModelMutationOperationInput operation, string? value, string parameterName)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            throw CreateBusinessException(operation).WithData("missingKey", parameterName);
        }
    }

    private static void EnsureDataPresent(LowCodeModelMutationOperationInput operation)
    {
        if (!operation.HasData)
        {
            throw CreateBusinessException(operation).WithData("missingKey", "data");
        }
    }

    /// <summary>
    /// All failures share one error code and are logged at Warning level. When an operation is
    /// given, its id and its target joined with "/" are attached, so ["entities", "Order"] becomes
    /// "entities/Order".
    /// </summary>
    private static BusinessException CreateBusinessException(LowCodeModelMutationOperationInput? operation = null)
    {
        var exception = new BusinessException(LowCodeErrorCodes.InvalidModelMutation, logLevel: LogLevel.Warning);
        if (operation == null) return exception;
        return exception.WithData("operationId", operation.Id)
            .WithData("target", operation.Target == null ? null : string.Join("/", operation.Target));
    }
}
