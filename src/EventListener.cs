/*
 * Holds one event name and a multicast delegate of callbacks for it, through which the dispatcher
 * adds, removes and fires them.
 */
namespace UEventDispathcer
{
    public class EventListener
    {
        public string eventName;

        public delegate void EventListenerDelegate(EventArg _event);

        private event EventListenerDelegate OnEvent;
        
        public EventListener(string _eventName)
        {
            eventName = _eventName;
        }
        
        public void RegistDelegate(EventListenerDelegate callBack)
        {
             OnEvent += callBack; 
        } 

        public void UnregistDelegate(EventListenerDelegate callBack)
        {
            if(OnEvent!=null)
            	OnEvent -= callBack;
        }

        public void CallEvent(EventArg _event)
        {
            // A null delegate means no callbacks remain, so firing does nothing.
            if (OnEvent != null)
                OnEvent(_event);
        }

        public void ClearDelegates()
        {
            // Drops every registered callback at once.
            OnEvent = null;
        }
        
    }
}
