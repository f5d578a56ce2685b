using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  /// <summary>
  /// Handler for the offline code write reply; its signature must mirror DispId 8.
  /// </summary>
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsWriteCodeOFLEventHandler([In, Out] ref short ApId, [In, Out] ref byte pos, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexCodeOFL, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string DecCodeOFL);
}
