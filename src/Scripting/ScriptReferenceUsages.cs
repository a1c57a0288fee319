namespace Volo.Abp.LowCode.Scripting;

/// <summary>
/// Lowercase camel-case strings naming how a script uses a reference: data operations (query, get,
/// getList, count, insert, update, delete, exists), query clauses (where, select, orderBy, groupBy,
/// join), permission checks, event publishing, background job enqueueing, and dynamic and
/// parse-error usages.
/// </summary>
public static class ScriptReferenceUsages
{
    public const string Query = "query";

    public const string Get = "get";

    public const string GetList = "getList";

    public const string Count = "count";

    public const string Insert = "insert";

    public const string Update = "update";

    public const string Delete = "delete";

    public const string Exists = "exists";

    public const string Where = "where";

    public const string Select = "select";

    public const string OrderBy = "orderBy";

    public const string GroupBy = "groupBy";

    public const string Join = "join";

    public const string PermissionCheck = "permissionCheck";

    public const string EventPublish = "eventPublish";

    public const string BackgroundJobEnqueue = "backgroundJobEnqueue";

    public const string Dynamic = "dynamic";

    public const string ParseError = "parseError";
}
