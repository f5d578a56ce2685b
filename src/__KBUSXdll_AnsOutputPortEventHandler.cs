/*
 * Delegate with the same ref ApId parameter as AnsOutputPort.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsOutputPortEventHandler([In, Out] ref short ApId);
}
