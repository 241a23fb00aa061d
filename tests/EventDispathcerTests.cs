/*
 * Exercises the dispatcher and a bare listener through the logging callbacks A and B plus lambdas;
 * each test registers callbacks, fires events and checks the log or the passed argument.
 */
using System;
using System.Collections.Generic;
using UEventDispathcer;
using Xunit;

public class EventDispathcerTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so the log and dispatcher start empty every
    /// time.
    /// </summary>
    List<string> log = new List<string>();
    EventDispathcer dispathcer = new EventDispathcer();

    void A(EventArg e) { log.Add("a"); }
    void B(EventArg e) { log.Add("b"); }

    [Fact]
    public void CallbacksOnOneNameRunInRegistrationOrder()
    {
        dispathcer.AddEventListener("hit", B);
        dispathcer.AddEventListener("hit", A);
        dispathcer.CallEvent(new EventArg("hit", null), null);
        // B was added before A, so "b" comes first whatever the method names.
        Assert.Equal(new[] { "b", "a" }, log);
    }

    [Fact]
    public void CallEventFillsTheArgument()
    {
        EventArg got = null;
        dispathcer.AddEventListener("hit", e => got = e);
        object target = new object();
        EventArg arg = new EventArg("hit", 5);
        dispathcer.CallEvent(arg, target);
        // The very same EventArg reaches the callback, with its target filled in from the second
        // CallEvent argument.
        Assert.Same(arg, got);
        Assert.Equal("hit", got.eventName);
        Assert.Equal(5, got.eventParam);
        Assert.Same(target, got.eventTarget);
    }

    [Fact]
    public void RemovedCallbackNoLongerRuns()
    {
        dispathcer.AddEventListener("hit", A);
        dispathcer.AddEventListener("hit", B);
        dispathcer.RemoveEventlistenner("hit", A);
        dispathcer.CallEvent(new EventArg("hit", null), null);
        Assert.Equal(new[] { "b" }, log);
    }

    [Fact]
    public void ListenerRegistersUnregistersAndClears()
    {
        EventListener listener = new EventListener("hit");
        listener.RegistDelegate(A);
        listener.RegistDelegate(B);
        listener.UnregistDelegate(A);
        listener.CallEvent(new EventArg("hit", null));
        listener.ClearDelegates();
        listener.CallEvent(new EventArg("hit", null));
        // A was unregistered before the first call and the second call follows clearing, so only
        // one "b" is logged.
        Assert.Equal(new[] { "b" }, log);
    }

    [Fact]
    public void UnregisteredOrOtherCaseNameRunsNothingAndLeavesTargetUnset()
    {
        dispathcer.AddEventListener("hit", A);
        // Names match case-sensitively, so "Hit" reaches no listener and its target is left unset.
        EventArg arg = new EventArg("Hit", null);
        dispathcer.CallEvent(arg, new object());
        Assert.Empty(log);
        Assert.Null(arg.eventTarget);
    }

    [Fact]
    public void ExceptionInCallbackStopsTheRestAndReachesCaller()
    {
        dispathcer.AddEventListener("hit", e => throw new InvalidOperationException());
        dispathcer.AddEventListener("hit", A);
        Assert.Throws<InvalidOperationException>(() => dispathcer.CallEvent(new EventArg("hit", null), null));
        // The throwing lambda runs first, so A never logs and the exception propagates out of
        // CallEvent.
        Assert.Empty(log);
    }

    [Fact]
    public void RemovingUnknownNameOrCallbackChangesNothing()
    {
        dispathcer.AddEventListener("hit", A);
        dispathcer.RemoveEventlistenner("miss", A);
        dispathcer.RemoveEventlistenner("hit", B);
        dispathcer.CallEvent(new EventArg("hit", null), null);
        Assert.Equal(new[] { "a" }, log);
    }
}
