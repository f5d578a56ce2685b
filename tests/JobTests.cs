using PrKBUSXnet.Stubs;
using Xunit;

/// <summary>
/// xUnit creates a new instance for each test and disposes it afterwards, so every test starts from
/// a fresh component with node 12 set up and an empty log.
/// </summary>
public class JobTests : BusTest
{
    [Fact]
    public void Link()
    {
        events.TCPClose += () => Log("TCPClose");
        events.CtrTimeOut += () => Log("CtrTimeOut");
        events.AnsTestCtrLink += () => Log("AnsTestCtrLink");
        // ClosePort raises TCPClose. TestCtrLink on the closed port then raises CtrTimeOut instead
        // of an answer, and only after the port is reopened does AnsTestCtrLink arrive.
        bus.ClosePort();
        bus.TestCtrLink();
        bus.OpenPort(1, "", 0);
        bus.TestCtrLink();
        Assert.Equal(new[] { "TCPClose", "CtrTimeOut", "AnsTestCtrLink" }, got);
    }

    [Fact]
    public void Nodes()
    {
        events.AnsTestNodeLink += (ref short id) => Log("AnsTestNodeLink", id);
        events.AnsHotReset += (ref short id) => Log("AnsHotReset", id);
        events.AnsGetFirmwareVersion += (ref short id, ref byte code1, ref byte code2) => Log("AnsGetFirmwareVersion", id, code1, code2);
        events.NodeTimeOut += (ref short id) => Log("NodeTimeOut", id);
        bus.TestNodeLink(Node);
        bus.HotReset(Node);
        bus.GetFirmwareVersion(Node);
        // Node 99 was never set up, so the answer is NodeTimeOut 99 and no AnsTestNodeLink.
        bus.TestNodeLink(99);
        Assert.Equal(new[] { "AnsTestNodeLink 12", "AnsHotReset 12",
            $"AnsGetFirmwareVersion 12 {KBUSXdllStandIn.VersionMajor} {KBUSXdllStandIn.VersionMinor}", "NodeTimeOut 99" }, got);
    }

    [Fact]
    public void Configuration()
    {
        events.AnsGetCFG += (ref short id, ref byte c0, ref byte c1, ref byte c2, ref byte c3, ref byte c4, ref byte c5) => Log("AnsGetCFG", id, c0, c1, c2, c3, c4, c5);
        events.AnsFactoryCFG += (ref short id) => Log("AnsFactoryCFG", id);
        // SetCFG raises no event. The values show up only in the AnsGetCFG answer that follows.
        bus.SetCFG(Node, 11, 22, 33, 44, 55, 66);
        bus.GetCFG(Node);
        // FactoryCFG sets the six bytes back to zero and raises only AnsFactoryCFG, which carries
        // no configuration values.
        bus.FactoryCFG(Node);
        Assert.Equal(new[] { "AnsGetCFG 12 11 22 33 44 55 66", "AnsFactoryCFG 12" }, got);
    }

    [Fact]
    public void OfflineCodes()
    {
        events.AnsWriteCodeOFL += (ref short id, ref byte pos, ref string hex, ref string dec) => Log("AnsWriteCodeOFL", id, pos, hex, dec);
        events.AnsReadCodeOFL += (ref short id, ref byte pos, ref string hex, ref string dec) => Log("AnsReadCodeOFL", id, pos, hex, dec);
        events.AnsEraseCodeOFL += (ref short id) => Log("AnsEraseCodeOFL", id);
        // The code is given in decimal digits. Decimal 12345678 is BC614E in hexadecimal, so the
        // answers to both the write and the read carry both forms.
        bus.WriteCodeOFL(Node, 3, "12345678");
        bus.ReadCodeOFL(Node, 3);
        // EraseCodeOFL clears every position of the node. A read after it would answer empty hex
        // and decimal strings.
        bus.EraseCodeOFL(Node);
        Assert.Equal(new[] { "AnsWriteCodeOFL 12 3 BC614E 12345678", "AnsReadCodeOFL 12 3 BC614E 12345678", "AnsEraseCodeOFL 12" }, got);
    }

    [Fact]
    public void Display()
    {
        events.OnDisplaySave += (ref short id, ref byte status) => Log("OnDisplaySave", id, status);
        bus.SaveAndRestoreDisplay(Node, 5);
        Assert.Equal(new[] { "OnDisplaySave 12 0" }, got);
    }

    [Fact]
    public void Relays()
    {
        events.AnsGetStatusRelay += (ref short id, ref short status) => Log("AnsGetStatusRelay", id, status);
        events.AnsCloseRelay2 += (ref short id) => Log("AnsCloseRelay2", id);
        // CloseRelay sets bit 0 and SwitchRelay with true sets bit 2, so GetStatusRelay reports 1
        // + 4 = 5. CloseRelay2 comes after the read, so its bit 1 is not counted in that 5.
        bus.CloseRelay(Node, 0, 10);
        bus.SwitchRelay(Node, 2, true);
        bus.GetStatusRelay(Node);
        bus.CloseRelay2(Node, 1, 0, 0, 0, 10);
        Assert.Equal(new[] { "AnsGetStatusRelay 12 5", "AnsCloseRelay2 12" }, got);
    }

    [Fact]
    public void Inputs()
    {
        events.AnsGetAnalog += (ref short id, ref byte[] value) => Log("AnsGetAnalog", id, value);
        events.OnDigitalInput += (ref short id, ref byte input) => Log("OnDigitalInput", id, input);
        // SetInputs needs a node that was set up: for any other ApId the dictionary indexer throws
        // KeyNotFoundException. Log writes the byte array joined with commas.
        component.SetInputs(Node, new byte[] { 7, 8, 9 }, 66);
        bus.GetAnalog(Node);
        bus.TxDigitalInput(Node);
        Assert.Equal(new[] { "AnsGetAnalog 12 7,8,9", "OnDigitalInput 12 66" }, got);
    }

    [Fact]
    public void PortAndFingerprintUnit()
    {
        events.AnsOutputPort += (ref short id) => Log("AnsOutputPort", id);
        events.AnsOutputFP += (ref short id, ref byte status) => Log("AnsOutputFP", id, status);
        bus.OutputPort(Node, "AB");
        bus.OutputFP(Node, "E", "0102");
        // Neither answer echoes the data that was sent. AnsOutputFP carries only the status 0.
        Assert.Equal(new[] { "AnsOutputPort 12", "AnsOutputFP 12 0" }, got);
    }

    [Fact]
    public void GenericFrames()
    {
        events.OnRxGeneric += (ref short id, ref byte opC, ref byte na, ref byte[] arg) => Log("OnRxGeneric", id, opC, na, arg);
        byte[] frame = { 1, 2, 3 };
        // The frame is passed by ref and comes back in OnRxGeneric together with the same op code
        // and count.
        bus.GenericTx(Node, 48, 2, ref frame);
        Assert.Equal(new[] { "OnRxGeneric 12 48 2 1,2,3" }, got);
    }

    [Fact]
    public void TerminalLock()
    {
        events.AnsLock += (ref short id, ref byte status) => Log("AnsLock", id, status);
        bus.LockTerminal(Node, 1);
        // The lock mode 1 comes back as the status byte of AnsLock.
        Assert.Equal(new[] { "AnsLock 12 1" }, got);
    }

    [Fact]
    public void EventsTheTerminalRaisesByItself()
    {
        events.OnFncKey += (ref short id, ref string a) => Log("OnFncKey", id, a);
        events.OnTrack += (ref short id, ref string a) => Log("OnTrack", id, a);
        events.AnsGetPortAnswer += (ref short id, ref string a) => Log("AnsGetPortAnswer", id, a);
        events.AnsInputFP += (ref short id, ref string a, ref string b) => Log("AnsInputFP", id, a, b);
        events.AnsAutonomousIdentify += (ref short id, ref byte a, ref string b) => Log("AnsAutonomousIdentify", id, a, b);
        events.AnsOpticBarrier += (ref short id, ref byte a) => Log("AnsOpticBarrier", id, a);
        short node = Node;
        byte result = 3, status = 4;
        string key = "F1", track = ";1234=5?", answer = "OK", ins = "I7", data = "D8", fpid = "FP9";
        // No command produces these events. Raise hands each call straight to every advised sink,
        // taking the terminal's place, and the log keeps the order of the Raise calls.
        component.Raise(s => s.OnFncKey(ref node, ref key));
        component.Raise(s => s.OnTrack(ref node, ref track));
        component.Raise(s => s.AnsGetPortAnswer(ref node, ref answer));
        component.Raise(s => s.AnsInputFP(ref node, ref ins, ref data));
        component.Raise(s => s.AnsAutonomousIdentify(ref node, ref result, ref fpid));
        component.Raise(s => s.AnsOpticBarrier(ref node, ref status));
        Assert.Equal(new[] { "OnFncKey 12 F1", "OnTrack 12 ;1234=5?", "AnsGetPortAnswer 12 OK", "AnsInputFP 12 I7 D8",
            "AnsAutonomousIdentify 12 3 FP9", "AnsOpticBarrier 12 4" }, got);
    }
}
