/*
 * Drives the native document calls end to end and reads each answer from the notify callback. One
 * test takes a single document through upload, page images, modify, query, load by uri and remove,
 * checking the notifications and the getters after each step. The other checks that missing paths,
 * directories and unknown ids fail with the expected notifications and reason.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;

namespace Zenvato.Mtc.Tests {

public class DocumentTests : IDisposable {
  /// <summary>
  /// xUnit makes a new instance for each test, so each test gets its own temporary folder, and
  /// Dispose deletes that folder recursively.
  /// </summary>
  readonly string dir = Directory.CreateTempSubdirectory("mtc-docs").FullName;

  public void Dispose() {
    Directory.Delete(dir, true);
  }

  [Fact]
  public void DocumentRoundTrip() {
    var notes = new Notes();
    string file = Path.Combine(dir, "report.pdf"), images = Directory.CreateDirectory(Path.Combine(dir, "pages")).FullName;
    File.WriteAllText(file, "pdf");
    // The images are written in the order p2, p1, p3, yet the checks below find p1 first and p2 at
    // page 2, so page order follows file name.
    foreach (string page in new[] { "p2.png", "p1.png", "p3.png" }) File.WriteAllText(Path.Combine(images, page), "png");

    MtcDsr.Mtc_DsrUpload(51, file, "first");
    // One upload posts exactly two notifications under its cookie, in this order.
    Assert.Equal(new[] { MtcDsr.MtcDsrUploadOkNotification, MtcDsr.MtcDsrConvertOkNotification }, notes.Names(51));
    string id = notes.Info(MtcDsr.MtcDsrUploadOkNotification, 51).GetProperty(MtcDsr.MtcDsrDocIdKey).GetString();
    Assert.Equal(id, MtcDsr.Mtc_DsrGetDocId(file));
    Assert.Equal(1, MtcDsr.Mtc_DsrIsDocExist(id));
    Assert.Equal(1, MtcDsr.Mtc_DsrIsDocOwner(id));
    Assert.Equal((int)EN_MTC_DSR_STATE_TYPE.EN_MTC_DSR_STATE_READY, MtcDsr.Mtc_DsrGetDocState(id));
    Assert.Equal("report.pdf", MtcDsr.Mtc_DsrGetDocName(id));
    // The memo starts empty, while the user data is the info string that was passed at upload.
    Assert.Equal("", MtcDsr.Mtc_DsrGetDocMemo(id));
    Assert.Equal("first", MtcDsr.Mtc_DsrGetDocUserData(id));

    MtcDsr.Mtc_DsrUploadImages(52, id, images, 2, "paged");
    Assert.Equal(2, notes.Info(MtcDsr.MtcDsrUploadImagesOkNotification, 52).GetProperty(MtcDsr.MtcDsrPageCountKey).GetInt32());
    Assert.Equal(2u, MtcDsr.Mtc_DsrGetDocPageCount(id));
    Assert.Equal(Path.Combine(images, "p2.png"), MtcDsr.Mtc_DsrGetPage(id, 2));
    Assert.Null(MtcDsr.Mtc_DsrGetPage(id, 3));

    MtcDsr.Mtc_DsrModify(53, id, "second");
    Assert.Equal("second", notes.Info(MtcDsr.MtcDsrModifyOkNotification, 53).GetProperty(MtcDsr.MtcDsrDocUserDataKey).GetString());
    MtcDsr.Mtc_DsrQuery(54);
    // Single also proves that the query lists this document exactly once, and that it lists the
    // user data set by the earlier modify.
    JsonElement kept = notes.Info(MtcDsr.MtcDsrQueryOkNotification, 54).EnumerateArray()
      .Single(d => d.GetProperty(MtcDsr.MtcDsrDocIdKey).GetString() == id);
    Assert.Equal("second", kept.GetProperty(MtcDsr.MtcDsrDocUserDataKey).GetString());

    MtcDsr.Mtc_DsrLoad(55, MtcDsr.Mtc_DsrGetDocUri(id));
    JsonElement pages = notes.Info(MtcDsr.MtcDsrLoadOkNotification, 55).GetProperty(MtcDsr.MtcDsrPagesKey);
    Assert.Equal(Path.Combine(images, "p1.png"), pages[0].GetProperty(MtcDsr.MtcDsrPageKey).GetString());
    Assert.Equal((int)EN_MTC_DSR_STATE_TYPE.EN_MTC_DSR_STATE_LOADED, MtcDsr.Mtc_DsrGetDocState(id));

    MtcDsr.Mtc_DsrRemove(56, id);
    Assert.Equal(new[] { MtcDsr.MtcDsrRemoveOkNotification }, notes.Names(56));
    Assert.Equal(0, MtcDsr.Mtc_DsrIsDocExist(id));
    // After removal, lookup by file path and the name getter both return null.
    Assert.Null(MtcDsr.Mtc_DsrGetDocId(file));
    Assert.Null(MtcDsr.Mtc_DsrGetDocName(id));
  }

  [Fact]
  public void UnreadablePathAndUnknownDocumentsFail() {
    var notes = new Notes();
    MtcDsr.Mtc_DsrUpload(61, Path.Combine(dir, "missing.pdf"), "");
    // A directory cannot be uploaded as a document, so this fails just as the missing file does.
    MtcDsr.Mtc_DsrUpload(62, dir, "");
    Assert.Contains("missing.pdf", notes.Info(MtcDsr.MtcDsrUploadDidFailNotification, 61).GetProperty(MtcDsr.MtcDsrFailInfoKey).GetString());
    Assert.Equal(new[] { MtcDsr.MtcDsrUploadDidFailNotification }, notes.Names(62));

    MtcDsr.Mtc_DsrModify(63, "nodoc", "");
    MtcDsr.Mtc_DsrLoad(64, "dsr:nodoc");
    MtcDsr.Mtc_DsrRemove(65, "nodoc");
    foreach (var (name, cookie) in new[] { (MtcDsr.MtcDsrModifyDidFailNotification, 63u),
        (MtcDsr.MtcDsrLoadDidFailNotification, 64u), (MtcDsr.MtcDsrRemoveDidFailNotification, 65u) })
      Assert.Equal((int)EN_MTC_DSR_REASON_TYPE.EN_MTC_DSR_REASON_INVALID_ID, notes.Info(name, cookie).GetProperty(MtcDsr.MtcDsrReasonKey).GetInt32());
    Assert.Equal((int)EN_MTC_DSR_STATE_TYPE.EN_MTC_DSR_STATE_INVALID, MtcDsr.Mtc_DsrGetDocState("nodoc"));
  }
}

}
