/*
 * Native statistics calls, together with the way the library reports a null argument back into
 * managed code. The nested helper's static constructor hands the library a delegate. When that
 * delegate is called, it stores an ArgumentNullException in the thread-static slot of
 * SWIGPendingException, to be retrieved and thrown once the native call returns. The engine tests
 * see this as Mtc_StsCommit(null, 1) throwing with ParamName "zCookie".
 */
namespace Zenvato.Mtc {
using System.Runtime.InteropServices;

class MtcStsPINVOKE {
  protected class SWIGExceptionHelper {
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The static field keeps the delegate referenced while the library holds it, so the collector
    /// does not reclaim it.
    /// </summary>
    static ExceptionArgumentDelegate argumentNullDelegate = SetPendingArgumentNullException;

    [DllImport("mtc")] public static extern void SWIGRegisterExceptionArgumentCallbacks_MtcSts(ExceptionArgumentDelegate argumentNullDelegate);

    static void SetPendingArgumentNullException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }

    static SWIGExceptionHelper() {
      SWIGRegisterExceptionArgumentCallbacks_MtcSts(argumentNullDelegate);
    }
  }

  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  // An explicit static constructor makes the helper above register before any call.
  static MtcStsPINVOKE() {
  }

  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an error from a call on one thread is never raised on
    /// another thread.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException;

    public static bool Pending {
      get { return pendingException != null; }
    }

    public static void Set(global::System.Exception e) {
      pendingException = e;
    }

    /// <summary>
    /// Clears the slot as it reads it, so one exception is raised once; it returns null when
    /// nothing is pending.
    /// </summary>
    public static global::System.Exception Retrieve() {
      global::System.Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  [DllImport("mtc")] public static extern int Mtc_StsCommit(HandleRef zCookie, uint iCallId);
  [DllImport("mtc")] public static extern int Mtc_StsSetDataLink(int bEnable);
  [DllImport("mtc")] public static extern int Mtc_StsGetTotalTraffic(ref uint piSent, ref uint piRecv, ref uint piMediaSent, ref uint piMediaRecv);
  [DllImport("mtc")] public static extern int Mtc_StsGetDataTraffic(ref uint piSent, ref uint piRecv, ref uint piMediaSent, ref uint piMediaRecv);
  [DllImport("mtc")] public static extern int Mtc_StsResetTraffic();
  [DllImport("mtc")] public static extern int Mtc_StsGetCallTimeLength(ref uint piVoice, ref uint piVideo);
  [DllImport("mtc")] public static extern int Mtc_StsResetCall();
  [DllImport("mtc")] public static extern string MtcStsCommitOkNotification_get();
  [DllImport("mtc")] public static extern string MtcStsCommitDidFailNotification_get();
}

}
