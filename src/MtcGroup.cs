/*
 * Exposes a native group-management API to C# as one static class, with no instance state. The
 * public string fields hold key names and notification names. Each is read once from the native
 * side through the MtcGroupPINVOKE getter of the same name when the class is initialized. Every
 * method hands its arguments unchanged to the matching MtcGroupPINVOKE entry point and returns
 * that result as is. The wrappers do no checking, conversion or error translation, so null
 * strings, out-of-range numbers and failure codes all reach the caller exactly as the native layer
 * produces them.
 */
namespace Zenvato.Mtc {
/// <summary>
/// Static facade with no constructor logic of its own. The static readonly initializers below run
/// in declaration order the first time the class is touched. If any native getter throws, the
/// runtime reports it as a TypeInitializationException, and the class then stays unusable for the
/// rest of the process.
/// </summary>
public class MtcGroup {

  /// <summary>
  /// The key-name strings from here down come from native getters, not from C# literals. Their text
  /// can therefore change without any change to this file, so compare against these fields rather
  /// than against copied string values.
  /// </summary>
  public static readonly string MtcGroupPropNameKey = MtcGroupPINVOKE.MtcGroupPropNameKey_get();

  public static readonly string MtcGroupPropTypeKey = MtcGroupPINVOKE.MtcGroupPropTypeKey_get();

  public static readonly string MtcGroupPropUpdateMethodKey = MtcGroupPINVOKE.MtcGroupPropUpdateMethodKey_get();

  public static readonly string MtcGroupPropPermissionKey = MtcGroupPINVOKE.MtcGroupPropPermissionKey_get();

  public static readonly string MtcGroupPropControlKey = MtcGroupPINVOKE.MtcGroupPropControlKey_get();

  public static readonly string MtcGroupReasonCodeKey = MtcGroupPINVOKE.MtcGroupReasonCodeKey_get();

  public static readonly string MtcGroupReasonDetailKey = MtcGroupPINVOKE.MtcGroupReasonDetailKey_get();

  public static readonly string MtcGroupPropertiesKey = MtcGroupPINVOKE.MtcGroupPropertiesKey_get();

  public static readonly string MtcGroupRidTypeKey = MtcGroupPINVOKE.MtcGroupRidTypeKey_get();

  public static readonly string MtcGroupRidKey = MtcGroupPINVOKE.MtcGroupRidKey_get();

  public static readonly string MtcGroupUserUidKey = MtcGroupPINVOKE.MtcGroupUserUidKey_get();

  public static readonly string MtcGroupUserUriKey = MtcGroupPINVOKE.MtcGroupUserUriKey_get();

  /// <summary>
  /// The relation list key has added, updated and removed variants, and the list keys further down
  /// come in add, update and remove forms. Each key is a separate native string, so one key cannot
  /// stand in for another.
  /// </summary>
  public static readonly string MtcGroupRelationListKey = MtcGroupPINVOKE.MtcGroupRelationListKey_get();

  public static readonly string MtcGroupAddedRelationListKey = MtcGroupPINVOKE.MtcGroupAddedRelationListKey_get();

  public static readonly string MtcGroupUpdatedRelationListKey = MtcGroupPINVOKE.MtcGroupUpdatedRelationListKey_get();

  public static readonly string MtcGroupRemovedRelationListKey = MtcGroupPINVOKE.MtcGroupRemovedRelationListKey_get();

  public static readonly string MtcGroupUpdatedRelationKey = MtcGroupPINVOKE.MtcGroupUpdatedRelationKey_get();

  public static readonly string MtcGroupListToAddKey = MtcGroupPINVOKE.MtcGroupListToAddKey_get();

  public static readonly string MtcGroupListToUpdateKey = MtcGroupPINVOKE.MtcGroupListToUpdateKey_get();

  public static readonly string MtcGroupListToRemoveKey = MtcGroupPINVOKE.MtcGroupListToRemoveKey_get();

  public static readonly string MtcGroupStatusListKey = MtcGroupPINVOKE.MtcGroupStatusListKey_get();

  public static readonly string MtcGroupRelationTypeKey = MtcGroupPINVOKE.MtcGroupRelationTypeKey_get();

  public static readonly string MtcGroupUpdateTimeKey = MtcGroupPINVOKE.MtcGroupUpdateTimeKey_get();

  public static readonly string MtcGroupInvokerUidKey = MtcGroupPINVOKE.MtcGroupInvokerUidKey_get();

  public static readonly string MtcGroupBaseTimeKey = MtcGroupPINVOKE.MtcGroupBaseTimeKey_get();

  public static readonly string MtcGroupServerTimeKey = MtcGroupPINVOKE.MtcGroupServerTimeKey_get();

  public static readonly string MtcGroupIsPartialUpdateKey = MtcGroupPINVOKE.MtcGroupIsPartialUpdateKey_get();

  public static readonly string MtcGroupDisplayNameKey = MtcGroupPINVOKE.MtcGroupDisplayNameKey_get();

  public static readonly string MtcGroupInviterIdKey = MtcGroupPINVOKE.MtcGroupInviterIdKey_get();

  public static readonly string MtcGroupInviterNameKey = MtcGroupPINVOKE.MtcGroupInviterNameKey_get();

  public static readonly string MtcGroupTagKey = MtcGroupPINVOKE.MtcGroupTagKey_get();

  public static readonly string MtcGroupImPushKey = MtcGroupPINVOKE.MtcGroupImPushKey_get();

  public static readonly string MtcGroupApplyIdKey = MtcGroupPINVOKE.MtcGroupApplyIdKey_get();

  public static readonly string MtcGroupApplyResultKey = MtcGroupPINVOKE.MtcGroupApplyResultKey_get();

  public static readonly string MtcGroupApplyDescriptionKey = MtcGroupPINVOKE.MtcGroupApplyDescriptionKey_get();

  /// <summary>
  /// From here to the last field, the values are notification names, and most come in pairs ending
  /// in Ok and DidFail. ChangedNotification, ApplyReceivedNotification and
  /// ApplyCompletedNotification have no DidFail partner. Like the keys, each one is fetched once at
  /// class initialization.
  /// </summary>
  public static readonly string MtcGroupCreateOkNotification = MtcGroupPINVOKE.MtcGroupCreateOkNotification_get();

  public static readonly string MtcGroupCreateDidFailNotification = MtcGroupPINVOKE.MtcGroupCreateDidFailNotification_get();

  public static readonly string MtcGroupRemoveOkNotification = MtcGroupPINVOKE.MtcGroupRemoveOkNotification_get();

  public static readonly string MtcGroupRemoveDidFailNotification = MtcGroupPINVOKE.MtcGroupRemoveDidFailNotification_get();

  public static readonly string MtcGroupSetPropertiesOkNotification = MtcGroupPINVOKE.MtcGroupSetPropertiesOkNotification_get();

  public static readonly string MtcGroupSetPropertiesDidFailNotification = MtcGroupPINVOKE.MtcGroupSetPropertiesDidFailNotification_get();

  public static readonly string MtcGroupGetPropertiesOkNotification = MtcGroupPINVOKE.MtcGroupGetPropertiesOkNotification_get();

  public static readonly string MtcGroupGetPropertiesDidFailNotification = MtcGroupPINVOKE.MtcGroupGetPropertiesDidFailNotification_get();

  public static readonly string MtcGroupRefreshOkNotification = MtcGroupPINVOKE.MtcGroupRefreshOkNotification_get();

  public static readonly string MtcGroupRefreshDidFailNotification = MtcGroupPINVOKE.MtcGroupRefreshDidFailNotification_get();

  public static readonly string MtcGroupChangedNotification = MtcGroupPINVOKE.MtcGroupChangedNotification_get();

  public static readonly string MtcGroupAddRelationOkNotification = MtcGroupPINVOKE.MtcGroupAddRelationOkNotification_get();

  public static readonly string MtcGroupAddRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupAddRelationDidFailNotification_get();

  public static readonly string MtcGroupUpdateRelationOkNotification = MtcGroupPINVOKE.MtcGroupUpdateRelationOkNotification_get();

  public static readonly string MtcGroupUpdateRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupUpdateRelationDidFailNotification_get();

  public static readonly string MtcGroupRemoveRelationOkNotification = MtcGroupPINVOKE.MtcGroupRemoveRelationOkNotification_get();

  public static readonly string MtcGroupRemoveRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupRemoveRelationDidFailNotification_get();

  public static readonly string MtcGroupSetRelationsOkNotification = MtcGroupPINVOKE.MtcGroupSetRelationsOkNotification_get();

  public static readonly string MtcGroupSetRelationsDidFailNotification = MtcGroupPINVOKE.MtcGroupSetRelationsDidFailNotification_get();

  public static readonly string MtcGroupSetRelationStatusOkNotification = MtcGroupPINVOKE.MtcGroupSetRelationStatusOkNotification_get();

  public static readonly string MtcGroupSetRelationStatusDidFailNotification = MtcGroupPINVOKE.MtcGroupSetRelationStatusDidFailNotification_get();

  public static readonly string MtcGroupGetRelationStatusOkNotification = MtcGroupPINVOKE.MtcGroupGetRelationStatusOkNotification_get();

  public static readonly string MtcGroupGetRelationStatusDidFailNotification = MtcGroupPINVOKE.MtcGroupGetRelationStatusDidFailNotification_get();

  public static readonly string MtcGroupUpdateIndividualRelationOkNotification = MtcGroupPINVOKE.MtcGroupUpdateIndividualRelationOkNotification_get();

  public static readonly string MtcGroupUpdateIndividualRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupUpdateIndividualRelationDidFailNotification_get();

  public static readonly string MtcGroupApplyRelationOkNotification = MtcGroupPINVOKE.MtcGroupApplyRelationOkNotification_get();

  public static readonly string MtcGroupApplyRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupApplyRelationDidFailNotification_get();

  public static readonly string MtcGroupInviteRelationOkNotification = MtcGroupPINVOKE.MtcGroupInviteRelationOkNotification_get();

  public static readonly string MtcGroupInviteRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupInviteRelationDidFailNotification_get();

  public static readonly string MtcGroupAcceptRelationOkNotification = MtcGroupPINVOKE.MtcGroupAcceptRelationOkNotification_get();

  public static readonly string MtcGroupAcceptRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupAcceptRelationDidFailNotification_get();

  public static readonly string MtcGroupRefuseRelationOkNotification = MtcGroupPINVOKE.MtcGroupRefuseRelationOkNotification_get();

  public static readonly string MtcGroupRefuseRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupRefuseRelationDidFailNotification_get();

  public static readonly string MtcGroupApplyReceivedNotification = MtcGroupPINVOKE.MtcGroupApplyReceivedNotification_get();

  public static readonly string MtcGroupApplyCompletedNotification = MtcGroupPINVOKE.MtcGroupApplyCompletedNotification_get();

  public static readonly string MtcGroupImPushOkNotification = MtcGroupPINVOKE.MtcGroupImPushOkNotification_get();

  public static readonly string MtcGroupImPushDidFailNotification = MtcGroupPINVOKE.MtcGroupImPushDidFailNotification_get();

  /// <summary>
  /// The relations to add are passed as one string, not as a collection. Any encoding of several
  /// entries must be done by the caller before the call.
  /// </summary>
  public static int Mtc_GroupCreate(uint zCookie, uint iType, string pcName, string pcInfo, string pcRelationsToAdd) {
    int ret = MtcGroupPINVOKE.Mtc_GroupCreate(zCookie, iType, pcName, pcInfo, pcRelationsToAdd);
    return ret;
  }

  /// <summary>
  /// Every group operation from here on, except GetUid and IsValidGroupId, takes a uint cookie
  /// first. It is passed straight through and never read or changed here.
  /// </summary>
  public static int Mtc_GroupRemove(uint zCookie, string pcGroupId) {
    int ret = MtcGroupPINVOKE.Mtc_GroupRemove(zCookie, pcGroupId);
    return ret;
  }

  public static int Mtc_GroupSetProperties(uint zCookie, string pcGroupId, string pcInfo) {
    int ret = MtcGroupPINVOKE.Mtc_GroupSetProperties(zCookie, pcGroupId, pcInfo);
    return ret;
  }

  public static int Mtc_GroupGetProperties(uint zCookie, string pcGroupId) {
    int ret = MtcGroupPINVOKE.Mtc_GroupGetProperties(zCookie, pcGroupId);
    return ret;
  }

  /// <summary>
  /// The 64-bit update time goes through as a long without checks, so zero or negative values reach
  /// the native call unchanged.
  /// </summary>
  public static int Mtc_GroupRefresh(uint zCookie, string pcGroupId, long qwUpdateTime) {
    int ret = MtcGroupPINVOKE.Mtc_GroupRefresh(zCookie, pcGroupId, qwUpdateTime);
    return ret;
  }

  /// <summary>
  /// AddRelation and UpdateRelation below take the same six parameters in the same order. They
  /// differ only in which native entry point receives them.
  /// </summary>
  public static int Mtc_GroupAddRelation(uint zCookie, string pcGroupId, uint iRelationType, string pcUri, string pcDisplayName, string pcTag) {
    int ret = MtcGroupPINVOKE.Mtc_GroupAddRelation(zCookie, pcGroupId, iRelationType, pcUri, pcDisplayName, pcTag);
    return ret;
  }

  public static int Mtc_GroupUpdateRelation(uint zCookie, string pcGroupId, uint iRelationType, string pcUri, string pcDisplayName, string pcTag) {
    int ret = MtcGroupPINVOKE.Mtc_GroupUpdateRelation(zCookie, pcGroupId, iRelationType, pcUri, pcDisplayName, pcTag);
    return ret;
  }

  /// <summary>
  /// Unlike add and update, removal names the relation by URI alone, with no relation type, display
  /// name or tag.
  /// </summary>
  public static int Mtc_GroupRemoveRelation(uint zCookie, string pcGroupId, string pcUri) {
    int ret = MtcGroupPINVOKE.Mtc_GroupRemoveRelation(zCookie, pcGroupId, pcUri);
    return ret;
  }

  /// <summary>
  /// The whole relation set is given as a single info string, not as separate add and remove calls.
  /// </summary>
  public static int Mtc_GroupSetRelations(uint zCookie, string pcGroupId, string pcInfo) {
    int ret = MtcGroupPINVOKE.Mtc_GroupSetRelations(zCookie, pcGroupId, pcInfo);
    return ret;
  }

  /// <summary>
  /// Sets one key/value pair for one uid per call. Changing several keys takes several calls, each
  /// returning its own result.
  /// </summary>
  public static int Mtc_GroupSetRelationStatus(uint zCookie, string pcGroupId, string pcUid, string pcKey, string pcValue) {
    int ret = MtcGroupPINVOKE.Mtc_GroupSetRelationStatus(zCookie, pcGroupId, pcUid, pcKey, pcValue);
    return ret;
  }

  /// <summary>
  /// Takes an info string to describe which status to read. The result is the int from the native
  /// call, not the status values themselves.
  /// </summary>
  public static int Mtc_GroupGetRelationStatus(uint zCookie, string pcGroupId, string pcInfo) {
    int ret = MtcGroupPINVOKE.Mtc_GroupGetRelationStatus(zCookie, pcGroupId, pcInfo);
    return ret;
  }

  /// <summary>
  /// Needs no cookie or group id, and returns a string instead of an int result code, so a failure
  /// cannot be seen as a numeric code here.
  /// </summary>
  public static string Mtc_GroupGetUid() {
    string ret = MtcGroupPINVOKE.Mtc_GroupGetUid();
    return ret;
  }

  /// <summary>
  /// Needs no cookie and returns the native int directly instead of a bool. Callers must compare
  /// the value themselves.
  /// </summary>
  public static int Mtc_GroupIsValidGroupId(string pcStr) {
    int ret = MtcGroupPINVOKE.Mtc_GroupIsValidGroupId(pcStr);
    return ret;
  }

  /// <summary>
  /// Unlike UpdateRelation, this takes no relation type or URI. Only the group id, display name,
  /// tag and info string are passed.
  /// </summary>
  public static int Mtc_GroupUpdateIndividualRelation(uint zCookie, string pcGroupId, string pcDisplayName, string pcTag, string pcInfo) {
    int ret = MtcGroupPINVOKE.Mtc_GroupUpdateIndividualRelation(zCookie, pcGroupId, pcDisplayName, pcTag, pcInfo);
    return ret;
  }

  /// <summary>
  /// ApplyRelation and InviteRelation below share the group id, relation type and description.
  /// Invite adds a target id, placed before the relation type in its parameter list.
  /// </summary>
  public static int Mtc_GroupApplyRelation(uint zCookie, string pcGroupId, uint iRelationType, string pcDescription) {
    int ret = MtcGroupPINVOKE.Mtc_GroupApplyRelation(zCookie, pcGroupId, iRelationType, pcDescription);
    return ret;
  }

  public static int Mtc_GroupInviteRelation(uint zCookie, string pcGroupId, string pcTargetId, uint iRelationType, string pcDescription) {
    int ret = MtcGroupPINVOKE.Mtc_GroupInviteRelation(zCookie, pcGroupId, pcTargetId, iRelationType, pcDescription);
    return ret;
  }

  /// <summary>
  /// Accept and Refuse identify the request by a 64-bit message id instead of a group id. The id is
  /// passed as a long, unchanged.
  /// </summary>
  public static int Mtc_GroupAcceptRelation(uint zCookie, long dwMsgId, string pcDisplayName, string pcTag) {
    int ret = MtcGroupPINVOKE.Mtc_GroupAcceptRelation(zCookie, dwMsgId, pcDisplayName, pcTag);
    return ret;
  }

  /// <summary>
  /// Takes a description but, unlike Accept, no display name or tag.
  /// </summary>
  public static int Mtc_GroupRefuseRelation(uint zCookie, long dwMsgId, string pcDescription) {
    int ret = MtcGroupPINVOKE.Mtc_GroupRefuseRelation(zCookie, dwMsgId, pcDescription);
    return ret;
  }

  /// <summary>
  /// The push flag is an int, not a bool. Whatever integer the caller supplies goes to the native
  /// call without being normalized to 0 or 1.
  /// </summary>
  public static int Mtc_GroupImPush(uint zCookie, string pcGroupId, int bImPush) {
    int ret = MtcGroupPINVOKE.Mtc_GroupImPush(zCookie, pcGroupId, bImPush);
    return ret;
  }

}

}
