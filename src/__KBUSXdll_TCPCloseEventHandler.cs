/*
 * Parameterless delegate matching the argument-free TCPClose method.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBUSXnet
{
  [ComVisible(false)]
  public delegate void __KBUSXdll_TCPCloseEventHandler();
}
