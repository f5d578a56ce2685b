/*
 * Delegate matching AnsGetAnalog: ApId plus a byte array, both by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsGetAnalogEventHandler([In, Out] ref short ApId, [In, Out] ref byte[] Value);
}
