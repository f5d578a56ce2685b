/*
 * Delegate matching AnsGetFirmwareVersion: ApId and two bytes Code1 and Code2, by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsGetFirmwareVersionEventHandler([In, Out] ref short ApId, [In, Out] ref byte Code1, [In, Out] ref byte Code2);
}
