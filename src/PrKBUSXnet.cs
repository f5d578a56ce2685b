/*
 * Declares the .NET interop surface for a COM component: a creatable class, its dual command
 * interface and a coclass interface. The coclass interface ties `new` to the class. Calls made
 * through the class or the interfaces go to the COM object. Strings cross as BSTRs, and most
 * commands return a byte produced by the component. Answers arrive asynchronously through events
 * from the source interface named on the class, so a caller subscribes before issuing the commands
 * whose replies it needs.
 */
using System;
using System.Runtime.InteropServices;
namespace PrKBUSXnet { 

/// <summary>
/// The Guid is the CLSID the runtime uses to create the COM object. ComSourceInterfaces takes a
/// list of namespace-qualified type names separated by null characters, and "\0\0" ends that list.
/// Renaming or moving `__KBUSXdll` therefore breaks event hookup, because the type is resolved from
/// this string at run time.
/// </summary>
[ComImport, Guid("274C1864-A2F4-4A9E-971C-F82E6ED9F203"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("PrKBUSXnet.__KBUSXdll\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class KBUSXdllClass : _KBUSXdll, KBUSXdll, __KBUSXdll_Event
{
    // Methods
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(0x60020002)]
    public virtual extern string GetVersion();
    /// <summary>
    /// The DispIds here must equal those on `_KBUSXdll` (0x60020002 through 0x60020029). Late-bound
    /// callers reach each member by this number, so changing one silently routes a call to a
    /// different member.
    /// </summary>
    [DispId(0x60020003)]
    public virtual extern void Extended();
    /// <summary>
    /// PortNo and TCPshocket go across by value as a byte and an int, and TCPaddress goes as a
    /// BSTR. A null string arrives as a null BSTR, not an empty one.
    /// </summary>
    [DispId(0x60020004)]
    public virtual extern byte OpenPort([In] byte PortNo, [In, MarshalAs(UnmanagedType.BStr)] string TCPaddress, [In] int TCPshocket);
    [DispId(0x60020005)]
    public virtual extern void ClosePort();
    [DispId(0x60020006)]
    public virtual extern byte TestCtrLink();
    [DispId(0x60020007)]
    public virtual extern byte SetUpNdCan([In] short ApId);
    [DispId(0x60020008)]
    public virtual extern byte SetUpNdCanMax([In] short ApId);
    [DispId(0x60020009)]
    public virtual extern byte SetUpNdCan16R([In] short ApId);
    [DispId(0x6002000a)]
    public virtual extern byte SetUpKreta([In] short ApId);
    [DispId(0x6002000b)]
    public virtual extern byte SetUpNdCanMaxH([In] short ApId);
    [DispId(0x6002000c)]
    public virtual extern byte SetUpNdCan2H([In] short ApId);
    [DispId(0x6002000d)]
    public virtual extern byte SetUpNdCanFP([In] short ApId);
    [DispId(0x6002000e)]
    public virtual extern byte SetUpGeneric([In] short ApId);
    [DispId(0x6002000f)]
    public virtual extern byte TestNodeLink([In] short ApId);
    [DispId(0x60020010)]
    public virtual extern byte HotReset([In] short ApId);
    [DispId(0x60020011)]
    public virtual extern byte GetFirmwareVersion([In] short ApId);
    /// <summary>
    /// The six Cfg bytes are passed by value in declaration order. Each must fit 0 to 255, so an
    /// int source needs an explicit cast, and an out-of-range value is rejected by the compiler
    /// only when it is a constant.
    /// </summary>
    [DispId(0x60020012)]
    public virtual extern byte SetCFG([In] short ApId, [In] byte Cfg0, [In] byte Cfg1, [In] byte Cfg2, [In] byte Cfg3, [In] byte Cfg4, [In] byte Cfg5);
    [DispId(0x60020013)]
    public virtual extern byte GetCFG([In] short ApId);
    [DispId(0x60020014)]
    public virtual extern byte FactoryCFG([In] short ApId);
    /// <summary>
    /// pos is a byte, so positions are limited to 0 to 255 before the component sees them.
    /// </summary>
    [DispId(0x60020015)]
    public virtual extern byte WriteCodeOFL([In] short ApId, [In] byte pos, [In, MarshalAs(UnmanagedType.BStr)] string CodeOFL);
    [DispId(0x60020016)]
    public virtual extern byte ReadCodeOFL([In] short ApId, [In] byte pos);
    [DispId(0x60020017)]
    public virtual extern byte EraseCodeOFL([In] short ApId);
    [DispId(0x60020018)]
    public virtual extern byte WrDisplay([In] short ApId, [In] byte Line, [In, MarshalAs(UnmanagedType.BStr)] string Text);
    [DispId(0x60020019)]
    public virtual extern byte SaveAndRestoreDisplay([In] short ApId, [In] byte TTime);
    [DispId(0x6002001a)]
    public virtual extern byte ClrDisplay([In] short ApId);
    [DispId(0x6002001b)]
    public virtual extern byte CloseRelay([In] short ApId, [In] byte Rel, [In] byte TTime);
    /// <summary>
    /// CloseRelay2 takes six by-value arguments in a fixed order. Swapping two byte arguments still
    /// compiles, because they share a type.
    /// </summary>
    [DispId(0x6002001c)]
    public virtual extern byte CloseRelay2([In] short ApId, [In] byte Rel, [In] byte AnalogIn, [In] byte AnalogTip, [In] byte AnalogVal, [In] byte TTime);
    /// <summary>
    /// On a COM interface, bool marshals by default as a VARIANT_BOOL, so Mode reaches the
    /// component as -1 for true and 0 for false. The same applies to SwitchLed.
    /// </summary>
    [DispId(0x6002001d)]
    public virtual extern byte SwitchRelay([In] short ApId, [In] byte Rel, [In] bool Mode);
    [DispId(0x6002001e)]
    public virtual extern byte GetStatusRelay([In] short ApId);
    [DispId(0x6002001f)]
    public virtual extern byte GetAnalog([In] short ApId);
    [DispId(0x60020020)]
    public virtual extern byte TxDigitalInput([In] short ApId);
    [DispId(0x60020021)]
    public virtual extern byte ActivateLed([In] short ApId, [In] byte Led, [In] byte TTime);
    [DispId(0x60020022)]
    public virtual extern byte SwitchLed([In] short ApId, [In] byte Led, [In] bool Mode);
    [DispId(0x60020023)]
    public virtual extern byte ActivateBuzzer([In] short ApId, [In] byte TTime);
    [DispId(0x60020024)]
    public virtual extern byte EjectCard([In] short ApId);
    [DispId(0x60020025)]
    public virtual extern byte CaptureCard([In] short ApId);
    [DispId(0x60020026)]
    public virtual extern byte OutputPort([In] short ApId, [In, MarshalAs(UnmanagedType.BStr)] string Data);
    /// <summary>
    /// Ins and Data are two separate BSTRs, marshalled independently.
    /// </summary>
    [DispId(0x60020027)]
    public virtual extern byte OutputFP([In] short ApId, [In, MarshalAs(UnmanagedType.BStr)] string Ins, [In, MarshalAs(UnmanagedType.BStr)] string Data);
    /// <summary>
    /// Because Arg is `ref byte[]` marked In and Out, the array goes out by default as a SAFEARRAY
    /// and is marshalled back. After the call, Arg may refer to a new array whose length differs
    /// from the one passed, so callers must re-read Arg instead of keeping a reference to the
    /// original.
    /// </summary>
    [DispId(0x60020028)]
    public virtual extern byte GenericTx([In] short ApId, [In] byte OpC, [In] byte NA, [In, Out] ref byte[] Arg);
    [DispId(0x60020029)]
    public virtual extern byte LockTerminal([In] short ApId, [In] byte Mode);

    // Events, taken on with __KBUSXdll_Event; the runtime serves them through its event provider.
    public virtual extern event __KBUSXdll_TCPCloseEventHandler TCPClose;
    /// <summary>
    /// Each event's add and remove accessors are supplied by the runtime, which advises the COM
    /// connection point the first time a handler is attached.
    /// </summary>
    public virtual extern event __KBUSXdll_AnsTestCtrLinkEventHandler AnsTestCtrLink;
    public virtual extern event __KBUSXdll_AnsTestNodeLinkEventHandler AnsTestNodeLink;
    public virtual extern event __KBUSXdll_AnsHotResetEventHandler AnsHotReset;
    public virtual extern event __KBUSXdll_AnsGetFirmwareVersionEventHandler AnsGetFirmwareVersion;
    public virtual extern event __KBUSXdll_AnsGetCFGEventHandler AnsGetCFG;
    public virtual extern event __KBUSXdll_AnsEraseCodeOFLEventHandler AnsEraseCodeOFL;
    public virtual extern event __KBUSXdll_AnsWriteCodeOFLEventHandler AnsWriteCodeOFL;
    public virtual extern event __KBUSXdll_AnsReadCodeOFLEventHandler AnsReadCodeOFL;
    public virtual extern event __KBUSXdll_OnDisplaySaveEventHandler OnDisplaySave;
    public virtual extern event __KBUSXdll_OnFncKeyEventHandler OnFncKey;
    public virtual extern event __KBUSXdll_OnDigitalInputEventHandler OnDigitalInput;
    public virtual extern event __KBUSXdll_OnTrackEventHandler OnTrack;
    public virtual extern event __KBUSXdll_AnsOutputPortEventHandler AnsOutputPort;
    public virtual extern event __KBUSXdll_AnsGetPortAnswerEventHandler AnsGetPortAnswer;
    public virtual extern event __KBUSXdll_AnsOutputFPEventHandler AnsOutputFP;
    public virtual extern event __KBUSXdll_AnsInputFPEventHandler AnsInputFP;
    public virtual extern event __KBUSXdll_AnsAutonomousIdentifyEventHandler AnsAutonomousIdentify;
    public virtual extern event __KBUSXdll_AnsOpticBarrierEventHandler AnsOpticBarrier;
    public virtual extern event __KBUSXdll_OnRxGenericEventHandler OnRxGeneric;
    public virtual extern event __KBUSXdll_AnsFactoryCFGEventHandler AnsFactoryCFG;
    public virtual extern event __KBUSXdll_CtrTimeOutEventHandler CtrTimeOut;
    public virtual extern event __KBUSXdll_NodeTimeOutEventHandler NodeTimeOut;
    public virtual extern event __KBUSXdll_AnsLockEventHandler AnsLock;
    public virtual extern event __KBUSXdll_AnsGetAnalogEventHandler AnsGetAnalog;
    public virtual extern event __KBUSXdll_AnsCloseRelay2EventHandler AnsCloseRelay2;
    public virtual extern event __KBUSXdll_AnsGetStatusRelayEventHandler AnsGetStatusRelay;
}


/// <summary>
/// The Guid is the IID, shared with `KBUSXdll`. A ComImport interface with no InterfaceType
/// attribute is treated as dual, so its methods occupy vtable slots in declaration order, after the
/// seven IUnknown and IDispatch slots. Inserting, removing or reordering members shifts every later
/// slot and makes early-bound calls land on the wrong method.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("16F01218-13E1-4FD7-B769-DAD358B5DBE2")]
public interface _KBUSXdll
{
    /// <summary>
    /// The returned BSTR is copied into a managed string, and the marshaller frees the native BSTR
    /// afterwards.
    /// </summary>
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(0x60020002)]
    string GetVersion();
    [DispId(0x60020003)]
    void Extended();
    [DispId(0x60020004)]
    byte OpenPort([In] byte PortNo, [In, MarshalAs(UnmanagedType.BStr)] string TCPaddress, [In] int TCPshocket);
    [DispId(0x60020005)]
    void ClosePort();
    [DispId(0x60020006)]
    byte TestCtrLink();
    /// <summary>
    /// ApId is a 16-bit signed short, ranging from -32768 to 32767. The SetUp* methods and the
    /// commands that follow all take it as their first argument.
    /// </summary>
    [DispId(0x60020007)]
    byte SetUpNdCan([In] short ApId);
    [DispId(0x60020008)]
    byte SetUpNdCanMax([In] short ApId);
    [DispId(0x60020009)]
    byte SetUpNdCan16R([In] short ApId);
    [DispId(0x6002000a)]
    byte SetUpKreta([In] short ApId);
    [DispId(0x6002000b)]
    byte SetUpNdCanMaxH([In] short ApId);
    [DispId(0x6002000c)]
    byte SetUpNdCan2H([In] short ApId);
    [DispId(0x6002000d)]
    byte SetUpNdCanFP([In] short ApId);
    [DispId(0x6002000e)]
    byte SetUpGeneric([In] short ApId);
    [DispId(0x6002000f)]
    byte TestNodeLink([In] short ApId);
    [DispId(0x60020010)]
    byte HotReset([In] short ApId);
    [DispId(0x60020011)]
    byte GetFirmwareVersion([In] short ApId);
    [DispId(0x60020012)]
    byte SetCFG([In] short ApId, [In] byte Cfg0, [In] byte Cfg1, [In] byte Cfg2, [In] byte Cfg3, [In] byte Cfg4, [In] byte Cfg5);
    [DispId(0x60020013)]
    byte GetCFG([In] short ApId);
    [DispId(0x60020014)]
    byte FactoryCFG([In] short ApId);
    [DispId(0x60020015)]
    byte WriteCodeOFL([In] short ApId, [In] byte pos, [In, MarshalAs(UnmanagedType.BStr)] string CodeOFL);
    [DispId(0x60020016)]
    byte ReadCodeOFL([In] short ApId, [In] byte pos);
    [DispId(0x60020017)]
    byte EraseCodeOFL([In] short ApId);
    [DispId(0x60020018)]
    byte WrDisplay([In] short ApId, [In] byte Line, [In, MarshalAs(UnmanagedType.BStr)] string Text);
    [DispId(0x60020019)]
    byte SaveAndRestoreDisplay([In] short ApId, [In] byte TTime);
    [DispId(0x6002001a)]
    byte ClrDisplay([In] short ApId);
    [DispId(0x6002001b)]
    byte CloseRelay([In] short ApId, [In] byte Rel, [In] byte TTime);
    [DispId(0x6002001c)]
    byte CloseRelay2([In] short ApId, [In] byte Rel, [In] byte AnalogIn, [In] byte AnalogTip, [In] byte AnalogVal, [In] byte TTime);
    [DispId(0x6002001d)]
    byte SwitchRelay([In] short ApId, [In] byte Rel, [In] bool Mode);
    [DispId(0x6002001e)]
    byte GetStatusRelay([In] short ApId);
    [DispId(0x6002001f)]
    byte GetAnalog([In] short ApId);
    [DispId(0x60020020)]
    byte TxDigitalInput([In] short ApId);
    [DispId(0x60020021)]
    byte ActivateLed([In] short ApId, [In] byte Led, [In] byte TTime);
    [DispId(0x60020022)]
    byte SwitchLed([In] short ApId, [In] byte Led, [In] bool Mode);
    [DispId(0x60020023)]
    byte ActivateBuzzer([In] short ApId, [In] byte TTime);
    [DispId(0x60020024)]
    byte EjectCard([In] short ApId);
    [DispId(0x60020025)]
    byte CaptureCard([In] short ApId);
    [DispId(0x60020026)]
    byte OutputPort([In] short ApId, [In, MarshalAs(UnmanagedType.BStr)] string Data);
    [DispId(0x60020027)]
    byte OutputFP([In] short ApId, [In, MarshalAs(UnmanagedType.BStr)] string Ins, [In, MarshalAs(UnmanagedType.BStr)] string Data);
    /// <summary>
    /// GenericTx mirrors the class declaration exactly, including the ref array and its In, Out
    /// direction. The two signatures have to stay identical for the class to implement the
    /// interface.
    /// </summary>
    [DispId(0x60020028)]
    byte GenericTx([In] short ApId, [In] byte OpC, [In] byte NA, [In, Out] ref byte[] Arg);
    /// <summary>
    /// LockTerminal is the last member, so new members added to match the component belong after
    /// it, keeping the existing vtable slots unchanged.
    /// </summary>
    [DispId(0x60020029)]
    byte LockTerminal([In] short ApId, [In] byte Mode);
}

/// <summary>
/// Coclass interface: it carries the Guid of _KBUSXdll, and CoClass makes `new KBUSXdll()` create
/// KBUSXdllClass. It adds no members; commands come from _KBUSXdll, events from __KBUSXdll_Event.
/// </summary>
[ComImport, Guid("16F01218-13E1-4FD7-B769-DAD358B5DBE2"), CoClass(typeof(KBUSXdllClass))]
public interface KBUSXdll : _KBUSXdll, __KBUSXdll_Event
{
}

}
