/*
 * Native document calls into the mtc library, in three groups. Requests take a cookie and answer
 * later through the notify callback, and there are synchronous getters keyed by document id. The
 * remaining getters return the JSON key and notification-name strings used in those answers.
 */
namespace Zenvato.Mtc {
using System.Runtime.InteropServices;

class MtcDsrPINVOKE {
  [DllImport("mtc")] public static extern int Mtc_DsrQuery(uint zCookie);
  [DllImport("mtc")] public static extern int Mtc_DsrRemove(uint zCookie, string pcDocId);
  /// <summary>
  /// On success this posts upload-ok and then convert-ok under the cookie, and pcInfo becomes the
  /// document's user data. A missing file or a directory path posts upload-failed instead, and its
  /// fail-info text names the path.
  /// </summary>
  [DllImport("mtc")] public static extern int Mtc_DsrUpload(uint zCookie, string pcFilePath, string pcInfo);
  /// <summary>
  /// In the document tests a folder of p2, p1 and p3 with iPageCount 2 gives two pages: p1 comes
  /// first, p2 is page 2, and p3 is not taken.
  /// </summary>
  [DllImport("mtc")] public static extern int Mtc_DsrUploadImages(uint zCookie, string pcDocId, string pcDirPath, int iPageCount, string pcInfo);
  [DllImport("mtc")] public static extern int Mtc_DsrModify(uint zCookie, string pcDocId, string pcInfo);
  /// <summary>
  /// pcUri is the value from Mtc_DsrGetDocUri. Loading an unknown uri fails with the invalid-id
  /// reason, and loading a known one moves the state to loaded.
  /// </summary>
  [DllImport("mtc")] public static extern int Mtc_DsrLoad(uint zCookie, string pcUri);
  /// <summary>
  /// Returns null after the document has been removed.
  /// </summary>
  [DllImport("mtc")] public static extern string Mtc_DsrGetDocId(string pcFilePath);
  [DllImport("mtc")] public static extern int Mtc_DsrIsDocExist(string pcDocId);
  /// <summary>
  /// Returns a value of EN_MTC_DSR_STATE_TYPE, which is the invalid state for an id that is not
  /// kept.
  /// </summary>
  [DllImport("mtc")] public static extern int Mtc_DsrGetDocState(string pcDocId);
  [DllImport("mtc")] public static extern string Mtc_DsrGetDocUri(string pcDocId);
  [DllImport("mtc")] public static extern string Mtc_DsrGetDocName(string pcDocId);
  [DllImport("mtc")] public static extern string Mtc_DsrGetDocMemo(string pcDocId);
  [DllImport("mtc")] public static extern string Mtc_DsrGetDocUserData(string pcDocId);
  [DllImport("mtc")] public static extern uint Mtc_DsrGetDocPageCount(string pcDocId);
  [DllImport("mtc")] public static extern int Mtc_DsrIsDocOwner(string pcDocId);
  /// <summary>
  /// Returns the page's image path, or null for a page id past the page count; with two pages, page
  /// 3 gives null.
  /// </summary>
  [DllImport("mtc")] public static extern string Mtc_DsrGetPage(string pcDocId, int iPageId);
  /// <summary>
  /// Each _get function from here on returns a fixed key or notification name to match against
  /// notify info.
  /// </summary>
  [DllImport("mtc")] public static extern string MtcDsrReasonKey_get();
  [DllImport("mtc")] public static extern string MtcDsrFailInfoKey_get();
  [DllImport("mtc")] public static extern string MtcDsrDocIdKey_get();
  [DllImport("mtc")] public static extern string MtcDsrDocStateKey_get();
  [DllImport("mtc")] public static extern string MtcDsrDocNameKey_get();
  [DllImport("mtc")] public static extern string MtcDsrDocMemoKey_get();
  [DllImport("mtc")] public static extern string MtcDsrDocUserDataKey_get();
  [DllImport("mtc")] public static extern string MtcDsrDocUriKey_get();
  [DllImport("mtc")] public static extern string MtcDsrDocIsOwnerKey_get();
  [DllImport("mtc")] public static extern string MtcDsrPageCountKey_get();
  [DllImport("mtc")] public static extern string MtcDsrThumbsKey_get();
  [DllImport("mtc")] public static extern string MtcDsrPagesKey_get();
  [DllImport("mtc")] public static extern string MtcDsrPageIdKey_get();
  [DllImport("mtc")] public static extern string MtcDsrPageKey_get();
  [DllImport("mtc")] public static extern string MtcDsrQueryOkNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrQueryDidFailNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrRemoveOkNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrRemoveDidFailNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrUploadOkNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrUploadDidFailNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrUploadImagesOkNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrUploadImagesDidFailNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrConvertOkNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrConvertDidFailNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrDownloadOkNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrDownloadDidFailNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrModifyOkNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrModifyDidFailNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrLoadOkNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrLoadDidFailNotification_get();
  [DllImport("mtc")] public static extern string MtcDsrPageLoadedNotification_get();
}

}
