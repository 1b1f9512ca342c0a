/*
 * Cdecl delegate that receives each notification's name, request cookie and JSON info.
 */
namespace Zenvato.Mtc {
using System.Runtime.InteropServices;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void DgMtcCliNotify(string pcName, uint zCookie, string pcInfo);

}
