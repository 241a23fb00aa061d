/*
 * Carries an event's name and payload; eventTarget stays unset until a dispatcher fills it in.
 */
using System;

namespace UEventDispathcer
{
    public class EventArg
    {
        public string eventName;
        public System.Object eventParam;
        public System.Object eventTarget;

        public EventArg(string name,Object param)
        {
            eventName = name;
            eventParam = param;
        }
    }
}
