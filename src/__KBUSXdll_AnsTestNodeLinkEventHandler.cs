/*
 * Delegate with the same ref ApId parameter as AnsTestNodeLink.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsTestNodeLinkEventHandler([In, Out] ref short ApId);
}
