/*
 * Parameterless delegate matching the argument-free AnsTestCtrLink method.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_AnsTestCtrLinkEventHandler();
}
