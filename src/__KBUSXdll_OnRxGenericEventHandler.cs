/*
 * Delegate matching OnRxGeneric: ApId, bytes OpC and NA, and a byte array, all by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_OnRxGenericEventHandler([In, Out] ref short ApId, [In, Out] ref byte OpC, [In, Out] ref byte NA, [In, Out] ref byte[] Arg);
}
