/*
 * Delegate with the same ref ApId parameter as AnsEraseCodeOFL.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsEraseCodeOFLEventHandler([In, Out] ref short ApId);
}
