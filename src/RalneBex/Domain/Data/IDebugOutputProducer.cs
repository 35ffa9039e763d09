/*
 * Contract for objects that report debug text to subscribers through an event.
 */
using System;

namespace RalneBex.Domain.Data
{
    public interface IDebugOutputProducer
    {
        event Action<string> OnDebugOutputProduced;
    }
}
