/*
 * Outside a COM runtime, a caller reaches these events by reading the ComEventInterface attribute
 * below, creating its EventProvider with the component and casting the result to this interface,
 * as Program and BusTest do. Each handler type takes its arguments by ref, so a value that a
 * handler writes goes back to the side that raised the event; ProviderRuleTests checks this with
 * OnRxGeneric.
 */
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  /// <summary>
  /// Managed face of the __KBUSXdll source interface: one event per member, in the same order.
  /// ComEventInterface tells the runtime which provider subscribes through the component's
  /// connection point when a handler is added on the COM object.
  /// </summary>
  [ComEventInterface(typeof(__KBUSXdll), typeof(__KBUSXdll_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
  public interface __KBUSXdll_Event
  {
    /// <summary>
    /// TCPClose, AnsTestCtrLink and CtrTimeOut concern the port and the controller, and their
    /// handlers take no arguments. Each of the other events carries the ApId of the node concerned
    /// as its first argument.
    /// </summary>
    event __KBUSXdll_TCPCloseEventHandler TCPClose;
    event __KBUSXdll_AnsTestCtrLinkEventHandler AnsTestCtrLink;
    event __KBUSXdll_AnsTestNodeLinkEventHandler AnsTestNodeLink;
    event __KBUSXdll_AnsHotResetEventHandler AnsHotReset;
    event __KBUSXdll_AnsGetFirmwareVersionEventHandler AnsGetFirmwareVersion;
    event __KBUSXdll_AnsGetCFGEventHandler AnsGetCFG;
    event __KBUSXdll_AnsEraseCodeOFLEventHandler AnsEraseCodeOFL;
    event __KBUSXdll_AnsWriteCodeOFLEventHandler AnsWriteCodeOFL;
    /// <summary>
    /// Its delegate has the same parameters as AnsWriteCodeOFL: the ApId, the code's position, then
    /// the code as a hexadecimal BStr and as a decimal BStr.
    /// </summary>
    event __KBUSXdll_AnsReadCodeOFLEventHandler AnsReadCodeOFL;
    event __KBUSXdll_OnDisplaySaveEventHandler OnDisplaySave;
    event __KBUSXdll_OnFncKeyEventHandler OnFncKey;
    event __KBUSXdll_OnDigitalInputEventHandler OnDigitalInput;
    event __KBUSXdll_OnTrackEventHandler OnTrack;
    event __KBUSXdll_AnsOutputPortEventHandler AnsOutputPort;
    event __KBUSXdll_AnsGetPortAnswerEventHandler AnsGetPortAnswer;
    event __KBUSXdll_AnsOutputFPEventHandler AnsOutputFP;
    event __KBUSXdll_AnsInputFPEventHandler AnsInputFP;
    event __KBUSXdll_AnsAutonomousIdentifyEventHandler AnsAutonomousIdentify;
    event __KBUSXdll_AnsOpticBarrierEventHandler AnsOpticBarrier;
    event __KBUSXdll_OnRxGenericEventHandler OnRxGeneric;
    event __KBUSXdll_AnsFactoryCFGEventHandler AnsFactoryCFG;
    event __KBUSXdll_CtrTimeOutEventHandler CtrTimeOut;
    /// <summary>
    /// Raised for a node that gives no answer, with that node's ApId, in place of the answer event
    /// the command would have produced.
    /// </summary>
    event __KBUSXdll_NodeTimeOutEventHandler NodeTimeOut;
    event __KBUSXdll_AnsLockEventHandler AnsLock;
    event __KBUSXdll_AnsGetAnalogEventHandler AnsGetAnalog;
    event __KBUSXdll_AnsCloseRelay2EventHandler AnsCloseRelay2;
    event __KBUSXdll_AnsGetStatusRelayEventHandler AnsGetStatusRelay;
  }
}
