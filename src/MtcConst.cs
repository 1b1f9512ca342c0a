namespace Zenvato.Mtc {
///<summary>
/// The state type in dsr.
///</summary>
public enum EN_MTC_DSR_STATE_TYPE {
  /// <summary>  The state is invalid </summary>
  EN_MTC_DSR_STATE_INVALID = 0,
  /// <summary>  Queued. And if not started, the doc stops at this state. </summary>
  EN_MTC_DSR_STATE_QUEUED = 1,
  /// <summary>  Converting the document. After start converting, the document will be QUEUED to CONVERTING first and then CONVERTING to READY. </summary>
  EN_MTC_DSR_STATE_CONVERTING = 2,
  /// <summary>  The convertion state is READY. It can be downloaded to play </summary>
  EN_MTC_DSR_STATE_READY = 3,
  /// <summary>  The doc has been downloaded to the local disk. The download states have three state. And the final state is LOADED. </summary>
  EN_MTC_DSR_STATE_LOADED = 4,
  /// <summary>  The doc has been cached to the local disk. </summary>
  EN_MTC_DSR_STATE_CACHED = 5
}

///<summary>
/// The reason type in dsr.
///</summary>
public enum EN_MTC_DSR_REASON_TYPE {
  /// <summary>  Base </summary>
  EN_MTC_DSR_REASON_BASE = 3000,
  /// <summary>  The doc id is invalid. </summary>
  EN_MTC_DSR_REASON_INVALID_ID,
  /// <summary>  The doc is too large. </summary>
  EN_MTC_DSR_REASON_TOO_LARGE_DOCUMENT,
  /// <summary>  The dsr server has a problem. </summary>
  EN_MTC_DSR_REASON_SERVER
}
}
