/*
 * Cdecl delegate that the library calls with an event pointer and that returns an int.
 */
namespace Zenvato.Mtc {
using System.Runtime.InteropServices;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate int DgMtcProcEvnt(global::System.IntPtr zEvntId);

}
