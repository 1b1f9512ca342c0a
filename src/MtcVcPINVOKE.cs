/*
 * Native version query. Mtc_VcQuery takes a cookie and a JSON object whose keys come from the
 * MtcParmVcQuery getters, and it answers through notify with the MtcVc keys and notification
 * names.
 */
namespace Zenvato.Mtc {
using System.Runtime.InteropServices;

class MtcVcPINVOKE {
  /// <summary>
  /// A query without the version key posts query-failed; with one, the ok info echoes the version
  /// and sets forced to 0.
  /// </summary>
  [DllImport("mtc")] public static extern int Mtc_VcQuery(uint zCookie, string pcInfo);
  [DllImport("mtc")] public static extern string MtcVcVersionKey_get();
  [DllImport("mtc")] public static extern string MtcVcUrlKey_get();
  [DllImport("mtc")] public static extern string MtcVcDescriptionKey_get();
  [DllImport("mtc")] public static extern string MtcVcForcedKey_get();
  [DllImport("mtc")] public static extern string MtcVcQueryOkNotification_get();
  [DllImport("mtc")] public static extern string MtcVcQueryDidFailNotification_get();
  [DllImport("mtc")] public static extern string MtcParmVcQueryName_get();
  [DllImport("mtc")] public static extern string MtcParmVcQueryOs_get();
  [DllImport("mtc")] public static extern string MtcParmVcQueryVersion_get();
  [DllImport("mtc")] public static extern string MtcParmVcQueryLanguage_get();
}

}
