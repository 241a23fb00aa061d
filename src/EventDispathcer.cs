/*
 * Routes named events to callbacks through one EventListener per name, kept in a list. Adding a
 * callback creates that name's listener on first use and reuses it afterwards, and removing only
 * unregisters the callback. Dispatch finds the listener by name, writes the target onto the
 * argument, then invokes its callbacks.
 */
using System.Collections;
using System.Collections.Generic;

namespace UEventDispathcer
{
    public class EventDispathcer
    {
        IList<EventListener> dispathcerList = new List<EventListener>();
        
        public void AddEventListener(string eventName, EventListener.EventListenerDelegate eventDelegate)
        {
            EventListener listener = GetListenner(eventName);
            
            if (listener == null)
            {
                listener = new EventListener(eventName);
                dispathcerList.Add(listener);
            }
            listener.RegistDelegate(eventDelegate);
        }
        
        //remove observer
        public void RemoveEventlistenner(string eventName,EventListener.EventListenerDelegate eventDelegate)
        {
            EventListener listener = GetListenner(eventName);
			if(listener!=null)
                listener.UnregistDelegate(eventDelegate);
            
        }
        
        private EventListener GetListenner(string eventName)
        {
            // Linear scan with exact, case-sensitive string equality; names never repeat because
            // AddEventListener reuses an existing listener.
            foreach (EventListener lis in dispathcerList)
            {
                if (lis.eventName == eventName)
                    return lis;
            }
            return null;
        }

        public void CallEvent(EventArg arg,object target)
        {
            EventListener listener = GetListenner(arg.eventName);
			// With no listener for the name, nothing runs and arg is left unchanged.
			if(listener!=null)
            {
                // This overwrites any target already on a reused argument object.
                arg.eventTarget = target;
                listener.CallEvent(arg);
            }
            
       }
    }
}
