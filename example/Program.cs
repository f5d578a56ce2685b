// Drives the component as a caller does. On Windows the component is `new KBUSXdll()` and the
// runtime creates the event provider; here the stand-in from stubs/ takes the component's place and
// the provider is created as the runtime would create it.
using System;
using System.Runtime.InteropServices;
using PrKBUSXnet;
using PrKBUSXnet.Stubs;

/// <summary>
/// Same set-up as BusTest, but run once in order, printing each answer as it arrives.
/// </summary>
static class Program
{
    static void Main()
    {
        var component = new KBUSXdllStandIn();
        // The same object seen through its command interface: commands go through bus, and answers
        // come back through the provider's events.
        _KBUSXdll bus = component;
        var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(__KBUSXdll_Event), typeof(ComEventInterfaceAttribute));
        // The cast succeeds only because the provider implements __KBUSXdll_Event.
        var events = (__KBUSXdll_Event)Activator.CreateInstance(attribute.EventProvider, component);

        // The handlers are kept in variables so that the very same delegates can be removed below.
        // Removing a new lambda would match nothing and would leave the subscription in place.
        __KBUSXdll_AnsTestCtrLinkEventHandler onCtrLink = () => Console.WriteLine("controller link answers");
        __KBUSXdll_AnsGetFirmwareVersionEventHandler onFirmware = (ref short id, ref byte c1, ref byte c2) => Console.WriteLine($"node {id}: firmware {c1}.{c2}");
        __KBUSXdll_AnsGetCFGEventHandler onCfg = (ref short id, ref byte c0, ref byte c1, ref byte c2, ref byte c3, ref byte c4, ref byte c5) => Console.WriteLine($"node {id}: configuration {c0} {c1} {c2} {c3} {c4} {c5}");
        __KBUSXdll_AnsReadCodeOFLEventHandler onCode = (ref short id, ref byte pos, ref string hex, ref string dec) => Console.WriteLine($"node {id}: code {pos} is {dec} (hex {hex})");
        __KBUSXdll_AnsGetStatusRelayEventHandler onRelays = (ref short id, ref short status) => Console.WriteLine($"node {id}: relays {Convert.ToString(status, 2)}");
        __KBUSXdll_NodeTimeOutEventHandler onTimeOut = (ref short id) => Console.WriteLine($"node {id}: no answer");
        events.AnsTestCtrLink += onCtrLink;
        events.AnsGetFirmwareVersion += onFirmware;
        events.AnsGetCFG += onCfg;
        events.AnsReadCodeOFL += onCode;
        events.AnsGetStatusRelay += onRelays;
        events.NodeTimeOut += onTimeOut;

        bus.OpenPort(1, "", 0);
        bus.TestCtrLink();
        const short node = 5;
        // Without this set-up, node 5 would answer each later command only with NodeTimeOut.
        bus.SetUpNdCan(node);
        bus.GetFirmwareVersion(node);
        bus.SetCFG(node, 1, 2, 3, 4, 5, 6);
        bus.GetCFG(node);
        bus.WriteCodeOFL(node, 3, "12345678");
        bus.ReadCodeOFL(node, 3);
        bus.CloseRelay(node, 0, 10);
        bus.SwitchRelay(node, 2, true);
        // CloseRelay set bit 0 and SwitchRelay set bit 2, so the status is 5 and prints as 101.
        bus.GetStatusRelay(node);
        // Node 9 was never set up, so this prints "node 9: no answer".
        bus.HotReset(9);

        events.AnsTestCtrLink -= onCtrLink;
        events.AnsGetFirmwareVersion -= onFirmware;
        events.AnsGetCFG -= onCfg;
        events.AnsReadCodeOFL -= onCode;
        events.AnsGetStatusRelay -= onRelays;
        events.NodeTimeOut -= onTimeOut;
        // The handlers are gone by now, so the TCPClose that ClosePort raises reaches no one.
        bus.ClosePort();
        Console.WriteLine("all handlers removed, port closed");
    }
}
