using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  /// <summary>
  /// Handler for a card track read on the terminal; its signature must mirror DispId 13.
  /// </summary>
  [ComVisible(false)]
  public delegate void __KBUSXdll_OnTrackEventHandler([In, Out] ref short ApId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Track);
}
