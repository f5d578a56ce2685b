using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  /// <summary>
  /// Handler for the fingerprint input reply; its signature must mirror DispId 17.
  /// </summary>
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsInputFPEventHandler([In, Out] ref short ApId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Ins, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Data);
}
