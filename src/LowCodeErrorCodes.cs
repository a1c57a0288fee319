/*
 * Collects the low-code error code strings as public constants, grouped loosely by area: value
 * formats, field comparisons, designer layers and mutations, model items, scripts, pages and their
 * views, files, import and export, attachments, page groups, forms and permissions. Every value
 * starts with "LowCode:", and most then repeat the constant name. The Endpoint and Script*
 * definition, missing-part and not-supported codes add a middle segment naming the item kind.
 * Because these are const fields, C# copies each string into every referencing assembly at compile
 * time, so a changed value reaches callers only after they are rebuilt.
 */
namespace Volo.Abp.LowCode;

public static class LowCodeErrorCodes
{
    /// <summary>
    /// Codes for invalid model JSON and for duplicate values on unique properties.
    /// </summary>
    public const string InvalidModelJsonFormat = "LowCode:InvalidModelJsonFormat";
    public const string DuplicateUniqueProperty = "LowCode:DuplicateUniqueProperty";
    /// <summary>
    /// Foreign access has two codes, one for an invalid context and one for insufficient access, so
    /// the two cases can be told apart by code alone.
    /// </summary>
    public const string InvalidForeignAccessContext = "LowCode:InvalidForeignAccessContext";
    public const string InsufficientForeignAccess = "LowCode:InsufficientForeignAccess";
    /// <summary>
    /// Each parsed value kind has its own format code: Guid, int, long, decimal, date-time, date,
    /// time and boolean, followed by a code for an invalid enum value.
    /// </summary>
    public const string InvalidGuidFormat = "LowCode:InvalidGuidFormat";
    public const string InvalidIntFormat = "LowCode:InvalidIntFormat";
    public const string InvalidLongFormat = "LowCode:InvalidLongFormat";
    public const string InvalidDecimalFormat = "LowCode:InvalidDecimalFormat";
    public const string InvalidDateTimeFormat = "LowCode:InvalidDateTimeFormat";
    public const string InvalidDateFormat = "LowCode:InvalidDateFormat";
    public const string InvalidTimeFormat = "LowCode:InvalidTimeFormat";
    public const string InvalidBooleanFormat = "LowCode:InvalidBooleanFormat";
    public const string InvalidEnumValue = "LowCode:InvalidEnumValue";
    public const string ForeignKeyTargetNotFound = "LowCode:ForeignKeyTargetNotFound";
    /// <summary>
    /// There are two download token codes, a general one and one tied to an entity.
    /// </summary>
    public const string InvalidDownloadToken = "LowCode:InvalidDownloadToken";
    public const string InvalidDownloadTokenForEntity = "LowCode:InvalidDownloadTokenForEntity";
    /// <summary>
    /// Six cross-field comparison codes, one for each relational operator: equal, not equal,
    /// greater, greater or equal, less, and less or equal.
    /// </summary>
    public const string FieldMustEqualField = "LowCode:FieldMustEqualField";
    public const string FieldMustNotEqualField = "LowCode:FieldMustNotEqualField";
    public const string FieldMustBeGreaterThanField = "LowCode:FieldMustBeGreaterThanField";
    public const string FieldMustBeGreaterThanOrEqualField = "LowCode:FieldMustBeGreaterThanOrEqualField";
    public const string FieldMustBeLessThanField = "LowCode:FieldMustBeLessThanField";
    public const string FieldMustBeLessThanOrEqualField = "LowCode:FieldMustBeLessThanOrEqualField";
    /// <summary>
    /// The designer layer codes cover a missing header, an invalid or unavailable layer, a
    /// read-only layer and a read-only item.
    /// </summary>
    public const string DesignerLayerHeaderMissing = "LowCode:DesignerLayerHeaderMissing";
    public const string DesignerLayerInvalid = "LowCode:DesignerLayerInvalid";
    public const string DesignerLayerUnavailable = "LowCode:DesignerLayerUnavailable";
    public const string DesignerLayerReadOnly = "LowCode:DesignerLayerReadOnly";
    public const string DesignerItemReadOnly = "LowCode:DesignerItemReadOnly";
    /// <summary>
    /// These are validity codes for mutations, page form references, designer identifiers and
    /// endpoint routes, and a route that already exists has a separate code.
    /// </summary>
    public const string InvalidModelMutation = "LowCode:InvalidModelMutation";
    public const string InvalidPageFormReference = "LowCode:InvalidPageFormReference";
    public const string InvalidDesignerIdentifier = "LowCode:InvalidDesignerIdentifier";
    public const string InvalidEndpointRoute = "LowCode:InvalidEndpointRoute";
    public const string EndpointRouteAlreadyExists = "LowCode:EndpointRouteAlreadyExists";
    public const string InvalidPropertyValidator = "LowCode:InvalidPropertyValidator";
    /// <summary>
    /// Entities, properties and enums each get an AlreadyExists and a NotFound code. The same pair
    /// recurs below for endpoints, script items, pages, page groups, forms and permissions.
    /// </summary>
    public const string EntityAlreadyExists = "LowCode:EntityAlreadyExists";
    public const string EntityNotFound = "LowCode:EntityNotFound";
    public const string PropertyAlreadyExists = "LowCode:PropertyAlreadyExists";
    public const string PropertyNotFound = "LowCode:PropertyNotFound";
    public const string EnumAlreadyExists = "LowCode:EnumAlreadyExists";
    public const string EnumNotFound = "LowCode:EnumNotFound";
    /// <summary>
    /// Endpoint existence codes keep the flat two-segment form, while definition problems use
    /// "LowCode:Endpoint:...", so a check on that prefix covers only the definition problems.
    /// </summary>
    public const string EndpointAlreadyExists = "LowCode:EndpointAlreadyExists";
    public const string EndpointNotFound = "LowCode:EndpointNotFound";
    public const string EndpointInvalidDefinition = "LowCode:Endpoint:InvalidDefinition";
    public const string EndpointMissingName = "LowCode:Endpoint:MissingName";
    public const string EndpointMissingRoute = "LowCode:Endpoint:MissingRoute";
    public const string EndpointMissingJavascript = "LowCode:Endpoint:MissingJavascript";
    /// <summary>
    /// Script event handlers follow the same split, and their definition codes cover name, event
    /// name and JavaScript.
    /// </summary>
    public const string ScriptEventHandlerAlreadyExists = "LowCode:ScriptEventHandlerAlreadyExists";
    public const string ScriptEventHandlerNotFound = "LowCode:ScriptEventHandlerNotFound";
    public const string ScriptEventHandlerInvalidDefinition = "LowCode:ScriptEventHandler:InvalidDefinition";
    public const string ScriptEventHandlerMissingName = "LowCode:ScriptEventHandler:MissingName";
    public const string ScriptEventHandlerMissingEventName = "LowCode:ScriptEventHandler:MissingEventName";
    public const string ScriptEventHandlerMissingJavascript = "LowCode:ScriptEventHandler:MissingJavascript";
    /// <summary>
    /// Script background jobs have an existence pair plus definition, name and JavaScript codes.
    /// </summary>
    public const string ScriptBackgroundJobAlreadyExists = "LowCode:ScriptBackgroundJobAlreadyExists";
    public const string ScriptBackgroundJobNotFound = "LowCode:ScriptBackgroundJobNotFound";
    public const string ScriptBackgroundJobInvalidDefinition = "LowCode:ScriptBackgroundJob:InvalidDefinition";
    public const string ScriptBackgroundJobMissingName = "LowCode:ScriptBackgroundJob:MissingName";
    public const string ScriptBackgroundJobMissingJavascript = "LowCode:ScriptBackgroundJob:MissingJavascript";
    /// <summary>
    /// Background workers also have a missing-schedule code and two not-supported codes, for
    /// dynamic registration and for cron expressions, all in the three-segment form.
    /// </summary>
    public const string ScriptBackgroundWorkerAlreadyExists = "LowCode:ScriptBackgroundWorkerAlreadyExists";
    public const string ScriptBackgroundWorkerNotFound = "LowCode:ScriptBackgroundWorkerNotFound";
    public const string ScriptBackgroundWorkerInvalidDefinition = "LowCode:ScriptBackgroundWorker:InvalidDefinition";
    public const string ScriptBackgroundWorkerMissingName = "LowCode:ScriptBackgroundWorker:MissingName";
    public const string ScriptBackgroundWorkerMissingJavascript = "LowCode:ScriptBackgroundWorker:MissingJavascript";
    public const string ScriptBackgroundWorkerMissingSchedule = "LowCode:ScriptBackgroundWorker:MissingSchedule";
    public const string ScriptBackgroundWorkerDynamicRegistrationNotSupported = "LowCode:ScriptBackgroundWorker:DynamicRegistrationNotSupported";
    public const string ScriptBackgroundWorkerCronExpressionNotSupported = "LowCode:ScriptBackgroundWorker:CronExpressionNotSupported";
    /// <summary>
    /// A separate code covers a script reference that is still in use.
    /// </summary>
    public const string ScriptReferenceInUse = "LowCode:ScriptReferenceInUse";
    /// <summary>
    /// The page existence pair is followed by codes for each page view's settings.
    /// </summary>
    public const string PageAlreadyExists = "LowCode:PageAlreadyExists";
    public const string PageNotFound = "LowCode:PageNotFound";
    /// <summary>
    /// Kanban codes cover a group-by property that is missing, not found or not an enum, and search
    /// has its own not-supported code.
    /// </summary>
    public const string KanbanRequiresGroupByProperty = "LowCode:KanbanRequiresGroupByProperty";
    public const string KanbanGroupByPropertyNotFound = "LowCode:KanbanGroupByPropertyNotFound";
    public const string KanbanGroupByPropertyNotEnum = "LowCode:KanbanGroupByPropertyNotEnum";
    public const string KanbanSearchNotSupported = "LowCode:KanbanSearchNotSupported";
    /// <summary>
    /// Calendar codes cover the start property, then the end, time and duration properties, each
    /// for not found and invalid type, plus a code for the end-or-duration choice.
    /// </summary>
    public const string CalendarRequiresStartProperty = "LowCode:CalendarRequiresStartProperty";
    public const string CalendarStartPropertyNotFound = "LowCode:CalendarStartPropertyNotFound";
    public const string CalendarStartPropertyInvalidType = "LowCode:CalendarStartPropertyInvalidType";
    public const string CalendarEndPropertyNotFound = "LowCode:CalendarEndPropertyNotFound";
    public const string CalendarEndPropertyInvalidType = "LowCode:CalendarEndPropertyInvalidType";
    public const string CalendarTimePropertyNotFound = "LowCode:CalendarTimePropertyNotFound";
    public const string CalendarTimePropertyInvalidType = "LowCode:CalendarTimePropertyInvalidType";
    public const string CalendarDurationPropertyNotFound = "LowCode:CalendarDurationPropertyNotFound";
    public const string CalendarDurationPropertyInvalidType = "LowCode:CalendarDurationPropertyInvalidType";
    public const string CalendarEndOrDurationOnly = "LowCode:CalendarEndOrDurationOnly";
    /// <summary>
    /// The gallery image property and the default sort property each have a not-found code and an
    /// invalid-type code.
    /// </summary>
    public const string GalleryImagePropertyNotFound = "LowCode:GalleryImagePropertyNotFound";
    public const string GalleryImagePropertyInvalidType = "LowCode:GalleryImagePropertyInvalidType";
    public const string PageDefaultSortPropertyNotFound = "LowCode:PageDefaultSortPropertyNotFound";
    public const string PageDefaultSortPropertyInvalidType = "LowCode:PageDefaultSortPropertyInvalidType";
    /// <summary>
    /// File codes cover a missing upload, the file property's existence and type, a file not linked
    /// to a record, size, content type, and the image-only content type.
    /// </summary>
    public const string FileUploadMissing = "LowCode:FileUploadMissing";
    public const string FilePropertyNotFound = "LowCode:FilePropertyNotFound";
    public const string FilePropertyInvalidType = "LowCode:FilePropertyInvalidType";
    public const string FileNotLinkedToRecord = "LowCode:FileNotLinkedToRecord";
    public const string FileTooLarge = "LowCode:FileTooLarge";
    public const string FileContentTypeNotAllowed = "LowCode:FileContentTypeNotAllowed";
    public const string ImageContentTypeRequired = "LowCode:ImageContentTypeRequired";
    /// <summary>
    /// Export has an invalid-property code and a row-limit code.
    /// </summary>
    public const string InvalidExportProperty = "LowCode:InvalidExportProperty";
    public const string ExportRowLimitExceeded = "LowCode:ExportRowLimitExceeded";
    /// <summary>
    /// Import codes cover file format, no rows, row limit, property validity, the match property
    /// and its uniqueness, the invalid-rows token, and the case of no importable properties.
    /// </summary>
    public const string InvalidImportFileFormat = "LowCode:InvalidImportFileFormat";
    public const string NoImportRowsFound = "LowCode:NoImportRowsFound";
    public const string ImportRowLimitExceeded = "LowCode:ImportRowLimitExceeded";
    public const string InvalidImportProperty = "LowCode:InvalidImportProperty";
    public const string ImportMatchPropertyRequired = "LowCode:ImportMatchPropertyRequired";
    public const string ImportMatchPropertyInvalid = "LowCode:ImportMatchPropertyInvalid";
    public const string ImportMatchValueNotUnique = "LowCode:ImportMatchValueNotUnique";
    public const string InvalidImportInvalidRowsToken = "LowCode:InvalidImportInvalidRowsToken";
    public const string NoImportableProperties = "LowCode:NoImportableProperties";
    /// <summary>
    /// These are page-level switches for import and file bundle export, plus the bundle limit.
    /// </summary>
    public const string PageImportDisabled = "LowCode:PageImportDisabled";
    public const string FileBundleExportDisabled = "LowCode:FileBundleExportDisabled";
    public const string FileBundleLimitExceeded = "LowCode:FileBundleLimitExceeded";
    /// <summary>
    /// Attachment codes cover disabled, not found, busy metadata and file count, and the total-size
    /// code follows after InvalidFilterProperty.
    /// </summary>
    public const string AttachmentsDisabled = "LowCode:AttachmentsDisabled";
    public const string AttachmentNotFound = "LowCode:AttachmentNotFound";
    public const string AttachmentMetadataBusy = "LowCode:AttachmentMetadataBusy";
    public const string AttachmentMaxFileCountExceeded = "LowCode:AttachmentMaxFileCountExceeded";
    public const string InvalidFilterProperty = "LowCode:InvalidFilterProperty";
    public const string AttachmentMaxTotalSizeExceeded = "LowCode:AttachmentMaxTotalSizeExceeded";
    /// <summary>
    /// Limits for grouped aggregation and for lookup keys.
    /// </summary>
    public const string GroupedAggregationLimitExceeded = "LowCode:GroupedAggregationLimitExceeded";
    public const string LookupKeyLimitExceeded = "LowCode:LookupKeyLimitExceeded";
    /// <summary>
    /// Page groups add circular-reference and max-depth codes to their existence pair.
    /// </summary>
    public const string PageGroupAlreadyExists = "LowCode:PageGroupAlreadyExists";
    public const string PageGroupNotFound = "LowCode:PageGroupNotFound";
    public const string PageGroupCircularReference = "LowCode:PageGroupCircularReference";
    public const string PageGroupMaxDepthExceeded = "LowCode:PageGroupMaxDepthExceeded";
    public const string FormAlreadyExists = "LowCode:FormAlreadyExists";
    public const string FormNotFound = "LowCode:FormNotFound";
    /// <summary>
    /// Permissions add an in-use code to their existence pair.
    /// </summary>
    public const string PermissionAlreadyExists = "LowCode:PermissionAlreadyExists";
    public const string PermissionNotFound = "LowCode:PermissionNotFound";
    public const string PermissionInUse = "LowCode:PermissionInUse";
}
