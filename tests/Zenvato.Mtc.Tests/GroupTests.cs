/*
 * Runs group requests through the notify callback and checks each answer's JSON info. The helpers
 * create a group named team of type 2, refresh it, and map its members by user uri. Each test
 * instance makes its own Notes, which re-registers the callback, and the assembly-wide serial run
 * keeps notifications from mixing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Xunit;

namespace Zenvato.Mtc.Tests {

public class GroupTests {
  readonly Notes notes = new Notes();

  /// <summary>
  /// Builds one relation object with the four keys, in the shape used by create lists and by the
  /// add and update lists of set-relations.
  /// </summary>
  static Dictionary<string, object> Relation(string uri, int type, string name, string tag) {
    return new Dictionary<string, object> { [MtcGroup.MtcGroupUserUriKey] = uri, [MtcGroup.MtcGroupRelationTypeKey] = type,
      [MtcGroup.MtcGroupDisplayNameKey] = name, [MtcGroup.MtcGroupTagKey] = tag };
  }

  /// <summary>
  /// Returns the group id from create-ok; Info fails the test if create did not post exactly one
  /// such notification.
  /// </summary>
  string Create(uint cookie, string relations) {
    MtcGroup.Mtc_GroupCreate(cookie, 2, "team", "{\"topic\":\"a\"}", relations);
    return notes.Info(MtcGroup.MtcGroupCreateOkNotification, cookie).GetProperty(MtcGroup.MtcGroupRidKey).GetString();
  }

  /// <summary>
  /// An updateTime of 0 asks for a full list. Passing the update time of an earlier refresh gives a
  /// partial update that holds only the changes, so it is empty when nothing changed.
  /// </summary>
  JsonElement Refresh(uint cookie, string id, long updateTime) {
    MtcGroup.Mtc_GroupRefresh(cookie, id, updateTime);
    return notes.Info(MtcGroup.MtcGroupRefreshOkNotification, cookie);
  }

  /// <summary>
  /// ToDictionary throws on a repeated uri, so this also checks that each member appears once.
  /// </summary>
  Dictionary<string, JsonElement> Members(uint cookie, string id) {
    return Refresh(cookie, id, 0).GetProperty(MtcGroup.MtcGroupRelationListKey).EnumerateArray()
      .ToDictionary(m => m.GetProperty(MtcGroup.MtcGroupUserUriKey).GetString());
  }

  [Fact]
  public void GroupLife() {
    string id = Create(71, JsonSerializer.Serialize(new[] { Relation("ann", 1, "Ann", "t") }));
    Assert.Equal(1, MtcGroup.Mtc_GroupIsValidGroupId(id));
    MtcGroup.Mtc_GroupGetProperties(72, id);
    JsonElement props = notes.Info(MtcGroup.MtcGroupGetPropertiesOkNotification, 72);
    Assert.Equal("team", props.GetProperty(MtcGroup.MtcGroupPropNameKey).GetString());
    Assert.Equal(2, props.GetProperty(MtcGroup.MtcGroupPropTypeKey).GetInt32());
    // The properties string is replaced as a whole and comes back from get-properties as a plain
    // string.
    MtcGroup.Mtc_GroupSetProperties(73, id, "{\"topic\":\"b\"}");
    MtcGroup.Mtc_GroupGetProperties(74, id);
    Assert.Equal("{\"topic\":\"b\"}", notes.Info(MtcGroup.MtcGroupGetPropertiesOkNotification, 74).GetProperty(MtcGroup.MtcGroupPropertiesKey).GetString());

    JsonElement full = Refresh(75, id, 0);
    Assert.False(full.GetProperty(MtcGroup.MtcGroupIsPartialUpdateKey).GetBoolean());
    Assert.Equal("Ann", full.GetProperty(MtcGroup.MtcGroupRelationListKey)[0].GetProperty(MtcGroup.MtcGroupDisplayNameKey).GetString());
    // Nothing changed since the full refresh, so the partial refresh reports an empty relation
    // list.
    JsonElement partial = Refresh(76, id, full.GetProperty(MtcGroup.MtcGroupUpdateTimeKey).GetInt64());
    Assert.True(partial.GetProperty(MtcGroup.MtcGroupIsPartialUpdateKey).GetBoolean());
    Assert.Equal(0, partial.GetProperty(MtcGroup.MtcGroupRelationListKey).GetArrayLength());

    MtcGroup.Mtc_GroupRemove(77, id);
    // Once the group is removed, its id is no longer kept, so get-properties fails.
    MtcGroup.Mtc_GroupGetProperties(78, id);
    Assert.Equal(new[] { MtcGroup.MtcGroupRemoveOkNotification }, notes.Names(77));
    Assert.Equal(new[] { MtcGroup.MtcGroupGetPropertiesDidFailNotification }, notes.Names(78));
  }

  [Fact]
  public void MembersChangeAsRequested() {
    // The caller's own uid is read here because accepting an application adds the caller as a
    // member.
    string id = Create(81, "[]"), me = MtcGroup.Mtc_GroupGetUid();
    MtcGroup.Mtc_GroupAddRelation(82, id, 1, "ann", "Ann", "t");
    MtcGroup.Mtc_GroupAddRelation(83, id, 1, "bob", "Bob", "t");
    MtcGroup.Mtc_GroupUpdateRelation(84, id, 3, "ann", "Annie", "u");
    // One request applies all three lists: cid is added, bob is renamed Robert with type 2, and
    // ann is removed. The earlier rename of ann to Annie is therefore not visible afterwards.
    MtcGroup.Mtc_GroupSetRelations(85, id, JsonSerializer.Serialize(new Dictionary<string, object> {
      [MtcGroup.MtcGroupListToAddKey] = new[] { Relation("cid", 1, "Cid", "") },
      [MtcGroup.MtcGroupListToUpdateKey] = new[] { Relation("bob", 2, "Robert", "") },
      [MtcGroup.MtcGroupListToRemoveKey] = new[] { "ann" } }));
    var members = Members(86, id);
    Assert.Equal(new[] { "bob", "cid" }, members.Keys.OrderBy(k => k));
    Assert.Equal("Robert", members["bob"].GetProperty(MtcGroup.MtcGroupDisplayNameKey).GetString());

    MtcGroup.Mtc_GroupSetRelationStatus(87, id, "bob", "mood", "fine");
    MtcGroup.Mtc_GroupGetRelationStatus(88, id, "{}");
    // The status entry names bob by uid and carries the status value under the key given to
    // set-relation-status.
    JsonElement status = notes.Info(MtcGroup.MtcGroupGetRelationStatusOkNotification, 88).GetProperty(MtcGroup.MtcGroupStatusListKey)[0];
    Assert.Equal("bob", status.GetProperty(MtcGroup.MtcGroupUserUidKey).GetString());
    Assert.Equal("fine", status.GetProperty("mood").GetString());

    // Applying returns an apply id, and accepting it makes the caller a member named Me. Dan's
    // invitation is refused, so dan never joins.
    MtcGroup.Mtc_GroupApplyRelation(89, id, 1, "let me in");
    long applied = notes.Info(MtcGroup.MtcGroupApplyRelationOkNotification, 89).GetProperty(MtcGroup.MtcGroupApplyIdKey).GetInt64();
    MtcGroup.Mtc_GroupAcceptRelation(90, applied, "Me", "self");
    MtcGroup.Mtc_GroupInviteRelation(91, id, "dan", 1, "join us");
    long invited = notes.Info(MtcGroup.MtcGroupInviteRelationOkNotification, 91).GetProperty(MtcGroup.MtcGroupApplyIdKey).GetInt64();
    MtcGroup.Mtc_GroupRefuseRelation(92, invited, "no");
    // Changes the caller's own entry, so the later member list shows Myself instead of Me.
    MtcGroup.Mtc_GroupUpdateIndividualRelation(93, id, "Myself", "self", "{}");
    Assert.Equal(new[] { MtcGroup.MtcGroupRefuseRelationOkNotification }, notes.Names(92));

    members = Members(94, id);
    // The ordinal comparer keeps the sort independent of the current culture.
    Assert.Equal(new[] { "bob", "cid", me }, members.Keys.OrderBy(k => k, System.StringComparer.Ordinal));
    Assert.Equal("Myself", members[me].GetProperty(MtcGroup.MtcGroupDisplayNameKey).GetString());
  }

  [Fact]
  public void RequestsOnWhatIsNotKeptFail() {
    string id = Create(101, JsonSerializer.Serialize(new[] { Relation("ann", 1, "Ann", "t") }));
    // "999999" is a well-formed id that is not kept, so the fail info echoes the rid and carries a
    // reason code.
    MtcGroup.Mtc_GroupSetProperties(102, "999999", "{}");
    JsonElement unknown = notes.Info(MtcGroup.MtcGroupSetPropertiesDidFailNotification, 102);
    Assert.Equal("999999", unknown.GetProperty(MtcGroup.MtcGroupRidKey).GetString());
    Assert.True(unknown.TryGetProperty(MtcGroup.MtcGroupReasonCodeKey, out _));

    // Each of these fails because of the members it meets. Ann is already a member, zed never
    // joins, and the caller has no entry of its own.
    MtcGroup.Mtc_GroupAddRelation(103, id, 1, "ann", "Ann", "t");
    MtcGroup.Mtc_GroupUpdateRelation(104, id, 1, "zed", "Zed", "t");
    MtcGroup.Mtc_GroupRemoveRelation(105, id, "zed");
    MtcGroup.Mtc_GroupUpdateIndividualRelation(106, id, "Me", "t", "{}");
    MtcGroup.Mtc_GroupInviteRelation(107, id, "zed", 1, "");
    long msg = notes.Info(MtcGroup.MtcGroupInviteRelationOkNotification, 107).GetProperty(MtcGroup.MtcGroupApplyIdKey).GetInt64();
    MtcGroup.Mtc_GroupRefuseRelation(108, msg, "no");
    // The invitation was refused just before, so accepting it fails.
    MtcGroup.Mtc_GroupAcceptRelation(109, msg, "Zed", "t");
    Assert.Equal(new[] { MtcGroup.MtcGroupAddRelationDidFailNotification }, notes.Names(103));
    Assert.Equal(new[] { MtcGroup.MtcGroupUpdateRelationDidFailNotification }, notes.Names(104));
    Assert.Equal(new[] { MtcGroup.MtcGroupRemoveRelationDidFailNotification }, notes.Names(105));
    Assert.Equal(new[] { MtcGroup.MtcGroupUpdateIndividualRelationDidFailNotification }, notes.Names(106));
    Assert.Equal(new[] { MtcGroup.MtcGroupAcceptRelationDidFailNotification }, notes.Names(109));
    // None of the failed requests changed the members, so ann is still the only one.
    Assert.Equal(new[] { "ann" }, Members(110, id).Keys);
  }

  [Fact]
  public void GroupIdsAreOneToTwentyDigits() {
    // A group id is 1 to 20 digits: 20 digits pass, while 21 digits, the empty string and "12a"
    // fail.
    Assert.Equal(1, MtcGroup.Mtc_GroupIsValidGroupId("12345678901234567890"));
    Assert.Equal(0, MtcGroup.Mtc_GroupIsValidGroupId("123456789012345678901"));
    Assert.Equal(0, MtcGroup.Mtc_GroupIsValidGroupId(""));
    Assert.Equal(0, MtcGroup.Mtc_GroupIsValidGroupId("12a"));
  }
}

}
