using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  /// <summary>
  /// Handler for a function key pressed on the terminal; its signature must mirror DispId 11.
  /// </summary>
  [ComVisible(false)]
  public delegate void __KBUSXdll_OnFncKeyEventHandler([In, Out] ref short ApId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Key);
}
