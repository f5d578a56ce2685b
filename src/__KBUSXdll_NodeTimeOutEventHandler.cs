/*
 * Delegate with the same ref ApId parameter as NodeTimeOut.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_NodeTimeOutEventHandler([In, Out] ref short ApId);
}
