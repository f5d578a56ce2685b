// STAND-IN: this is not the control-bus COM component nor its terminals. There is no COM and no bus
// on these machines, so this plain replacement takes their place: it answers the commands of
// _KBUSXdll at once through the events of __KBUSXdll, computed from what it was told, and hands out
// its connection point as a runtime COM object so that PrKBUSXnet's event provider and sink helper
// run as they do against the real component.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace PrKBUSXnet.Stubs
{
    public class KBUSXdllStandIn : _KBUSXdll, IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>The stand-in's version, answered by GetVersion and GetFirmwareVersion.</summary>
        public const byte VersionMajor = 1, VersionMinor = 0;

        const byte Accepted = 0, PortClosed = 1;

        /// <summary>What the stand-in keeps of one node that was set up.</summary>
        class Node
        {
            public byte[] Cfg = new byte[6];
            public Dictionary<byte, ulong> Codes = new Dictionary<byte, ulong>();
            public int Relays;
            public byte[] Analog = new byte[0];
            public byte DigInput;
        }

        /// <summary>A runtime COM object around the stand-in's own connection point.</summary>
        [ComImport, Guid("B7A0D5C2-6E1F-4C39-9A44-2F1E8D6B3C70")]
        class ConnectionPointObject
        {
        }

        readonly SortedDictionary<int, __KBUSXdll> sinks = new SortedDictionary<int, __KBUSXdll>();
        readonly Dictionary<short, Node> nodes = new Dictionary<short, Node>();
        int lastCookie;
        bool open;

        /// <summary>Hands one call to every advised sink, in the order they were advised.</summary>
        public void Raise(Action<__KBUSXdll> call)
        {
            foreach (__KBUSXdll sink in sinks.Values.ToArray())
                call(sink);
        }

        /// <summary>Sets the inputs that GetAnalog and TxDigitalInput answer for a node.</summary>
        public void SetInputs(short ApId, byte[] analog, byte digInput)
        {
            nodes[ApId].Analog = analog;
            nodes[ApId].DigInput = digInput;
        }

        void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(__KBUSXdll).GUID)
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            IntPtr unknown = Marshal.GetIUnknownForObject(this);
            try
            {
                ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ConnectionPointObject));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        void IConnectionPoint.Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (__KBUSXdll)pUnkSink);
        }

        void IConnectionPoint.Unadvise(int dwCookie)
        {
            // An unknown cookie is ignored here. The IConnectionPoint contract reports that case
            // as an error (CONNECT_E_NOCONNECTION).
            sinks.Remove(dwCookie);
        }

        /// <summary>
        /// These four members throw NotImplementedException, whereas a full connection point and
        /// its container return an enumerator, their interface ID or their container.
        /// </summary>
        void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
        void IConnectionPoint.GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
        void IConnectionPoint.GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
        void IConnectionPoint.EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

        /// <summary>
        /// Sends a command to a node: 1 while no port is open; NodeTimeOut for a node never set up;
        /// otherwise the node answers.
        /// </summary>
        byte ToNode(short ApId, Action<Node> answer)
        {
            if (!open)
                return PortClosed;
            Node node;
            if (nodes.TryGetValue(ApId, out node))
                answer(node);
            else
                Raise(s => s.NodeTimeOut(ref ApId));
            return Accepted;
        }

        byte SetUp(short ApId)
        {
            if (!open)
                return PortClosed;
            nodes[ApId] = new Node();
            return Accepted;
        }

        /// <summary>The code stored at pos, as hex and decimal strings; empty where none is stored.</summary>
        static void StoredCode(Node node, byte pos, out string hex, out string dec)
        {
            ulong code;
            bool stored = node.Codes.TryGetValue(pos, out code);
            hex = stored ? code.ToString("X") : "";
            dec = stored ? code.ToString() : "";
        }

        public string GetVersion() { return VersionMajor + "." + VersionMinor; }

        public void Extended() { }

        public byte OpenPort(byte PortNo, string TCPaddress, int TCPshocket)
        {
            open = true;
            return Accepted;
        }

        public void ClosePort()
        {
            open = false;
            Raise(s => s.TCPClose());
        }

        public byte TestCtrLink()
        {
            if (!open)
            {
                Raise(s => s.CtrTimeOut());
                return PortClosed;
            }
            Raise(s => s.AnsTestCtrLink());
            return Accepted;
        }

        public byte SetUpNdCan(short ApId) { return SetUp(ApId); }
        public byte SetUpNdCanMax(short ApId) { return SetUp(ApId); }
        public byte SetUpNdCan16R(short ApId) { return SetUp(ApId); }
        public byte SetUpKreta(short ApId) { return SetUp(ApId); }
        public byte SetUpNdCanMaxH(short ApId) { return SetUp(ApId); }
        public byte SetUpNdCan2H(short ApId) { return SetUp(ApId); }
        public byte SetUpNdCanFP(short ApId) { return SetUp(ApId); }
        public byte SetUpGeneric(short ApId) { return SetUp(ApId); }

        public byte TestNodeLink(short ApId)
        {
            return ToNode(ApId, n => Raise(s => s.AnsTestNodeLink(ref ApId)));
        }

        public byte HotReset(short ApId)
        {
            return ToNode(ApId, n => Raise(s => s.AnsHotReset(ref ApId)));
        }

        public byte GetFirmwareVersion(short ApId)
        {
            byte code1 = VersionMajor, code2 = VersionMinor;
            return ToNode(ApId, n => Raise(s => s.AnsGetFirmwareVersion(ref ApId, ref code1, ref code2)));
        }

        public byte SetCFG(short ApId, byte Cfg0, byte Cfg1, byte Cfg2, byte Cfg3, byte Cfg4, byte Cfg5)
        {
            return ToNode(ApId, n => n.Cfg = new[] { Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5 });
        }

        public byte GetCFG(short ApId)
        {
            return ToNode(ApId, n =>
            {
                byte[] c = (byte[])n.Cfg.Clone();
                Raise(s => s.AnsGetCFG(ref ApId, ref c[0], ref c[1], ref c[2], ref c[3], ref c[4], ref c[5]));
            });
        }

        public byte FactoryCFG(short ApId)
        {
            return ToNode(ApId, n =>
            {
                n.Cfg = new byte[6];
                Raise(s => s.AnsFactoryCFG(ref ApId));
            });
        }

        /// <summary>Keeps the code, given in decimal digits, at its position and answers it.</summary>
        public byte WriteCodeOFL(short ApId, byte pos, string CodeOFL)
        {
            return ToNode(ApId, n =>
            {
                n.Codes[pos] = ulong.Parse(CodeOFL);
                string hex, dec;
                StoredCode(n, pos, out hex, out dec);
                Raise(s => s.AnsWriteCodeOFL(ref ApId, ref pos, ref hex, ref dec));
            });
        }

        public byte ReadCodeOFL(short ApId, byte pos)
        {
            return ToNode(ApId, n =>
            {
                string hex, dec;
                StoredCode(n, pos, out hex, out dec);
                Raise(s => s.AnsReadCodeOFL(ref ApId, ref pos, ref hex, ref dec));
            });
        }

        public byte EraseCodeOFL(short ApId)
        {
            return ToNode(ApId, n =>
            {
                n.Codes.Clear();
                Raise(s => s.AnsEraseCodeOFL(ref ApId));
            });
        }

        public byte WrDisplay(short ApId, byte Line, string Text) { return ToNode(ApId, n => { }); }

        public byte SaveAndRestoreDisplay(short ApId, byte TTime)
        {
            byte status = Accepted;
            return ToNode(ApId, n => Raise(s => s.OnDisplaySave(ref ApId, ref status)));
        }

        public byte ClrDisplay(short ApId) { return ToNode(ApId, n => { }); }

        /// <summary>Relay Rel is bit Rel of the node's relay status.</summary>
        public byte CloseRelay(short ApId, byte Rel, byte TTime)
        {
            return ToNode(ApId, n => n.Relays |= 1 << Rel);
        }

        public byte CloseRelay2(short ApId, byte Rel, byte AnalogIn, byte AnalogTip, byte AnalogVal, byte TTime)
        {
            return ToNode(ApId, n =>
            {
                n.Relays |= 1 << Rel;
                Raise(s => s.AnsCloseRelay2(ref ApId));
            });
        }

        public byte SwitchRelay(short ApId, byte Rel, bool Mode)
        {
            return ToNode(ApId, n => n.Relays = Mode ? n.Relays | (1 << Rel) : n.Relays & ~(1 << Rel));
        }

        public byte GetStatusRelay(short ApId)
        {
            return ToNode(ApId, n =>
            {
                short status = (short)n.Relays;
                Raise(s => s.AnsGetStatusRelay(ref ApId, ref status));
            });
        }

        public byte GetAnalog(short ApId)
        {
            return ToNode(ApId, n =>
            {
                byte[] value = (byte[])n.Analog.Clone();
                Raise(s => s.AnsGetAnalog(ref ApId, ref value));
            });
        }

        public byte TxDigitalInput(short ApId)
        {
            return ToNode(ApId, n =>
            {
                byte input = n.DigInput;
                Raise(s => s.OnDigitalInput(ref ApId, ref input));
            });
        }

        public byte ActivateLed(short ApId, byte Led, byte TTime) { return ToNode(ApId, n => { }); }
        public byte SwitchLed(short ApId, byte Led, bool Mode) { return ToNode(ApId, n => { }); }
        public byte ActivateBuzzer(short ApId, byte TTime) { return ToNode(ApId, n => { }); }
        public byte EjectCard(short ApId) { return ToNode(ApId, n => { }); }
        public byte CaptureCard(short ApId) { return ToNode(ApId, n => { }); }

        public byte OutputPort(short ApId, string Data)
        {
            return ToNode(ApId, n => Raise(s => s.AnsOutputPort(ref ApId)));
        }

        public byte OutputFP(short ApId, string Ins, string Data)
        {
            byte status = Accepted;
            return ToNode(ApId, n => Raise(s => s.AnsOutputFP(ref ApId, ref status)));
        }

        public byte GenericTx(short ApId, byte OpC, byte NA, ref byte[] Arg)
        {
            byte[] frame = Arg;
            return ToNode(ApId, n => Raise(s => s.OnRxGeneric(ref ApId, ref OpC, ref NA, ref frame)));
        }

        public byte LockTerminal(short ApId, byte Mode)
        {
            return ToNode(ApId, n => Raise(s => s.AnsLock(ref ApId, ref Mode)));
        }
    }
}
