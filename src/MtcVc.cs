/*
 * Exposes one native query call, plus key, notification and parameter name strings, each read from
 * the MtcVcPINVOKE interop class.
 */
namespace Zenvato.Mtc {

public class MtcVc {
  /// <summary>
  /// Passes both arguments straight to the native binding and returns its integer result unchanged,
  /// without checking it.
  /// </summary>
  public static int Mtc_VcQuery(uint zCookie, string pcInfo) {
    int ret = MtcVcPINVOKE.Mtc_VcQuery(zCookie, pcInfo);
    return ret;
  }

  /// <summary>
  /// Each field is read from native code once, during type initialization, so later reads reuse the
  /// same string.
  /// </summary>
  public static readonly string MtcVcVersionKey = MtcVcPINVOKE.MtcVcVersionKey_get();
  public static readonly string MtcVcUrlKey = MtcVcPINVOKE.MtcVcUrlKey_get();
  public static readonly string MtcVcDescriptionKey = MtcVcPINVOKE.MtcVcDescriptionKey_get();
  public static readonly string MtcVcForcedKey = MtcVcPINVOKE.MtcVcForcedKey_get();
  public static readonly string MtcVcQueryOkNotification = MtcVcPINVOKE.MtcVcQueryOkNotification_get();
  public static readonly string MtcVcQueryDidFailNotification = MtcVcPINVOKE.MtcVcQueryDidFailNotification_get();
  public static readonly string MtcParmVcQueryName = MtcVcPINVOKE.MtcParmVcQueryName_get();
  public static readonly string MtcParmVcQueryOs = MtcVcPINVOKE.MtcParmVcQueryOs_get();
  public static readonly string MtcParmVcQueryVersion = MtcVcPINVOKE.MtcParmVcQueryVersion_get();
  public static readonly string MtcParmVcQueryLanguage = MtcVcPINVOKE.MtcParmVcQueryLanguage_get();

}

}
