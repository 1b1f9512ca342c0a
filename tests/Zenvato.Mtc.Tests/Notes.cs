using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenvato.Mtc.Tests {

/// <summary>
/// Records what the engine posts to the notify callback, registered through MtcCliCb as a user would.
/// </summary>
class Notes {
  static DgMtcCliNotify callback; // kept referenced while registered
  public readonly List<(string Name, uint Cookie, string Info)> All = new List<(string, uint, string)>();

  public Notes() {
    callback = (name, cookie, info) => All.Add((name, cookie, info));
    MtcCliCb.Mtc_CliCbSetNotify(callback);
  }

  public List<string> Names(uint cookie) {
    return All.Where(n => n.Cookie == cookie).Select(n => n.Name).ToList();
  }

  /// <summary>The info of the one notification with this name and cookie.</summary>
  public JsonElement Info(string name, uint cookie) {
    return JsonDocument.Parse(Assert.Single(All, n => n.Name == name && n.Cookie == cookie).Info).RootElement;
  }
}

}
