using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PrKBUSXnet;
using PrKBUSXnet.Stubs;

/// <summary>
/// A caller's set-up: the stand-in as the component, the event provider that __KBUSXdll_Event names,
/// created as the runtime creates it, an open port and one node. Handlers log what they receive.
/// </summary>
public abstract class BusTest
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

    protected void Log(params object[] args)
    {
        got.Add(string.Join(" ", Array.ConvertAll(args, a => a is byte[] b ? string.Join(",", b) : a.ToString())));
    }
}
