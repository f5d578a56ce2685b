/*
 * Pins down the rules that the event provider and its sink helper follow when handlers are added
 * and removed. An addition counts once each time it is made, and removing something that was never
 * added changes nothing. One subscription can be removed while the others keep delivering. After
 * the last removal, or after Dispose, the provider holds no reference to the component, and a
 * later addition subscribes again. The component's COM reference count is read to tell whether the
 * provider still holds the connection point.
 */
using System;
using System.Runtime.InteropServices;
using PrKBUSXnet;
using Xunit;

/// <summary>The rules of the event provider and the sink helper that every job rests on.</summary>
public class ProviderRuleTests : BusTest
{
    [Fact]
    public void SameHandlerAddedTwiceIsCalledTwiceAndEachRemovalTakesOneCall()
    {
        __KBUSXdll_AnsTestNodeLinkEventHandler handler = (ref short id) => Log("handler", id);
        events.AnsTestNodeLink += handler;
        events.AnsTestNodeLink += handler;
        // With two additions the call is logged twice. After one removal it is logged once, and
        // after the second removal not at all, which makes three entries.
        bus.TestNodeLink(Node);
        events.AnsTestNodeLink -= handler;
        bus.TestNodeLink(Node);
        events.AnsTestNodeLink -= handler;
        bus.TestNodeLink(Node);
        Assert.Equal(new[] { "handler 12", "handler 12", "handler 12" }, got);
    }

    [Fact]
    public void RemovingWhatWasNeverAddedChangesNothing()
    {
        __KBUSXdll_AnsLockEventHandler added = (ref short id, ref byte status) => Log("added", id, status);
        __KBUSXdll_AnsLockEventHandler never = (ref short id, ref byte status) => Log("never", id, status);
        // A removal before anything was added has no subscription to undo.
        events.AnsLock -= added;
        events.AnsLock += added;
        events.AnsLock -= never;
        // A new lambda is a different delegate, so this removal matches no handler.
        events.AnsHotReset -= (ref short id) => Log("never", id);
        bus.LockTerminal(Node, 1);
        Assert.Equal(new[] { "added 12 1" }, got);
    }

    [Fact]
    public void RemovingOneSubscriptionLeavesTheOthersDelivering()
    {
        __KBUSXdll_AnsTestNodeLinkEventHandler link = (ref short id) => Log("link", id);
        __KBUSXdll_AnsHotResetEventHandler reset = (ref short id) => Log("reset", id);
        __KBUSXdll_NodeTimeOutEventHandler first = (ref short id) => Log("first", id);
        __KBUSXdll_NodeTimeOutEventHandler second = (ref short id) => Log("second", id);
        events.AnsTestNodeLink += link;
        events.AnsHotReset += reset;
        events.NodeTimeOut += first;
        events.NodeTimeOut += second;
        events.AnsHotReset -= reset;
        events.NodeTimeOut -= first;
        // Only link 12 from TestNodeLink and second 99 from the unknown node are delivered,
        // because reset and first were removed. The second SendToEach logs nothing.
        SendToEach();
        events.AnsTestNodeLink -= link;
        events.NodeTimeOut -= second;
        SendToEach();
        Assert.Equal(new[] { "link 12", "second 99" }, got);
    }

    void SendToEach()
    {
        bus.TestNodeLink(Node);
        bus.HotReset(Node);
        bus.TestNodeLink(99);
    }

    [Fact]
    public void LastRemovalUnadvisesAndReleasesTheConnectionPointAndALaterAddDeliversAgain()
    {
        __KBUSXdll_AnsLockEventHandler handler = (ref short id, ref byte status) => Log("handler", id, status);
        events.AnsLock += handler;
        // Non-zero while a handler is subscribed, since the provider keeps the connection point it
        // got from FindConnectionPoint.
        Assert.NotEqual(0, ReferencesToComponent());
        events.AnsLock -= handler;
        // After the last handler is removed the count drops to zero, which shows the provider
        // released that connection point.
        Assert.Equal(0, ReferencesToComponent());
        // No sink is advised at this point, so status 1 is never logged. The new addition delivers
        // status 2.
        bus.LockTerminal(Node, 1);
        events.AnsLock += handler;
        bus.LockTerminal(Node, 2);
        Assert.Equal(new[] { "handler 12 2" }, got);
    }

    [Fact]
    public void DisposeUnadvisesEverySinkAndReleasesTheConnectionPointAndALaterAddDeliversAgain()
    {
        events.AnsHotReset += (ref short id) => Log("reset", id);
        events.AnsLock += (ref short id, ref byte status) => Log("lock", id, status);
        ((IDisposable)events).Dispose();
        // Dispose leaves no references. The HotReset and LockTerminal that follow log nothing
        // until a handler is added again.
        Assert.Equal(0, ReferencesToComponent());
        bus.HotReset(Node);
        bus.LockTerminal(Node, 1);
        events.AnsHotReset += (ref short id) => Log("again", id);
        bus.HotReset(Node);
        Assert.Equal(new[] { "again 12" }, got);
    }

    [Fact]
    public void WhatAHandlerWritesToARefArgumentIsWhatTheRaisingSideSees()
    {
        events.OnRxGeneric += (ref short id, ref byte opC, ref byte na, ref byte[] arg) => { na = 5; arg = new byte[] { 9 }; };
        short node = Node;
        byte opCode = 48, count = 2;
        byte[] frame = { 1, 2 };
        // The handler writes na and arg, and those writes reach count and frame here through the
        // sink.
        component.Raise(s => s.OnRxGeneric(ref node, ref opCode, ref count, ref frame));
        Assert.Equal(5, count);
        Assert.Equal(new byte[] { 9 }, frame);
    }

    /// <summary>References held on the component's COM identity, as the connection point handed out.</summary>
    int ReferencesToComponent()
    {
        // GetIUnknownForObject adds a reference and Release returns the count left after removing
        // it, so the result is the count held by others before this call.
        IntPtr unknown = Marshal.GetIUnknownForObject(component);
        return Marshal.Release(unknown);
    }
}
