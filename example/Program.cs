/*
 * Registers two console printers for "score", fires it for player1, then removes the first printer
 * and fires again for player2, which then reaches only "second".
 */
using System;
using UEventDispathcer;

class Program
{
    static EventListener.EventListenerDelegate Printer(string who)
    {
        return e => Console.WriteLine(who + " got " + e.eventName + ", param " + e.eventParam + ", target " + e.eventTarget);
    }

    static void Main()
    {
        EventDispathcer dispathcer = new EventDispathcer();
        EventListener.EventListenerDelegate first = Printer("first");
        dispathcer.AddEventListener("score", first);
        dispathcer.AddEventListener("score", Printer("second"));
        dispathcer.CallEvent(new EventArg("score", 10), "player1");
        // Passes the stored first delegate, since a new Printer("first") call would produce a
        // different closure object.
        dispathcer.RemoveEventlistenner("score", first);
        dispathcer.CallEvent(new EventArg("score", 20), "player2");
    }
}
