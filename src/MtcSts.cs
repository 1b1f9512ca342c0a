namespace Zenvato.Mtc {
	/*
	 * This class provides some simple functions for statistics.
	 */
	public class MtcSts {
		/*
		 @method 提交统计结果到服务器 
		 
		 @result 0-成功 其他失败
		 */
		public static int Mtc_StsCommit(SWIGTYPE_p_ZCOOKIE zCookie, uint iCallId) {
			int ret = MtcStsPINVOKE.Mtc_StsCommit(SWIGTYPE_p_ZCOOKIE.getCPtr(zCookie), iCallId);
			// A managed exception raised during the native call is held rather than thrown across
			// the native boundary. Rethrowing it here surfaces it before the return code is used.
			if (MtcStsPINVOKE.SWIGPendingException.Pending) throw MtcStsPINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Read once from the native library when this class is first initialized, so the library
		/// must be loadable by then.
		/// </summary>
		public readonly static string MtcStsCommitOkNotification = MtcStsPINVOKE.MtcStsCommitOkNotification_get();

		public readonly static string MtcStsCommitDidFailNotification = MtcStsPINVOKE.MtcStsCommitDidFailNotification_get();

		/*
		 @method 设置流量链路选择
		 
		 @param bEnable 1-蜂窝网启用统计 0-不启用
		 
		 @result 0-成功 其他失败
		 */
		public static int Mtc_StsSetDataLink(int bEnable) {
			// Pass 1 to count cellular traffic, 0 to leave it uncounted.
			int ret = MtcStsPINVOKE.Mtc_StsSetDataLink(bEnable);
			return ret;
		}

		/*
		 @method 得到流量统计
		 @param iSent 发送BYTE
		 @param iRecv 接收BYTE
		 @result 0-成功 其他失败
		 */
		public static int Mtc_StsGetTotalTraffic(ref uint piSent, ref uint piRecv, ref uint piMediaSent, ref uint piMediaRecv) {
			// The native call writes the four counters through the references. Read them only when
			// the result is 0.
			int ret = MtcStsPINVOKE.Mtc_StsGetTotalTraffic(ref piSent, ref piRecv, ref piMediaSent, ref piMediaRecv);
			return ret;
		}

		/*
		 @method 得到流量统计
		 @param iSent 发送BYTE
		 @param iRecv 接收BYTE
		 @result 0-成功 其他失败
		 */
		public static int Mtc_StsGetDataTraffic(ref uint piSent, ref uint piRecv, ref uint piMediaSent, ref uint piMediaRecv) {
			int ret = MtcStsPINVOKE.Mtc_StsGetDataTraffic(ref piSent, ref piRecv, ref piMediaSent, ref piMediaRecv);
			return ret;
		}

		/*
		 @method 重置流量统计
		 
		 @result 0-成功 其他失败
		 */
		public static int Mtc_StsResetTraffic() {
			int ret = MtcStsPINVOKE.Mtc_StsResetTraffic();
			return ret;
		}

		/*
		 @method 得到通话时长统计
		 @param 音频时长
		 @param 视频时长
		 @result 0-成功 其他失败
		 */
		public static int Mtc_StsGetCallTimeLength(ref uint piVoice, ref uint piVideo) {
			int ret = MtcStsPINVOKE.Mtc_StsGetCallTimeLength(ref piVoice, ref piVideo);
			return ret;
		}

		/*
		 @method 重置通话时长
		 
		 @result 0-成功 其他失败
		 */
		public static int Mtc_StsResetCall() {
			int ret = MtcStsPINVOKE.Mtc_StsResetCall();
			return ret;
		}

	}

} //namespace
