/*
 * Holds the result of previewing a model history change: validity and concurrency flags, schema
 * impact, error details, and the operations, conflicts and warnings found.
 */
using System.Collections.Generic;

namespace Volo.Abp.LowCode.Designer.Modeling;

public sealed class LowCodeModelHistoryPreviewDto
{
    public string Layer { get; set; } = string.Empty;

    public bool IsValid { get; set; }

    public string? CurrentConcurrencyStamp { get; set; }

    public bool HasConcurrencyConflict { get; set; }

    public int OperationCount { get; set; }

    public bool HasSchemaImpact { get; set; }

    public bool RequiresDestructiveConfirmation { get; set; }

    public string? ErrorCode { get; set; }

    public string? ErrorMessage { get; set; }

    /// <summary>
    /// Starts as an empty list, as do Conflicts and Warnings, so a new instance can be read without
    /// null checks.
    /// </summary>
    public List<LowCodeModelHistoryOperationDto> Operations { get; set; } = new();

    public List<LowCodeModelHistoryConflictDto> Conflicts { get; set; } = new();

    public List<string> Warnings { get; set; } = new();
}
