/*
 * Receives callbacks through the __KBUSXdll interface and passes each one to a matching public
 * delegate field, so managed code can react by assigning handlers. Each callback method checks its
 * own field and invokes it with the same arguments when it is set; when it is null the callback
 * returns without doing anything. Parameters declared ref are passed straight through, so any
 * value a handler writes to them is what the method's caller sees after the call. The constructor
 * starts with every handler null and m_dwCookie at zero, and a handler assigned later does not see
 * callbacks that arrived before it.
 */
namespace PrKBUSXnet
{
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// FHidden marks the type as hidden in type library browsers, and ClassInterfaceType.None stops
    /// an automatic class interface from being exposed to COM, so COM clients see the object only
    /// through the interfaces it implements, such as __KBUSXdll.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __KBUSXdll_SinkHelper : __KBUSXdll
    {
        /// <summary>
        /// There is one delegate field per callback. These are plain public fields, not events, so
        /// assigning with = replaces any handler already stored instead of adding another one, and
        /// setting a field to null turns that callback off.
        /// </summary>
        public __KBUSXdll_TCPCloseEventHandler m_TCPCloseDelegate;

        public __KBUSXdll_AnsTestCtrLinkEventHandler m_AnsTestCtrLinkDelegate;

        public __KBUSXdll_AnsTestNodeLinkEventHandler m_AnsTestNodeLinkDelegate;

        public __KBUSXdll_AnsHotResetEventHandler m_AnsHotResetDelegate;

        public __KBUSXdll_AnsGetFirmwareVersionEventHandler m_AnsGetFirmwareVersionDelegate;

        public __KBUSXdll_AnsGetCFGEventHandler m_AnsGetCFGDelegate;

        public __KBUSXdll_AnsEraseCodeOFLEventHandler m_AnsEraseCodeOFLDelegate;

        public __KBUSXdll_AnsWriteCodeOFLEventHandler m_AnsWriteCodeOFLDelegate;

        public __KBUSXdll_AnsReadCodeOFLEventHandler m_AnsReadCodeOFLDelegate;

        public __KBUSXdll_OnDisplaySaveEventHandler m_OnDisplaySaveDelegate;

        public __KBUSXdll_OnFncKeyEventHandler m_OnFncKeyDelegate;

        public __KBUSXdll_OnDigitalInputEventHandler m_OnDigitalInputDelegate;

        public __KBUSXdll_OnTrackEventHandler m_OnTrackDelegate;

        public __KBUSXdll_AnsOutputPortEventHandler m_AnsOutputPortDelegate;

        public __KBUSXdll_AnsGetPortAnswerEventHandler m_AnsGetPortAnswerDelegate;

        public __KBUSXdll_AnsOutputFPEventHandler m_AnsOutputFPDelegate;

        public __KBUSXdll_AnsInputFPEventHandler m_AnsInputFPDelegate;

        public __KBUSXdll_AnsAutonomousIdentifyEventHandler m_AnsAutonomousIdentifyDelegate;

        public __KBUSXdll_AnsOpticBarrierEventHandler m_AnsOpticBarrierDelegate;

        public __KBUSXdll_OnRxGenericEventHandler m_OnRxGenericDelegate;

        public __KBUSXdll_AnsFactoryCFGEventHandler m_AnsFactoryCFGDelegate;

        public __KBUSXdll_CtrTimeOutEventHandler m_CtrTimeOutDelegate;

        public __KBUSXdll_NodeTimeOutEventHandler m_NodeTimeOutDelegate;

        public __KBUSXdll_AnsLockEventHandler m_AnsLockDelegate;

        public __KBUSXdll_AnsGetAnalogEventHandler m_AnsGetAnalogDelegate;

        public __KBUSXdll_AnsCloseRelay2EventHandler m_AnsCloseRelay2Delegate;

        public __KBUSXdll_AnsGetStatusRelayEventHandler m_AnsGetStatusRelayDelegate;

        /// <summary>
        /// The constructor sets this to zero, and no other member here reads or writes it. It is
        /// public, so other code can keep a value with the sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Takes no arguments: it runs the handler if one is set, otherwise it returns with no
        /// effect.
        /// </summary>
        public void TCPClose()
        {
            if (this.m_TCPCloseDelegate != null)
            {
                this.m_TCPCloseDelegate();
                return;
            }
        }

        public void AnsTestCtrLink()
        {
            if (this.m_AnsTestCtrLinkDelegate != null)
            {
                this.m_AnsTestCtrLinkDelegate();
                return;
            }
        }

        /// <summary>
        /// ApId goes to the handler by reference. If the field holds a combined delegate, the
        /// handlers run in order and each sees the previous one's write: if the first sets ApId
        /// from 3 to 5, the second receives 5, and the caller ends with 5.
        /// </summary>
        public void AnsTestNodeLink(ref short ApId)
        {
            if (this.m_AnsTestNodeLinkDelegate != null)
            {
                this.m_AnsTestNodeLinkDelegate(ref ApId);
                return;
            }
        }

        public void AnsHotReset(ref short ApId)
        {
            if (this.m_AnsHotResetDelegate != null)
            {
                this.m_AnsHotResetDelegate(ref ApId);
                return;
            }
        }

        /// <summary>
        /// Code1 and Code2 travel by reference with ApId. With no handler set, all three keep the
        /// values the caller passed in.
        /// </summary>
        public void AnsGetFirmwareVersion(ref short ApId, ref byte Code1, ref byte Code2)
        {
            if (this.m_AnsGetFirmwareVersionDelegate != null)
            {
                this.m_AnsGetFirmwareVersionDelegate(ref ApId, ref Code1, ref Code2);
                return;
            }
        }

        /// <summary>
        /// The six configuration bytes go to the handler in the same order, Cfg0 to Cfg5, each by
        /// reference, so a handler can fill or change any of them.
        /// </summary>
        public void AnsGetCFG(ref short ApId, ref byte Cfg0, ref byte Cfg1, ref byte Cfg2, ref byte Cfg3, ref byte Cfg4, ref byte Cfg5)
        {
            if (this.m_AnsGetCFGDelegate != null)
            {
                this.m_AnsGetCFGDelegate(ref ApId, ref Cfg0, ref Cfg1, ref Cfg2, ref Cfg3, ref Cfg4, ref Cfg5);
                return;
            }
        }

        public void AnsEraseCodeOFL(ref short ApId)
        {
            if (this.m_AnsEraseCodeOFLDelegate != null)
            {
                this.m_AnsEraseCodeOFLDelegate(ref ApId);
                return;
            }
        }

        /// <summary>
        /// Both strings are ref, so a handler can replace either one with a different string or
        /// with null, and the caller receives that replacement. String contents themselves cannot
        /// be changed in place.
        /// </summary>
        public void AnsWriteCodeOFL(ref short ApId, ref byte pos, ref string HexCodeOFL, ref string DecCodeOFL)
        {
            if (this.m_AnsWriteCodeOFLDelegate != null)
            {
                this.m_AnsWriteCodeOFLDelegate(ref ApId, ref pos, ref HexCodeOFL, ref DecCodeOFL);
                return;
            }
        }

        public void AnsReadCodeOFL(ref short ApId, ref byte pos, ref string HexCodeOFL, ref string DecCodeOFL)
        {
            if (this.m_AnsReadCodeOFLDelegate != null)
            {
                this.m_AnsReadCodeOFLDelegate(ref ApId, ref pos, ref HexCodeOFL, ref DecCodeOFL);
                return;
            }
        }

        /// <summary>
        /// Sends the node id and a status byte to the handler, the same shape used by AnsOutputFP,
        /// AnsOpticBarrier and AnsLock.
        /// </summary>
        public void OnDisplaySave(ref short ApId, ref byte status)
        {
            if (this.m_OnDisplaySaveDelegate != null)
            {
                this.m_OnDisplaySaveDelegate(ref ApId, ref status);
                return;
            }
        }

        /// <summary>
        /// Key is a ref string, so a handler that assigns it passes the new string back to the
        /// caller of OnFncKey.
        /// </summary>
        public void OnFncKey(ref short ApId, ref string Key)
        {
            if (this.m_OnFncKeyDelegate != null)
            {
                this.m_OnFncKeyDelegate(ref ApId, ref Key);
                return;
            }
        }

        public void OnDigitalInput(ref short ApId, ref byte DigInput)
        {
            if (this.m_OnDigitalInputDelegate != null)
            {
                this.m_OnDigitalInputDelegate(ref ApId, ref DigInput);
                return;
            }
        }

        public void OnTrack(ref short ApId, ref string Track)
        {
            if (this.m_OnTrackDelegate != null)
            {
                this.m_OnTrackDelegate(ref ApId, ref Track);
                return;
            }
        }

        public void AnsOutputPort(ref short ApId)
        {
            if (this.m_AnsOutputPortDelegate != null)
            {
                this.m_AnsOutputPortDelegate(ref ApId);
                return;
            }
        }

        public void AnsGetPortAnswer(ref short ApId, ref string Answer)
        {
            if (this.m_AnsGetPortAnswerDelegate != null)
            {
                this.m_AnsGetPortAnswerDelegate(ref ApId, ref Answer);
                return;
            }
        }

        public void AnsOutputFP(ref short ApId, ref byte status)
        {
            if (this.m_AnsOutputFPDelegate != null)
            {
                this.m_AnsOutputFPDelegate(ref ApId, ref status);
                return;
            }
        }

        /// <summary>
        /// Ins and Data are forwarded as two separate ref strings after ApId. Nothing here parses
        /// or checks them.
        /// </summary>
        public void AnsInputFP(ref short ApId, ref string Ins, ref string Data)
        {
            if (this.m_AnsInputFPDelegate != null)
            {
                this.m_AnsInputFPDelegate(ref ApId, ref Ins, ref Data);
                return;
            }
        }

        /// <summary>
        /// Result is a byte and FPID is a string, both forwarded by reference together with ApId.
        /// </summary>
        public void AnsAutonomousIdentify(ref short ApId, ref byte Result, ref string FPID)
        {
            if (this.m_AnsAutonomousIdentifyDelegate != null)
            {
                this.m_AnsAutonomousIdentifyDelegate(ref ApId, ref Result, ref FPID);
                return;
            }
        }

        public void AnsOpticBarrier(ref short ApId, ref byte status)
        {
            if (this.m_AnsOpticBarrierDelegate != null)
            {
                this.m_AnsOpticBarrierDelegate(ref ApId, ref status);
                return;
            }
        }

        /// <summary>
        /// Because byteArg is ref, a handler can swap in a different array, or null, and the caller
        /// sees the swap. Writing into the elements of the existing array would be visible even
        /// without ref. An empty or null array is passed on as it is.
        /// </summary>
        public void OnRxGeneric(ref short ApId, ref byte OpC, ref byte NA, ref byte[] byteArg)
        {
            if (this.m_OnRxGenericDelegate != null)
            {
                this.m_OnRxGenericDelegate(ref ApId, ref OpC, ref NA, ref byteArg);
                return;
            }
        }

        public void AnsFactoryCFG(ref short ApId)
        {
            if (this.m_AnsFactoryCFGDelegate != null)
            {
                this.m_AnsFactoryCFGDelegate(ref ApId);
                return;
            }
        }

        /// <summary>
        /// Like TCPClose, this takes no node id and only runs the handler when one is set.
        /// </summary>
        public void CtrTimeOut()
        {
            if (this.m_CtrTimeOutDelegate != null)
            {
                this.m_CtrTimeOutDelegate();
                return;
            }
        }

        public void NodeTimeOut(ref short ApId)
        {
            if (this.m_NodeTimeOutDelegate != null)
            {
                this.m_NodeTimeOutDelegate(ref ApId);
                return;
            }
        }

        public void AnsLock(ref short ApId, ref byte status)
        {
            if (this.m_AnsLockDelegate != null)
            {
                this.m_AnsLockDelegate(ref ApId, ref status);
                return;
            }
        }

        /// <summary>
        /// byteValue follows the same rule as byteArg in OnRxGeneric: the array reference and its
        /// contents both reach the handler unchanged and can be replaced or modified there.
        /// </summary>
        public void AnsGetAnalog(ref short ApId, ref byte[] byteValue)
        {
            if (this.m_AnsGetAnalogDelegate != null)
            {
                this.m_AnsGetAnalogDelegate(ref ApId, ref byteValue);
                return;
            }
        }

        public void AnsCloseRelay2(ref short ApId)
        {
            if (this.m_AnsCloseRelay2Delegate != null)
            {
                this.m_AnsCloseRelay2Delegate(ref ApId);
                return;
            }
        }

        /// <summary>
        /// The status value here is a short passed by reference, not a byte like the other status
        /// callbacks.
        /// </summary>
        public void AnsGetStatusRelay(ref short ApId, ref short iStatus)
        {
            if (this.m_AnsGetStatusRelayDelegate != null)
            {
                this.m_AnsGetStatusRelayDelegate(ref ApId, ref iStatus);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create the sink. After it runs, every
        /// delegate is null and the cookie is zero, so every callback does nothing until a handler
        /// field is assigned.
        /// </summary>
        internal __KBUSXdll_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_TCPCloseDelegate = null;
            this.m_AnsTestCtrLinkDelegate = null;
            this.m_AnsTestNodeLinkDelegate = null;
            this.m_AnsHotResetDelegate = null;
            this.m_AnsGetFirmwareVersionDelegate = null;
            this.m_AnsGetCFGDelegate = null;
            this.m_AnsEraseCodeOFLDelegate = null;
            this.m_AnsWriteCodeOFLDelegate = null;
            this.m_AnsReadCodeOFLDelegate = null;
            this.m_OnDisplaySaveDelegate = null;
            this.m_OnFncKeyDelegate = null;
            this.m_OnDigitalInputDelegate = null;
            this.m_OnTrackDelegate = null;
            this.m_AnsOutputPortDelegate = null;
            this.m_AnsGetPortAnswerDelegate = null;
            this.m_AnsOutputFPDelegate = null;
            this.m_AnsInputFPDelegate = null;
            this.m_AnsAutonomousIdentifyDelegate = null;
            this.m_AnsOpticBarrierDelegate = null;
            this.m_OnRxGenericDelegate = null;
            this.m_AnsFactoryCFGDelegate = null;
            this.m_CtrTimeOutDelegate = null;
            this.m_NodeTimeOutDelegate = null;
            this.m_AnsLockDelegate = null;
            this.m_AnsGetAnalogDelegate = null;
            this.m_AnsCloseRelay2Delegate = null;
            this.m_AnsGetStatusRelayDelegate = null;
            return;
        }

    }
}
