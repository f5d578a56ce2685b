using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PrKBUSXnet;
using PrKBUSXnet.Stubs;

/// <summary>
/// A caller's set-up: the stand-in as the component, the event provider that __KBUSXdll_Event names,
/// created as the runtime creates it, an open port and one node. Handlers log what they receive.
/// At the end the provider is disposed, as the runtime does when the component's wrapper is released.
/// </summary>
public abstract class BusTest : IDisposable
{
    protected const short Node = 12;
    protected readonly KBUSXdllStandIn component = new KBUSXdllStandIn();
    protected readonly _KBUSXdll bus;
    protected readonly __KBUSXdll_Event events;
    protected readonly List<string> got = new List<string>();

    protected BusTest()
    {
        bus = component;
        var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(__KBUSXdll_Event), typeof(ComEventInterfaceAttribute));
        events = (__KBUSXdll_Event)Activator.CreateInstance(attribute.EventProvider, component);
        bus.OpenPort(1, "", 0);
        bus.SetUpNdCan(Node);
    }

    /// <summary>
    /// Left to the garbage collector, a provider still subscribed can be finalized after Mono has
    /// finalized its connection point's wrapper, and calling that wrapper aborts Mono.
    /// </summary>
    public void Dispose()
    {
        ((IDisposable)events).Dispose();
    }

    protected void Log(params object[] args)
    {
        got.Add(string.Join(" ", Array.ConvertAll(args, a => a is byte[] b ? string.Join(",", b) : a.ToString())));
    }
}
