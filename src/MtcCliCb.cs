/*
 * Static methods register callbacks with native code through MtcCliCbPINVOKE. Function-pointer
 * wrapper objects are first unwrapped to their raw pointers with getCPtr, while delegate types are
 * passed straight through to the native call.
 */
namespace Zenvato.Mtc {
public class MtcCliCb {
  public static void Mtc_CliCbSetPrint(SWIGTYPE_p_f_p_char__int pfnCb) {
    MtcCliCbPINVOKE.Mtc_CliCbSetPrint(SWIGTYPE_p_f_p_char__int.getCPtr(pfnCb));
  }

  public static void Mtc_CliCbSetPrintX(SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int pfnCb) {
    MtcCliCbPINVOKE.Mtc_CliCbSetPrintX(SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int.getCPtr(pfnCb));
  }

  public static void Mtc_CliCbSetNotify(DgMtcCliNotify pfnCb) {
    MtcCliCbPINVOKE.Mtc_CliCbSetNotify(pfnCb);
  }

  /// <summary>
  /// The native call's int result is returned unchanged, with no check or conversion here.
  /// </summary>
  public static int Mtc_CliCbSetEvent(DgMtcProcEvnt pfnCb) {
    int ret = MtcCliCbPINVOKE.Mtc_CliCbSetEvent(pfnCb);
    return ret;
  }

  public static void Mtc_CliCbSetSubNetChanged(SWIGTYPE_p_f_int__void pfnCb) {
    MtcCliCbPINVOKE.Mtc_CliCbSetSubNetChanged(SWIGTYPE_p_f_int__void.getCPtr(pfnCb));
  }

  /// <summary>
  /// The cookie is handed to native code alongside the callback pointer, and the native int result
  /// is returned as is.
  /// </summary>
  public static int Mtc_CliCbSetAbort(SWIGTYPE_p_f_size_t_p_q_const__char__int pfnCallback, uint zCookie) {
    int ret = MtcCliCbPINVOKE.Mtc_CliCbSetAbort(SWIGTYPE_p_f_size_t_p_q_const__char__int.getCPtr(pfnCallback), zCookie);
    return ret;
  }

}

}
