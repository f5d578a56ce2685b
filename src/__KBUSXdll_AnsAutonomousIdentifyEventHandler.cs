using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  /// <summary>
  /// Handler for the fingerprint unit's autonomous identification; its signature must mirror DispId 18.
  /// </summary>
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsAutonomousIdentifyEventHandler([In, Out] ref short ApId, [In, Out] ref byte Result, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string FPID);
}
