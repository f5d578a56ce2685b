/*
 * Delegate matching AnsGetCFG: ApId and six single bytes Cfg0 to Cfg5, each by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsGetCFGEventHandler([In, Out] ref short ApId, [In, Out] ref byte Cfg0, [In, Out] ref byte Cfg1, [In, Out] ref byte Cfg2, [In, Out] ref byte Cfg3, [In, Out] ref byte Cfg4, [In, Out] ref byte Cfg5);
}
