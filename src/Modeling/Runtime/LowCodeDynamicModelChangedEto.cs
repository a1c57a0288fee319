/*
 * Serializable distributed event payload, sent under a fixed event name, that carries a layer
 * name, an optional definition id and a source instance id.
 */
using System;
using Volo.Abp.Domain.Entities.Events.Distributed;
using Volo.Abp.EventBus;

namespace Volo.Abp.LowCode.Modeling.Runtime;

[Serializable]
[EventName("Volo.Abp.LowCode.DynamicModelChanged")]
public class LowCodeDynamicModelChangedEto : EtoBase
{
    public string LayerName { get; set; } = string.Empty;

    /// <summary>
    /// Nullable, so an event may name no definition.
    /// </summary>
    public Guid? DefinitionId { get; set; }

    public Guid SourceInstanceId { get; set; }
}
