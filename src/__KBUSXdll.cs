/*
 * Declares a COM dispatch interface, bound by the GUID below, whose 27 void methods are called
 * through IDispatch by DispId 1 to 27 rather than through a vtable. Most methods take a short ApId
 * first, then bytes, BSTR strings or byte arrays, each passed by reference both ways. TCPClose,
 * AnsTestCtrLink and CtrTimeOut take no arguments. The delegate types in the same namespace repeat
 * these parameter lists so managed handlers can match the calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace PrKBUSXnet
{
  /// <summary>
  /// The flags hide the interface from type browsers, stop members being added at run time and mark
  /// it as reachable through IDispatch; with ComImport, the GUID is what ties it to its COM
  /// definition, so changing the GUID breaks that link.
  /// </summary>
  [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [Guid("12DD6363-7D2E-485E-A730-F325C825D8EF")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface __KBUSXdll
  {
    /// <summary>
    /// InternalCall means there is no managed body: the runtime invokes the member through
    /// IDispatch by its DispId, so the number, not the method name, selects the member, and
    /// renumbering any entry breaks existing callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
    void TCPClose();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
    void AnsTestCtrLink();

    /// <summary>
    /// ApId, like every ref parameter here, is marked In and Out, so a value the callee writes is
    /// copied back into the caller's variable when the call returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
    void AnsTestNodeLink([In, Out] ref short ApId);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
    void AnsHotReset([In, Out] ref short ApId);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
    void AnsGetFirmwareVersion([In, Out] ref short ApId, [In, Out] ref byte Code1, [In, Out] ref byte Code2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
    void AnsGetCFG([In, Out] ref short ApId, [In, Out] ref byte Cfg0, [In, Out] ref byte Cfg1, [In, Out] ref byte Cfg2, [In, Out] ref byte Cfg3, [In, Out] ref byte Cfg4, [In, Out] ref byte Cfg5);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
    void AnsEraseCodeOFL([In, Out] ref short ApId);

    /// <summary>
    /// Both strings cross as BSTRs; being ref, either can be replaced by the callee and the new
    /// text reaches the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
    void AnsWriteCodeOFL([In, Out] ref short ApId, [In, Out] ref byte pos, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexCodeOFL, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string DecCodeOFL);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
    void AnsReadCodeOFL([In, Out] ref short ApId, [In, Out] ref byte pos, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexCodeOFL, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string DecCodeOFL);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
    void OnDisplaySave([In, Out] ref short ApId, [In, Out] ref byte status);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
    void OnFncKey([In, Out] ref short ApId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Key);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
    void OnDigitalInput([In, Out] ref short ApId, [In, Out] ref byte DigInput);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
    void OnTrack([In, Out] ref short ApId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Track);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
    void AnsOutputPort([In, Out] ref short ApId);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
    void AnsGetPortAnswer([In, Out] ref short ApId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Answer);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
    void AnsOutputFP([In, Out] ref short ApId, [In, Out] ref byte status);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(17)]
    void AnsInputFP([In, Out] ref short ApId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Ins, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Data);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(18)]
    void AnsAutonomousIdentify([In, Out] ref short ApId, [In, Out] ref byte Result, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string FPID);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(19)]
    void AnsOpticBarrier([In, Out] ref short ApId, [In, Out] ref byte status);

    /// <summary>
    /// Arg uses default COM array marshalling, a SAFEARRAY of bytes, passed by reference so the
    /// whole array can be swapped; OpC and NA travel as single bytes beside it.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
    void OnRxGeneric([In, Out] ref short ApId, [In, Out] ref byte OpC, [In, Out] ref byte NA, [In, Out] ref byte[] Arg);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(21)]
    void AnsFactoryCFG([In, Out] ref short ApId);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(22)]
    void CtrTimeOut();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(23)]
    void NodeTimeOut([In, Out] ref short ApId);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(24)]
    void AnsLock([In, Out] ref short ApId, [In, Out] ref byte status);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(25)]
    void AnsGetAnalog([In, Out] ref short ApId, [In, Out] ref byte[] Value);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(26)]
    void AnsCloseRelay2([In, Out] ref short ApId);

    /// <summary>
    /// iStatus is the only short here besides ApId, passed by reference like the rest.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(27)]
    void AnsGetStatusRelay([In, Out] ref short ApId, [In, Out] ref short iStatus);
  }
}
