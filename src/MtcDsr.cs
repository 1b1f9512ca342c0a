namespace Zenvato.Mtc {
///<summary>
/// Notification Center
///</summary>
public class MtcDsr {

  ///<summary>
  /// start a query
  ///<param name="zCookie">  Cookie </param>
  ///</summary>
  public static int Mtc_DsrQuery(uint zCookie)
  {
    // Each wrapper in this class forwards its arguments to the native function of the same name
    // and returns its result unchanged. Nothing is validated or translated on the managed side.
    // The outcome of the query is named by MtcDsrQueryOkNotification and
    // MtcDsrQueryDidFailNotification, declared below.
    int ret = MtcDsrPINVOKE.Mtc_DsrQuery(zCookie) ;
    return ret ;
  }

  ///<summary>
  /// remove a file
  ///<param name="zCookie">  Cookie </param>
  ///<param name="pcDocId">  doc id </param>
  ///</summary>
  public static int Mtc_DsrRemove(uint zCookie, string pcDocId)
  {
    // The document id goes through as given. The matching notifications are
    // MtcDsrRemoveOkNotification and MtcDsrRemoveDidFailNotification. A failure notification may
    // carry MtcDsrReasonKey, whose values come from EN_MTC_DSR_REASON_TYPE and start after the
    // base of 3000.
    int ret = MtcDsrPINVOKE.Mtc_DsrRemove(zCookie, pcDocId) ;
    return ret ;
  }

  ///<summary>
  /// upload a document.
  ///<param name="zCookie">  Cookie </param>
  ///<param name="pcFilePath">  The document path. </param>
  ///<param name="pcInfo">  The document user data. </param>
  ///</summary>
  public static int Mtc_DsrUpload(uint zCookie, string pcFilePath, string pcInfo)
  {
    // The matching notifications are MtcDsrUploadOkNotification and
    // MtcDsrUploadDidFailNotification. The conversion pair MtcDsrConvertOkNotification and
    // MtcDsrConvertDidFailNotification is also declared in this class.
    int ret = MtcDsrPINVOKE.Mtc_DsrUpload(zCookie, pcFilePath, pcInfo) ;
    return ret ;
  }

  ///<summary>
  /// upload a document's images
  ///<param name="zCookie">  Cookie </param>
  ///<param name="pcDocId">  The Document ID. </param>
  ///<param name="pcDirPath">  The images dir. </param>
  ///<param name="iPageCount">  page count </param>
  ///<param name="pcInfo">  The document user data. </param>
  ///</summary>
  public static int Mtc_DsrUploadImages(uint zCookie, string pcDocId, string pcDirPath, int iPageCount, string pcInfo)
  {
    // The directory path, page count and user data go to the native side unchanged. No check here
    // ties iPageCount to the number of files in pcDirPath or rejects a negative count.
    int ret = MtcDsrPINVOKE.Mtc_DsrUploadImages(zCookie, pcDocId, pcDirPath, iPageCount, pcInfo) ;
    return ret ;
  }

  ///<summary>
  /// modify doc info
  ///<param name="zCookie">  Cookie </param>
  ///<param name="pcDocId">  The Document ID. </param>
  ///<param name="pcInfo">  The document user data. </param>
  ///</summary>
  public static int Mtc_DsrModify(uint zCookie, string pcDocId, string pcInfo)
  {
    // Only the user data is passed for the change. The matching notifications are
    // MtcDsrModifyOkNotification and MtcDsrModifyDidFailNotification.
    int ret = MtcDsrPINVOKE.Mtc_DsrModify(zCookie, pcDocId, pcInfo) ;
    return ret ;
  }

  ///<summary>
  /// download a file
  ///<param name="zCookie">  Cookie </param>
  ///<param name="pcUri">  The uri </param>
  ///</summary>
  public static int Mtc_DsrLoad(uint zCookie, string pcUri)
  {
    // The target is given by uri, not by doc id. Mtc_DsrGetDocUri returns a uri for a doc id. Load
    // and Download notification pairs are both declared in this class.
    int ret = MtcDsrPINVOKE.Mtc_DsrLoad(zCookie, pcUri) ;
    return ret ;
  }

  ///<summary>
  /// get doc Id
  ///<param name="pcFilePath">  The document path. </param>
  ///</summary>
  public static string Mtc_DsrGetDocId(string pcFilePath)
  {
    // The id is looked up from a local file path, so it does not take a cookie.
    string ret = MtcDsrPINVOKE.Mtc_DsrGetDocId(pcFilePath) ;
    return ret ;
  }

  ///<summary>
  /// know whether a document exits
  ///<param name="pcDocId">  The document id. </param>
  ///</summary>
  public static int Mtc_DsrIsDocExist(string pcDocId)
  {
    // The result is an int, not a bool, and is passed through as the native code returns it.
    int ret = MtcDsrPINVOKE.Mtc_DsrIsDocExist(pcDocId) ;
    return ret ;
  }

  ///<summary>
  /// get doc state
  ///<param name="pcDocId">  The document id. </param>
  ///</summary>
  public static int Mtc_DsrGetDocState(string pcDocId)
  {
    // The int can be cast to EN_MTC_DSR_STATE_TYPE, whose values run from 0 (INVALID) to 5
    // (CACHED). Per that enum's comments a doc moves QUEUED, then CONVERTING, then READY, and is
    // downloaded before it reaches LOADED.
    int ret = MtcDsrPINVOKE.Mtc_DsrGetDocState(pcDocId) ;
    return ret ;
  }

  ///<summary>
  /// get doc uri
  ///<param name="pcDocId">  The document id. </param>
  ///</summary>
  public static string Mtc_DsrGetDocUri(string pcDocId)
  {
    // The returned string is the one a caller can pass to Mtc_DsrLoad.
    string ret = MtcDsrPINVOKE.Mtc_DsrGetDocUri(pcDocId) ;
    return ret ;
  }

  ///<summary>
  /// get doc name
  ///<param name="pcDocId">  The document id. </param>
  ///</summary>
  public static string Mtc_DsrGetDocName(string pcDocId)
  {
    string ret = MtcDsrPINVOKE.Mtc_DsrGetDocName(pcDocId) ;
    return ret ;
  }

  ///<summary>
  /// get doc memo
  ///<param name="pcDocId">  The document id. </param>
  ///</summary>
  public static string Mtc_DsrGetDocMemo(string pcDocId)
  {
    string ret = MtcDsrPINVOKE.Mtc_DsrGetDocMemo(pcDocId) ;
    return ret ;
  }

  ///<summary>
  /// get doc user data
  ///<param name="pcDocId">  The document id. </param>
  ///</summary>
  public static string Mtc_DsrGetDocUserData(string pcDocId)
  {
    string ret = MtcDsrPINVOKE.Mtc_DsrGetDocUserData(pcDocId) ;
    return ret ;
  }

  ///<summary>
  /// get doc page count
  ///<param name="pcDocId">  The document id. </param>
  ///</summary>
  public static uint Mtc_DsrGetDocPageCount(string pcDocId)
  {
    // The return type is unsigned, so no negative count can reach the caller.
    uint ret = MtcDsrPINVOKE.Mtc_DsrGetDocPageCount(pcDocId) ;
    return ret ;
  }

  ///<summary>
  /// know whether it's the doc owner
  ///<param name="pcDocId">  The document id. </param>
  ///</summary>
  public static int Mtc_DsrIsDocOwner(string pcDocId)
  {
    // Like Mtc_DsrIsDocExist, this returns the native int as it is.
    int ret = MtcDsrPINVOKE.Mtc_DsrIsDocOwner(pcDocId) ;
    return ret ;
  }

  ///<summary>
  /// get page path
  ///<param name="pcDocId">  The document id. </param>
  ///<param name="iPageId">  The page id. </param>
  ///</summary>
  public static string Mtc_DsrGetPage(string pcDocId, int iPageId)
  {
    // The page is picked by an int page id. Page ids and paths also appear under MtcDsrPageIdKey
    // and MtcDsrPageKey within MtcDsrPagesKey.
    string ret = MtcDsrPINVOKE.Mtc_DsrGetPage(pcDocId, iPageId) ;
    return ret ;
  }

  //////////////////////////////////////////////////////////////////
  // key
  //////////////////////////////////////////////////////////////////
  /// <summary> key for indicating the reason of a fail that has a reason </summary>
  /// <see cref="EN_MTC_DSR_REASON_TYPE" />
  public readonly static string  MtcDsrReasonKey = MtcDsrPINVOKE.MtcDsrReasonKey_get() ;
  /// <summary> key for indicating the info of a fail </summary>
  public readonly static string  MtcDsrFailInfoKey = MtcDsrPINVOKE.MtcDsrFailInfoKey_get() ;
  /// <summary> key for indicating the doc id </summary>
  public readonly static string  MtcDsrDocIdKey = MtcDsrPINVOKE.MtcDsrDocIdKey_get() ;
  /// <summary> key for indicating the state type of a doc </summary>
  /// <see cref="EN_MTC_DSR_STATE_TYPE" />
  public readonly static string  MtcDsrDocStateKey = MtcDsrPINVOKE.MtcDsrDocStateKey_get() ;
  /// <summary> key for indicating the name of a doc </summary>
  public readonly static string  MtcDsrDocNameKey = MtcDsrPINVOKE.MtcDsrDocNameKey_get() ;
  /// <summary> key for indicating the memo of a doc </summary>
  public readonly static string  MtcDsrDocMemoKey = MtcDsrPINVOKE.MtcDsrDocMemoKey_get() ;
  /// <summary> key for indicating the user data of a doc </summary>
  public readonly static string  MtcDsrDocUserDataKey = MtcDsrPINVOKE.MtcDsrDocUserDataKey_get() ;
  /// <summary> key for indicating the uri of a doc </summary>
  public readonly static string  MtcDsrDocUriKey = MtcDsrPINVOKE.MtcDsrDocUriKey_get() ;
  /// <summary> key for indicating whether current user is the doc owner </summary>
  public readonly static string  MtcDsrDocIsOwnerKey = MtcDsrPINVOKE.MtcDsrDocIsOwnerKey_get() ;
  /// <summary> key for indicating the page count of a doc </summary>
  public readonly static string  MtcDsrPageCountKey = MtcDsrPINVOKE.MtcDsrPageCountKey_get() ;
  /// <summary> key for indicating the array of the path of doc thumbs </summary>
  public readonly static string  MtcDsrThumbsKey = MtcDsrPINVOKE.MtcDsrThumbsKey_get() ;
  /// <summary> key for indicating the array of MtcDsrPageIdKey and MtcDsrPageKey </summary>
  public readonly static string  MtcDsrPagesKey = MtcDsrPINVOKE.MtcDsrPagesKey_get() ;
  /// <summary> key for indicating the id of a page </summary>
  public readonly static string  MtcDsrPageIdKey = MtcDsrPINVOKE.MtcDsrPageIdKey_get() ;
  /// <summary> key for indicating the path of a page </summary>
  public readonly static string  MtcDsrPageKey = MtcDsrPINVOKE.MtcDsrPageKey_get() ;
  //////////////////////////////////////////////////////////////////
  // notification
  //////////////////////////////////////////////////////////////////
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrQueryDidFailNotification" />
  public readonly static string  MtcDsrQueryOkNotification = MtcDsrPINVOKE.MtcDsrQueryOkNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrQueryOkNotification" />
  public readonly static string  MtcDsrQueryDidFailNotification = MtcDsrPINVOKE.MtcDsrQueryDidFailNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrRemoveDidFailNotification" />
  public readonly static string  MtcDsrRemoveOkNotification = MtcDsrPINVOKE.MtcDsrRemoveOkNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrRemoveOkNotification" />
  public readonly static string  MtcDsrRemoveDidFailNotification = MtcDsrPINVOKE.MtcDsrRemoveDidFailNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrUploadDidFailNotification" />
  public readonly static string  MtcDsrUploadOkNotification = MtcDsrPINVOKE.MtcDsrUploadOkNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrUploadOkNotification" />
  public readonly static string  MtcDsrUploadDidFailNotification = MtcDsrPINVOKE.MtcDsrUploadDidFailNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrUploadImagesDidFailNotification" />
  public readonly static string  MtcDsrUploadImagesOkNotification = MtcDsrPINVOKE.MtcDsrUploadImagesOkNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrUploadImagesOkNotification" />
  public readonly static string  MtcDsrUploadImagesDidFailNotification = MtcDsrPINVOKE.MtcDsrUploadImagesDidFailNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrConvertDidFailNotification" />
  public readonly static string  MtcDsrConvertOkNotification = MtcDsrPINVOKE.MtcDsrConvertOkNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrConvertOkNotification" />
  public readonly static string  MtcDsrConvertDidFailNotification = MtcDsrPINVOKE.MtcDsrConvertDidFailNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrDownloadDidFailNotification" />
  public readonly static string  MtcDsrDownloadOkNotification = MtcDsrPINVOKE.MtcDsrDownloadOkNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrDownloadOkNotification" />
  public readonly static string  MtcDsrDownloadDidFailNotification = MtcDsrPINVOKE.MtcDsrDownloadDidFailNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrModifyDidFailNotification" />
  public readonly static string  MtcDsrModifyOkNotification = MtcDsrPINVOKE.MtcDsrModifyOkNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrModifyOkNotification" />
  public readonly static string  MtcDsrModifyDidFailNotification = MtcDsrPINVOKE.MtcDsrModifyDidFailNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrLoadDidFailNotification" />
  public readonly static string  MtcDsrLoadOkNotification = MtcDsrPINVOKE.MtcDsrLoadOkNotification_get() ;
  /// <summary> Notification </summary>
  /// <see cref="MtcDsrLoadOkNotification" />
  public readonly static string  MtcDsrLoadDidFailNotification = MtcDsrPINVOKE.MtcDsrLoadDidFailNotification_get() ;
  /// <summary> Notification </summary>
  public readonly static string  MtcDsrPageLoadedNotification = MtcDsrPINVOKE.MtcDsrPageLoadedNotification_get() ;
}
}
