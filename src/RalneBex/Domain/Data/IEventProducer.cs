/*
 * Contract for objects that publish BusinessEvent instances to subscribers through an event.
 */
using RalneBex.Domain.Runtime;
using System;

namespace RalneBex.Domain.Data
{
    public interface IEventProducer
    {
        event Action<BusinessEvent> OnEventProduced;
    }
}
