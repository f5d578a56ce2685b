/*
 * Delegate matching OnDisplaySave: ApId and a status byte, both by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_OnDisplaySaveEventHandler([In, Out] ref short ApId, [In, Out] ref byte status);
}
