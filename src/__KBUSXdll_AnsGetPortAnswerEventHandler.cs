using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  /// <summary>
  /// Handler for the port answer; its signature must mirror DispId 15.
  /// </summary>
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsGetPortAnswerEventHandler([In, Out] ref short ApId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Answer);
}
