/*
 * Delegate matching OnDigitalInput: ApId and a DigInput byte, both by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_OnDigitalInputEventHandler([In, Out] ref short ApId, [In, Out] ref byte DigInput);
}
