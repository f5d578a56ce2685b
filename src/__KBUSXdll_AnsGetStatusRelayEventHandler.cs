/*
 * Delegate matching AnsGetStatusRelay: two shorts, ApId and iStatus, by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsGetStatusRelayEventHandler([In, Out] ref short ApId, [In, Out] ref short iStatus);
}
