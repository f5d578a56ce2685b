/*
 * Delegate with the same ref ApId parameter as AnsHotReset.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsHotResetEventHandler([In, Out] ref short ApId);
}
