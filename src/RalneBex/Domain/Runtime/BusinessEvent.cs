/*
 * Named event whose string payload values are fixed at construction. Calling the constructor with
 * only a name gives an empty array. EventData returns the stored array itself, so callers can
 * change its elements.
 */
namespace RalneBex.Domain.Runtime
{
    public class BusinessEvent
    {
        private readonly string[] _eventData;
        private readonly string _eventName;

        public BusinessEvent(string eventName, params string[] eventData)
        {
            _eventName = eventName;
            _eventData = eventData;
        }

        public string[] EventData
        {
            get { return _eventData; }
        }

        public string EventName
        {
            get { return _eventName; }
        }
    }
}
