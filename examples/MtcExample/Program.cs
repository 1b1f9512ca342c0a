using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.Json;
using Zenvato.Mtc;

// Usage: MtcExample <version> <file> <group name>
// Queries a version, uploads a file and creates a group with one member, printing each notification,
// the engine's log lines and the traffic counted.
class Program {
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  delegate int Print(string line);

  // Kept in static fields while registered, so the garbage collector leaves them alone.
  static string groupId;
  static readonly DgMtcCliNotify notify = (name, cookie, info) => {
    Console.WriteLine($"{name} [{cookie}] {info}");
    if (name == MtcGroup.MtcGroupCreateOkNotification)
      groupId = JsonDocument.Parse(info).RootElement.GetProperty(MtcGroup.MtcGroupRidKey).GetString();
  };
  static readonly Print print = line => { Console.WriteLine("  log: " + line); return 0; };

  static int Main(string[] args) {
    if (args.Length < 3) {
      Console.Error.WriteLine("usage: MtcExample <version> <file> <group name>");
      return 2;
    }
    MtcCliCb.Mtc_CliCbSetNotify(notify);
    MtcCliCb.Mtc_CliCbSetPrint(new SWIGTYPE_p_f_p_char__int(Marshal.GetFunctionPointerForDelegate(print), false));

    MtcVc.Mtc_VcQuery(1, JsonSerializer.Serialize(new Dictionary<string, string> {
      [MtcVc.MtcParmVcQueryName] = "MtcExample", [MtcVc.MtcParmVcQueryVersion] = args[0] }));
    MtcSts.Mtc_StsSetDataLink(1);
    MtcDsr.Mtc_DsrUpload(2, args[1], "{}");
    MtcGroup.Mtc_GroupCreate(3, 0, args[2], "{}", "[]");
    MtcGroup.Mtc_GroupAddRelation(4, groupId, 1, "ann@example.org", "Ann", "friend");

    uint sent = 0, recv = 0, mediaSent = 0, mediaRecv = 0;
    MtcSts.Mtc_StsGetTotalTraffic(ref sent, ref recv, ref mediaSent, ref mediaRecv);
    Console.WriteLine($"total traffic: sent {sent} bytes, received {recv} bytes");
    MtcSts.Mtc_StsGetDataTraffic(ref sent, ref recv, ref mediaSent, ref mediaRecv);
    Console.WriteLine($"data traffic: sent {sent} bytes, received {recv} bytes");
    return 0;
  }
}
