// Stand-in for the framework: the distributed event base class and the event name attribute.
using System;

namespace Volo.Abp.Domain.Entities.Events.Distributed
{
    [Serializable]
    public abstract class EtoBase
    {
    }
}

namespace Volo.Abp.EventBus
{
    [AttributeUsage(AttributeTargets.Class)]
    public class EventNameAttribute : Attribute
    {
        public string Name { get; }

        public EventNameAttribute(string name)
        {
            Name = name;
        }
    }
}
