/*
 * Checks the engine's callbacks, version queries, traffic counters and commit through the public
 * wrappers. The callbacks are local delegates that live only for their test, so they are
 * unregistered with null once the request is done. Traffic tests count bytes from the query JSON
 * and from the info posted back to notify.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using Xunit;

namespace Zenvato.Mtc.Tests {

public class EngineTests {
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  delegate int Print(string line);

  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  delegate int PrintX(string level, string time, string thread, string line);

  /// <summary>
  /// Builds the query JSON; a null version leaves the version key out, and that makes the query
  /// fail.
  /// </summary>
  static string Query(string version) {
    var info = new Dictionary<string, string> { [MtcVc.MtcParmVcQueryName] = "tests", [MtcVc.MtcParmVcQueryOs] = "linux",
      [MtcVc.MtcParmVcQueryLanguage] = "en" };
    if (version != null) info[MtcVc.MtcParmVcQueryVersion] = version;
    return JsonSerializer.Serialize(info);
  }

  [Fact]
  public void RequestReachesNotifyPrintAndEventCallbacks() {
    var notes = new Notes();
    var lines = new List<string>();
    var events = new List<IntPtr>();
    Print print = line => { lines.Add(line); return 0; };
    // Records the level, the length of the time string and the line, so the check does not depend
    // on the clock.
    PrintX printX = (level, time, thread, line) => { lines.Add($"{level} {time.Length} {line}"); return 0; };
    DgMtcProcEvnt onEvent = id => { events.Add(id); return 0; };
    MtcCliCb.Mtc_CliCbSetPrint(new SWIGTYPE_p_f_p_char__int(Marshal.GetFunctionPointerForDelegate(print), false));
    MtcCliCb.Mtc_CliCbSetPrintX(new SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int(Marshal.GetFunctionPointerForDelegate(printX), false));
    Assert.Equal(0, MtcCliCb.Mtc_CliCbSetEvent(onEvent));

    Assert.Equal(0, MtcVc.Mtc_VcQuery(41, Query("1.0")));
    // Unregisters at once, because these delegates go out of scope when the test ends.
    MtcCliCb.Mtc_CliCbSetPrint(null);
    MtcCliCb.Mtc_CliCbSetPrintX(null);
    MtcCliCb.Mtc_CliCbSetEvent(null);

    Assert.Equal(new[] { MtcVc.MtcVcQueryOkNotification }, notes.Names(41));
    Assert.Equal(2, lines.Count);
    Assert.StartsWith("Mtc_VcQuery(41, ", lines[0]);
    // One request gives one print line and one print-x line with the same text, at level INFO with
    // an 8-character time string.
    Assert.Equal("INFO 8 " + lines[0], lines[1]);
    Assert.NotEqual(IntPtr.Zero, Assert.Single(events));
  }

  [Fact]
  public void VersionQueryAnswersWithTheQueriedVersionAndFailsWithoutOne() {
    var notes = new Notes();
    MtcVc.Mtc_VcQuery(42, Query("2.3.1"));
    MtcVc.Mtc_VcQuery(43, Query(null));

    JsonElement ok = notes.Info(MtcVc.MtcVcQueryOkNotification, 42);
    Assert.Equal("2.3.1", ok.GetProperty(MtcVc.MtcVcVersionKey).GetString());
    Assert.Equal(0, ok.GetProperty(MtcVc.MtcVcForcedKey).GetInt32());
    Assert.Equal(new[] { MtcVc.MtcVcQueryDidFailNotification }, notes.Names(43));
  }

  /// <summary>
  /// Returns the total sent and received counts and the data sent and received counts. The media
  /// counts are read and then dropped.
  /// </summary>
  static uint[] Traffic() {
    uint sent = 0, recv = 0, mediaSent = 0, mediaRecv = 0, dataSent = 0, dataRecv = 0;
    Assert.Equal(0, MtcSts.Mtc_StsGetTotalTraffic(ref sent, ref recv, ref mediaSent, ref mediaRecv));
    MtcSts.Mtc_StsGetDataTraffic(ref dataSent, ref dataRecv, ref mediaSent, ref mediaRecv);
    return new[] { sent, recv, dataSent, dataRecv };
  }

  [Fact]
  public void TrafficCountsRequestsAndDataOnlyWithTheDataLinkOn() {
    var notes = new Notes();
    string query = Query("1.0");
    MtcSts.Mtc_StsSetDataLink(0);
    // The data link is turned off and the counters reset first, so every count starts from zero.
    MtcSts.Mtc_StsResetTraffic();
    MtcVc.Mtc_VcQuery(44, query);
    // The query size is 2 * 0 + its UTF-8 byte count; received is the byte count of the info that
    // was last posted. With the link off the data counters stay 0. After one more query with the
    // link on, the totals are doubled and the data counters hold one query's worth.
    uint size = (uint)Encoding.UTF8.GetByteCount(query), received = (uint)Encoding.UTF8.GetByteCount(notes.All.Last().Info);
    Assert.Equal(new[] { size, received, 0u, 0u }, Traffic());

    MtcSts.Mtc_StsSetDataLink(1);
    MtcVc.Mtc_VcQuery(45, query);
    // Turned off again so the data link state does not carry into other tests.
    MtcSts.Mtc_StsSetDataLink(0);
    Assert.Equal(new[] { 2 * size, 2 * received, size, received }, Traffic());

    MtcSts.Mtc_StsResetTraffic();
    Assert.Equal(new uint[4], Traffic());
  }

  [Fact]
  public void CommitPostsOkWithTheCookieAndRejectsANullCookie() {
    var notes = new Notes();
    // The cookie goes in by pointer, so 46 is written into native memory, which finally frees even
    // if the commit check throws. The ok notification carries the value 46.
    IntPtr cookie = Marshal.AllocHGlobal(sizeof(uint));
    try {
      Marshal.WriteInt32(cookie, 46);
      Assert.Equal(0, MtcSts.Mtc_StsCommit(new SWIGTYPE_p_ZCOOKIE(cookie, false), 1));
    } finally {
      Marshal.FreeHGlobal(cookie);
    }
    Assert.Equal(new[] { MtcSts.MtcStsCommitOkNotification }, notes.Names(46));

    var e = Assert.Throws<ArgumentNullException>(() => MtcSts.Mtc_StsCommit(null, 1));
    Assert.Equal("zCookie", e.ParamName);
  }
}

}
