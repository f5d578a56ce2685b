/*
 * Delegate with the same ref ApId parameter as AnsFactoryCFG.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsFactoryCFGEventHandler([In, Out] ref short ApId);
}
