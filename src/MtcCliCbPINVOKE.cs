/*
 * Native entry points that register callbacks with the mtc library. Notify and event take managed
 * delegates directly, while print, print-x, subnet-changed and abort take raw function pointers
 * wrapped in a HandleRef.
 */
namespace Zenvato.Mtc {
using System.Runtime.InteropServices;

class MtcCliCbPINVOKE {
  [DllImport("mtc")] public static extern void Mtc_CliCbSetPrint(HandleRef pfnCb);
  [DllImport("mtc")] public static extern void Mtc_CliCbSetPrintX(HandleRef pfnCb);
  [DllImport("mtc")] public static extern void Mtc_CliCbSetNotify(DgMtcCliNotify pfnCb);
  [DllImport("mtc")] public static extern int Mtc_CliCbSetEvent(DgMtcProcEvnt pfnCb);
  [DllImport("mtc")] public static extern void Mtc_CliCbSetSubNetChanged(HandleRef pfnCb);
  [DllImport("mtc")] public static extern int Mtc_CliCbSetAbort(HandleRef pfnCallback, uint zCookie);
}

}
