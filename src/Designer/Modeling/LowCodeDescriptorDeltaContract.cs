/*
 * Holds a fixed registry of ten descriptor delta contracts, one per descriptor category, each
 * pairing a plural category key with a singular target kind, an identity field and a
 * minimal-override seeding flag. Every contract here uses "name" as its identity field and seeds a
 * minimal override. Callers resolve a contract by category through Get, which demands a match, or
 * TryGet, which reports absence. Both compare categories case-insensitively against the All list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Volo.Abp.LowCode.Designer.Modeling;

/// <summary>
/// Immutable record, so two contracts with identical values compare equal; the registry keeps one
/// shared instance per category.
/// </summary>
public sealed record LowCodeDescriptorDeltaContract(
    string Category,
    string TargetKind,
    string IdentityField,
    bool SeedsMinimalOverride);

public static class LowCodeDescriptorDeltaContracts
{
    public static LowCodeDescriptorDeltaContract Enums { get; } = new(
        Category: "enums",
        TargetKind: "enum",
        IdentityField: "name",
        SeedsMinimalOverride: true);

    public static LowCodeDescriptorDeltaContract Entities { get; } = new(
        Category: "entities",
        TargetKind: "entity",
        IdentityField: "name",
        SeedsMinimalOverride: true);

    public static LowCodeDescriptorDeltaContract Endpoints { get; } = new(
        Category: "endpoints",
        TargetKind: "endpoint",
        IdentityField: "name",
        SeedsMinimalOverride: true);

    public static LowCodeDescriptorDeltaContract EventHandlers { get; } = new(
        Category: "eventHandlers",
        TargetKind: "eventHandler",
        IdentityField: "name",
        SeedsMinimalOverride: true);

    public static LowCodeDescriptorDeltaContract BackgroundJobs { get; } = new(
        Category: "backgroundJobs",
        TargetKind: "backgroundJob",
        IdentityField: "name",
        SeedsMinimalOverride: true);

    public static LowCodeDescriptorDeltaContract BackgroundWorkers { get; } = new(
        Category: "backgroundWorkers",
        TargetKind: "backgroundWorker",
        IdentityField: "name",
        SeedsMinimalOverride: true);

    public static LowCodeDescriptorDeltaContract PageGroups { get; } = new(
        Category: "pageGroups",
        TargetKind: "pageGroup",
        IdentityField: "name",
        SeedsMinimalOverride: true);

    public static LowCodeDescriptorDeltaContract Pages { get; } = new(
        Category: "pages",
        TargetKind: "page",
        IdentityField: "name",
        SeedsMinimalOverride: true);

    public static LowCodeDescriptorDeltaContract Forms { get; } = new(
        Category: "forms",
        TargetKind: "form",
        IdentityField: "name",
        SeedsMinimalOverride: true);

    public static LowCodeDescriptorDeltaContract Permissions { get; } = new(
        Category: "permissions",
        TargetKind: "permission",
        IdentityField: "name",
        SeedsMinimalOverride: true);

    /// <summary>
    /// Static property initializers run in textual order, so the ten contracts above already exist
    /// when this list is built; declaring it earlier would fill it with nulls. Lookups scan in this
    /// order.
    /// </summary>
    public static IReadOnlyList<LowCodeDescriptorDeltaContract> All { get; } =
    [
        Enums,
        Entities,
        Endpoints,
        EventHandlers,
        BackgroundJobs,
        BackgroundWorkers,
        PageGroups,
        Pages,
        Forms,
        Permissions
    ];

    public static LowCodeDescriptorDeltaContract Get(string category)
    {
        // Single throws InvalidOperationException when no category matches, including null or an
        // unknown key such as "widgets"; "PAGES" still resolves to Pages.
        return All.Single(contract => string.Equals(contract.Category, category, StringComparison.OrdinalIgnoreCase));
    }

    public static bool TryGet(string category, out LowCodeDescriptorDeltaContract contract)
    {
        // FirstOrDefault yields null on no match, which the null-forgiving operator hides from
        // nullable analysis; the method then returns false and the out parameter holds null.
        contract = All.FirstOrDefault(item => string.Equals(item.Category, category, StringComparison.OrdinalIgnoreCase))!;
        return contract != null;
    }
}
