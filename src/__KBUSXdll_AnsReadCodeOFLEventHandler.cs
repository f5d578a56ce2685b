using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  /// <summary>
  /// Handler for the offline code read reply; its signature must mirror DispId 9.
  /// </summary>
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsReadCodeOFLEventHandler([In, Out] ref short ApId, [In, Out] ref byte pos, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexCodeOFL, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string DecCodeOFL);
}
