/*
 * Holds two optional callbacks, one for debug text and one for business events, and wires them to
 * a runtime object. Attach checks at run time whether the object implements IDebugOutputProducer
 * or IEventProducer. It subscribes a forwarding handler for each interface the object supports,
 * provided the matching callback is non-null. Objects that implement neither interface are left
 * untouched.
 */
using RalneBex.Domain.Data;
using RalneBex.Domain.Runtime;
using System;

namespace RalneBex.Domain
{
    public class TaskRuntimeCallbacks
    {
        public TaskRuntimeCallbacks(Action<string> debugOutputCallback, Action<BusinessEvent> sendEvent)
        {
            DebugOutputCallback = debugOutputCallback;
            SendBusinessEvent = sendEvent;
        }

        public Action<string> DebugOutputCallback { get; }
        public Action<BusinessEvent> SendBusinessEvent { get; }

        /// <summary>
        /// Each call adds new handlers, so attaching the same runtime twice delivers every message
        /// twice. Nothing here unsubscribes them.
        /// </summary>
        public void Attach(object environmentRuntime, string stepName)
        {
            // environment could produce debug output via a callback
            if (environmentRuntime is IDebugOutputProducer && DebugOutputCallback != null)
            {
                ((IDebugOutputProducer)environmentRuntime).OnDebugOutputProduced +=
                    (string debug) =>
                    {
                        DebugOutputCallback(debug);
                    };
            }

            // Business events use the same pattern as debug output, and a null SendBusinessEvent
            // leaves the event unsubscribed.
            if (environmentRuntime is IEventProducer && SendBusinessEvent != null)
            {
                ((IEventProducer)environmentRuntime).OnEventProduced +=
                    (BusinessEvent businessEvent) =>
                    {
                        SendBusinessEvent(businessEvent);
                    };
            }
        }
    }
}
