/*
 * Delegate with the same ref ApId parameter as AnsCloseRelay2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsCloseRelay2EventHandler([In, Out] ref short ApId);
}
