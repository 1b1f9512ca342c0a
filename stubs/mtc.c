/*
 * Stand-in for the native client library "mtc" that the Zenvato.Mtc wrappers load. It is not the
 * real engine: it plays the client engine and the servers behind it (version, statistics, document
 * and group servers) in this process's memory, and nothing goes over a network. Each request
 * returns 0 and posts its notification, an info text in JSON keyed by the key names, before it
 * returns. JSON is read and written with jansson.
 */
#include <dirent.h>
#include <jansson.h>
#include <pthread.h>
#include <pwd.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

/* Keys and notification names: each getter returns its own name. */
#define GET(n) char *n##_get(void) { return strdup(#n); }
GET(MtcVcVersionKey)
GET(MtcVcUrlKey)
GET(MtcVcDescriptionKey)
GET(MtcVcForcedKey)
GET(MtcVcQueryOkNotification)
GET(MtcVcQueryDidFailNotification)
GET(MtcParmVcQueryName)
GET(MtcParmVcQueryOs)
GET(MtcParmVcQueryVersion)
GET(MtcParmVcQueryLanguage)
GET(MtcStsCommitOkNotification)
GET(MtcStsCommitDidFailNotification)
GET(MtcDsrReasonKey)
GET(MtcDsrFailInfoKey)
GET(MtcDsrDocIdKey)
GET(MtcDsrDocStateKey)
GET(MtcDsrDocNameKey)
GET(MtcDsrDocMemoKey)
GET(MtcDsrDocUserDataKey)
GET(MtcDsrDocUriKey)
GET(MtcDsrDocIsOwnerKey)
GET(MtcDsrPageCountKey)
GET(MtcDsrThumbsKey)
GET(MtcDsrPagesKey)
GET(MtcDsrPageIdKey)
GET(MtcDsrPageKey)
GET(MtcDsrQueryOkNotification)
GET(MtcDsrQueryDidFailNotification)
GET(MtcDsrRemoveOkNotification)
GET(MtcDsrRemoveDidFailNotification)
GET(MtcDsrUploadOkNotification)
GET(MtcDsrUploadDidFailNotification)
GET(MtcDsrUploadImagesOkNotification)
GET(MtcDsrUploadImagesDidFailNotification)
GET(MtcDsrConvertOkNotification)
GET(MtcDsrConvertDidFailNotification)
GET(MtcDsrDownloadOkNotification)
GET(MtcDsrDownloadDidFailNotification)
GET(MtcDsrModifyOkNotification)
GET(MtcDsrModifyDidFailNotification)
GET(MtcDsrLoadOkNotification)
GET(MtcDsrLoadDidFailNotification)
GET(MtcDsrPageLoadedNotification)
GET(MtcGroupPropNameKey)
GET(MtcGroupPropTypeKey)
GET(MtcGroupPropUpdateMethodKey)
GET(MtcGroupPropPermissionKey)
GET(MtcGroupPropControlKey)
GET(MtcGroupReasonCodeKey)
GET(MtcGroupReasonDetailKey)
GET(MtcGroupPropertiesKey)
GET(MtcGroupRidTypeKey)
GET(MtcGroupRidKey)
GET(MtcGroupUserUidKey)
GET(MtcGroupUserUriKey)
GET(MtcGroupRelationListKey)
GET(MtcGroupAddedRelationListKey)
GET(MtcGroupUpdatedRelationListKey)
GET(MtcGroupRemovedRelationListKey)
GET(MtcGroupUpdatedRelationKey)
GET(MtcGroupListToAddKey)
GET(MtcGroupListToUpdateKey)
GET(MtcGroupListToRemoveKey)
GET(MtcGroupStatusListKey)
GET(MtcGroupRelationTypeKey)
GET(MtcGroupUpdateTimeKey)
GET(MtcGroupInvokerUidKey)
GET(MtcGroupBaseTimeKey)
GET(MtcGroupServerTimeKey)
GET(MtcGroupIsPartialUpdateKey)
GET(MtcGroupDisplayNameKey)
GET(MtcGroupInviterIdKey)
GET(MtcGroupInviterNameKey)
GET(MtcGroupTagKey)
GET(MtcGroupImPushKey)
GET(MtcGroupApplyIdKey)
GET(MtcGroupApplyResultKey)
GET(MtcGroupApplyDescriptionKey)
GET(MtcGroupCreateOkNotification)
GET(MtcGroupCreateDidFailNotification)
GET(MtcGroupRemoveOkNotification)
GET(MtcGroupRemoveDidFailNotification)
GET(MtcGroupSetPropertiesOkNotification)
GET(MtcGroupSetPropertiesDidFailNotification)
GET(MtcGroupGetPropertiesOkNotification)
GET(MtcGroupGetPropertiesDidFailNotification)
GET(MtcGroupRefreshOkNotification)
GET(MtcGroupRefreshDidFailNotification)
GET(MtcGroupChangedNotification)
GET(MtcGroupAddRelationOkNotification)
GET(MtcGroupAddRelationDidFailNotification)
GET(MtcGroupUpdateRelationOkNotification)
GET(MtcGroupUpdateRelationDidFailNotification)
GET(MtcGroupRemoveRelationOkNotification)
GET(MtcGroupRemoveRelationDidFailNotification)
GET(MtcGroupSetRelationsOkNotification)
GET(MtcGroupSetRelationsDidFailNotification)
GET(MtcGroupSetRelationStatusOkNotification)
GET(MtcGroupSetRelationStatusDidFailNotification)
GET(MtcGroupGetRelationStatusOkNotification)
GET(MtcGroupGetRelationStatusDidFailNotification)
GET(MtcGroupUpdateIndividualRelationOkNotification)
GET(MtcGroupUpdateIndividualRelationDidFailNotification)
GET(MtcGroupApplyRelationOkNotification)
GET(MtcGroupApplyRelationDidFailNotification)
GET(MtcGroupInviteRelationOkNotification)
GET(MtcGroupInviteRelationDidFailNotification)
GET(MtcGroupAcceptRelationOkNotification)
GET(MtcGroupAcceptRelationDidFailNotification)
GET(MtcGroupRefuseRelationOkNotification)
GET(MtcGroupRefuseRelationDidFailNotification)
GET(MtcGroupApplyReceivedNotification)
GET(MtcGroupApplyCompletedNotification)
GET(MtcGroupImPushOkNotification)
GET(MtcGroupImPushDidFailNotification)

/* ---- callbacks, log and posting ---- */
static int (*on_print)(const char *);
static int (*on_printx)(const char *, const char *, const char *, const char *);
static void (*on_notify)(const char *, unsigned, const char *);
static int (*on_event)(void *);
static void (*on_subnet_changed)(int);
static int (*on_abort)(size_t, const char *);
static unsigned abort_cookie;
static void (*on_argument_null)(const char *, const char *);

void Mtc_CliCbSetPrint(int (*f)(const char *)) { on_print = f; }
void Mtc_CliCbSetPrintX(int (*f)(const char *, const char *, const char *, const char *)) { on_printx = f; }
void Mtc_CliCbSetNotify(void (*f)(const char *, unsigned, const char *)) { on_notify = f; }
int Mtc_CliCbSetEvent(int (*f)(void *)) { on_event = f; return 0; }
void Mtc_CliCbSetSubNetChanged(void (*f)(int)) { on_subnet_changed = f; }
int Mtc_CliCbSetAbort(int (*f)(size_t, const char *), unsigned c) { on_abort = f; abort_cookie = c; return 0; }
void SWIGRegisterExceptionArgumentCallbacks_MtcSts(void (*f)(const char *, const char *)) { on_argument_null = f; }

/* One log line, "Function(arguments)", to the print and printX callbacks. */
static void say(const char *fmt, ...)
{
  char line[1024], now[16], thread[32];
  time_t t = time(NULL);
  va_list ap;
  va_start(ap, fmt);
  vsnprintf(line, sizeof line, fmt, ap);
  va_end(ap);
  if (on_print) on_print(line);
  strftime(now, sizeof now, "%H:%M:%S", localtime(&t));
  snprintf(thread, sizeof thread, "%lu", (unsigned long)pthread_self());
  if (on_printx) on_printx("INFO", now, thread, line);
}

/* traffic: total sent, total received, data sent, data received */
static unsigned traffic[4];
static int data_link;

static void count(int received, const char *s)
{
  if (!s) return;
  traffic[received] += strlen(s);
  if (data_link) traffic[2 + received] += strlen(s);
}

/* Counts a request's string arguments as sent. */
#define SENT(...) do { const char *a_[] = { __VA_ARGS__ }; \
  for (size_t i_ = 0; i_ < sizeof a_ / sizeof *a_; i_++) count(0, a_[i_]); } while (0)

/* Posts a notification; takes the info object. */
static void post(const char *name, unsigned c, json_t *info)
{
  static intptr_t event;
  char *text = json_dumps(info, JSON_COMPACT);
  count(1, text);
  if (on_event) on_event((void *)++event);
  if (on_notify) on_notify(name, c, text);
  free(text);
  json_decref(info);
}

static char *dup_string(json_t *s)
{
  const char *v = json_string_value(s);
  return v ? strdup(v) : NULL;
}

/* ---- version ---- */
int Mtc_VcQuery(unsigned c, const char *info)
{
  json_t *query = json_loads(info, 0, NULL);
  const char *version = json_string_value(json_object_get(query, "MtcParmVcQueryVersion"));
  say("Mtc_VcQuery(%u, %s)", c, info);
  SENT(info);
  if (!version)
    post("MtcVcQueryDidFailNotification", c, json_object());
  else
    post("MtcVcQueryOkNotification", c, json_pack("{s:s,s:s,s:s,s:i}", "MtcVcVersionKey", version,
      "MtcVcUrlKey", "", "MtcVcDescriptionKey", "", "MtcVcForcedKey", 0));
  json_decref(query);
  return 0;
}

/* ---- statistics ---- */
int Mtc_StsCommit(unsigned *c, unsigned call)
{
  say("Mtc_StsCommit(%p, %u)", (void *)c, call);
  if (!c) {
    if (on_argument_null) on_argument_null("the ZCOOKIE pointer is null", "zCookie");
    return 0;
  }
  post("MtcStsCommitOkNotification", *c, json_object());
  return 0;
}

int Mtc_StsSetDataLink(int enable)
{
  say("Mtc_StsSetDataLink(%d)", enable);
  data_link = enable;
  return 0;
}

static int get_traffic(const unsigned *from, unsigned *sent, unsigned *recv, unsigned *media_sent, unsigned *media_recv)
{
  *sent = from[0];
  *recv = from[1];
  *media_sent = *media_recv = 0;
  return 0;
}

int Mtc_StsGetTotalTraffic(unsigned *sent, unsigned *recv, unsigned *media_sent, unsigned *media_recv)
{
  say("Mtc_StsGetTotalTraffic()");
  return get_traffic(traffic, sent, recv, media_sent, media_recv);
}

int Mtc_StsGetDataTraffic(unsigned *sent, unsigned *recv, unsigned *media_sent, unsigned *media_recv)
{
  say("Mtc_StsGetDataTraffic()");
  return get_traffic(traffic + 2, sent, recv, media_sent, media_recv);
}

int Mtc_StsResetTraffic(void)
{
  say("Mtc_StsResetTraffic()");
  memset(traffic, 0, sizeof traffic);
  return 0;
}

int Mtc_StsGetCallTimeLength(unsigned *voice, unsigned *video)
{
  say("Mtc_StsGetCallTimeLength()");
  *voice = *video = 0;
  return 0;
}

int Mtc_StsResetCall(void)
{
  say("Mtc_StsResetCall()");
  return 0;
}

/* ---- documents ---- */
enum { DOC_READY = 3, DOC_LOADED = 4, DOC_INVALID_ID = 3001 };
static json_t *docs, *doc_paths; /* id -> document; uploaded path -> id */
static int doc_count;

static json_t *doc(const char *id)
{
  return json_object_get(docs, id);
}

static int doc_fail(const char *name, unsigned c, const char *key, const char *value)
{
  post(name, c, json_pack("{s:i,s:s?}", "MtcDsrReasonKey", DOC_INVALID_ID, key, value));
  return 0;
}

int Mtc_DsrUpload(unsigned c, const char *path, const char *info)
{
  struct stat st;
  char id[16], uri[24], why[4200];
  const char *name;
  say("Mtc_DsrUpload(%u, %s, %s)", c, path, info);
  SENT(path, info);
  if (!path || stat(path, &st) || !S_ISREG(st.st_mode) || access(path, R_OK)) {
    snprintf(why, sizeof why, "%s is not a readable file", path);
    post("MtcDsrUploadDidFailNotification", c, json_pack("{s:s}", "MtcDsrFailInfoKey", why));
    return 0;
  }
  snprintf(id, sizeof id, "doc%d", ++doc_count);
  snprintf(uri, sizeof uri, "dsr:%s", id);
  name = strrchr(path, '/') ? strrchr(path, '/') + 1 : path;
  json_object_set_new(docs, id, json_pack("{s:s,s:s,s:i,s:s,s:s?,s:s,s:i,s:i,s:[]}", "MtcDsrDocIdKey", id,
    "MtcDsrDocNameKey", name, "MtcDsrDocStateKey", DOC_READY, "MtcDsrDocUriKey", uri, "MtcDsrDocUserDataKey", info,
    "MtcDsrDocMemoKey", "", "MtcDsrPageCountKey", 0, "MtcDsrDocIsOwnerKey", 1, "MtcDsrPagesKey"));
  json_object_set_new(doc_paths, path, json_string(id));
  post("MtcDsrUploadOkNotification", c, json_pack("{s:s,s:s,s:s}", "MtcDsrDocIdKey", id, "MtcDsrDocNameKey", name,
    "MtcDsrDocUriKey", uri));
  post("MtcDsrConvertOkNotification", c, json_pack("{s:s}", "MtcDsrDocIdKey", id));
  return 0;
}

static int is_file(const struct dirent *e)
{
  return e->d_type == DT_REG;
}

int Mtc_DsrUploadImages(unsigned c, const char *id, const char *dir, int page_count, const char *info)
{
  json_t *d = doc(id), *pages;
  struct dirent **files = NULL;
  char page[4200];
  int n;
  say("Mtc_DsrUploadImages(%u, %s, %s, %d, %s)", c, id, dir, page_count, info);
  SENT(id, dir, info);
  if (!d) return doc_fail("MtcDsrUploadImagesDidFailNotification", c, "MtcDsrDocIdKey", id);
  pages = json_array();
  n = dir ? scandir(dir, &files, is_file, alphasort) : 0;
  for (int i = 0; i < n; i++) {
    if (i < page_count) {
      snprintf(page, sizeof page, "%s/%s", dir, files[i]->d_name);
      json_array_append_new(pages, json_pack("{s:i,s:s}", "MtcDsrPageIdKey", i + 1, "MtcDsrPageKey", page));
    }
    free(files[i]);
  }
  free(files);
  json_object_set_new(d, "MtcDsrPagesKey", pages);
  json_object_set_new(d, "MtcDsrPageCountKey", json_integer(page_count));
  json_object_set_new(d, "MtcDsrDocUserDataKey", json_pack("s?", info));
  post("MtcDsrUploadImagesOkNotification", c, json_pack("{s:s,s:i}", "MtcDsrDocIdKey", id,
    "MtcDsrPageCountKey", page_count));
  return 0;
}

int Mtc_DsrModify(unsigned c, const char *id, const char *info)
{
  json_t *d = doc(id);
  say("Mtc_DsrModify(%u, %s, %s)", c, id, info);
  SENT(id, info);
  if (!d) return doc_fail("MtcDsrModifyDidFailNotification", c, "MtcDsrDocIdKey", id);
  json_object_set_new(d, "MtcDsrDocUserDataKey", json_pack("s?", info));
  post("MtcDsrModifyOkNotification", c, json_pack("{s:s,s:s?}", "MtcDsrDocIdKey", id, "MtcDsrDocUserDataKey", info));
  return 0;
}

int Mtc_DsrQuery(unsigned c)
{
  json_t *list = json_array(), *d, *copy;
  const char *id;
  say("Mtc_DsrQuery(%u)", c);
  json_object_foreach(docs, id, d) {
    copy = json_deep_copy(d);
    json_object_del(copy, "MtcDsrPagesKey");
    json_array_append_new(list, copy);
  }
  post("MtcDsrQueryOkNotification", c, list);
  return 0;
}

int Mtc_DsrLoad(unsigned c, const char *uri)
{
  json_t *d = NULL, *each;
  const char *id;
  say("Mtc_DsrLoad(%u, %s)", c, uri);
  SENT(uri);
  json_object_foreach(docs, id, each)
    if (uri && !strcmp(json_string_value(json_object_get(each, "MtcDsrDocUriKey")), uri)) d = each;
  if (!d) return doc_fail("MtcDsrLoadDidFailNotification", c, "MtcDsrDocUriKey", uri);
  json_object_set_new(d, "MtcDsrDocStateKey", json_integer(DOC_LOADED));
  post("MtcDsrLoadOkNotification", c, json_pack("{s:O,s:O}", "MtcDsrDocIdKey", json_object_get(d, "MtcDsrDocIdKey"),
    "MtcDsrPagesKey", json_object_get(d, "MtcDsrPagesKey")));
  return 0;
}

int Mtc_DsrRemove(unsigned c, const char *id)
{
  say("Mtc_DsrRemove(%u, %s)", c, id);
  SENT(id);
  if (!doc(id)) return doc_fail("MtcDsrRemoveDidFailNotification", c, "MtcDsrDocIdKey", id);
  json_object_del(docs, id);
  post("MtcDsrRemoveOkNotification", c, json_pack("{s:s}", "MtcDsrDocIdKey", id));
  return 0;
}

/* Look-ups: one field of a kept document, NULL for an unknown id. */
static json_t *doc_field(const char *function, const char *id, const char *key)
{
  say("%s(%s)", function, id);
  return json_object_get(doc(id), key);
}

char *Mtc_DsrGetDocId(const char *path)
{
  const char *id = json_string_value(json_object_get(doc_paths, path));
  say("Mtc_DsrGetDocId(%s)", path);
  return doc(id) ? strdup(id) : NULL;
}

int Mtc_DsrIsDocExist(const char *id) { return doc_field(__func__, id, "MtcDsrDocIdKey") != NULL; }
int Mtc_DsrGetDocState(const char *id) { return json_integer_value(doc_field(__func__, id, "MtcDsrDocStateKey")); }
char *Mtc_DsrGetDocUri(const char *id) { return dup_string(doc_field(__func__, id, "MtcDsrDocUriKey")); }
char *Mtc_DsrGetDocName(const char *id) { return dup_string(doc_field(__func__, id, "MtcDsrDocNameKey")); }
char *Mtc_DsrGetDocMemo(const char *id) { return dup_string(doc_field(__func__, id, "MtcDsrDocMemoKey")); }
char *Mtc_DsrGetDocUserData(const char *id) { return dup_string(doc_field(__func__, id, "MtcDsrDocUserDataKey")); }
unsigned Mtc_DsrGetDocPageCount(const char *id) { return json_integer_value(doc_field(__func__, id, "MtcDsrPageCountKey")); }
int Mtc_DsrIsDocOwner(const char *id) { return json_integer_value(doc_field(__func__, id, "MtcDsrDocIsOwnerKey")); }

char *Mtc_DsrGetPage(const char *id, int page)
{
  say("Mtc_DsrGetPage(%s, %d)", id, page);
  return dup_string(json_object_get(json_array_get(json_object_get(doc(id), "MtcDsrPagesKey"), page - 1), "MtcDsrPageKey"));
}

/* ---- groups ---- */
enum { GROUP_NOT_FOUND = 404, GROUP_CONFLICT = 409 };
static json_t *groups, *messages; /* group id -> group; apply or invite message id -> message */
static long long group_count = 1000, message_count;

/* The signed-in user: this machine's login name. */
static const char *uid(void)
{
  const char *user = getenv("USER");
  struct passwd *pw = user && *user ? NULL : getpwuid(getuid());
  return pw ? pw->pw_name : user ? user : "";
}

char *Mtc_GroupGetUid(void)
{
  say("Mtc_GroupGetUid()");
  return strdup(uid());
}

int Mtc_GroupIsValidGroupId(const char *s)
{
  size_t n = s ? strspn(s, "0123456789") : 0;
  say("Mtc_GroupIsValidGroupId(%s)", s);
  return n >= 1 && n <= 20 && !s[n];
}

/* Posts a DidFail: info gets the reason code and detail. */
static int fail(const char *name, unsigned c, json_t *info, int code, const char *detail)
{
  json_object_set_new(info, "MtcGroupReasonCodeKey", json_integer(code));
  json_object_set_new(info, "MtcGroupReasonDetailKey", json_string(detail));
  post(name, c, info);
  return 0;
}

static int group_fail(const char *name, unsigned c, const char *id, int code, const char *detail)
{
  return fail(name, c, json_pack("{s:s?}", "MtcGroupRidKey", id), code, detail);
}

/* The group a request names, or NULL after its DidFail is posted. */
static json_t *group(const char *fail_name, unsigned c, const char *id)
{
  json_t *g = json_object_get(groups, id);
  if (!g) group_fail(fail_name, c, id, GROUP_NOT_FOUND, "no such group");
  return g;
}

/* A change: raises the group's update time by one, then posts the Ok with the group id. */
static int changed(json_t *g, const char *ok_name, unsigned c, const char *id)
{
  json_int_t t = json_integer_value(json_object_get(g, "MtcGroupUpdateTimeKey"));
  json_object_set_new(g, "MtcGroupUpdateTimeKey", json_integer(t + 1));
  post(ok_name, c, json_pack("{s:s}", "MtcGroupRidKey", id));
  return 0;
}

static json_t *members(json_t *g)
{
  return json_object_get(g, "MtcGroupRelationListKey");
}

static void set_member(json_t *g, const char *uri, int type, const char *name, const char *tag)
{
  json_object_set_new(members(g), uri, json_pack("{s:s?,s:i,s:s?,s:s?}", "MtcGroupUserUriKey", uri,
    "MtcGroupRelationTypeKey", type, "MtcGroupDisplayNameKey", name, "MtcGroupTagKey", tag));
}

/* Sets the members that a list of relation objects names. */
static void set_members(json_t *g, json_t *relations)
{
  size_t i;
  json_t *r;
  json_array_foreach(relations, i, r)
    set_member(g, json_string_value(json_object_get(r, "MtcGroupUserUriKey")),
      json_integer_value(json_object_get(r, "MtcGroupRelationTypeKey")),
      json_string_value(json_object_get(r, "MtcGroupDisplayNameKey")), json_string_value(json_object_get(r, "MtcGroupTagKey")));
}

int Mtc_GroupCreate(unsigned c, unsigned type, const char *name, const char *info, const char *to_add)
{
  char id[24];
  json_t *g, *relations = json_loads(to_add, 0, NULL);
  say("Mtc_GroupCreate(%u, %u, %s, %s, %s)", c, type, name, info, to_add);
  SENT(name, info, to_add);
  snprintf(id, sizeof id, "%lld", ++group_count);
  g = json_pack("{s:s?,s:i,s:s?,s:i,s:{},s:{}}", "MtcGroupPropNameKey", name, "MtcGroupPropTypeKey", (int)type,
    "MtcGroupPropertiesKey", info, "MtcGroupUpdateTimeKey", 1, "MtcGroupRelationListKey", "MtcGroupStatusListKey");
  set_members(g, relations);
  json_decref(relations);
  json_object_set_new(groups, id, g);
  post("MtcGroupCreateOkNotification", c, json_pack("{s:s,s:s?,s:i}", "MtcGroupRidKey", id, "MtcGroupPropNameKey", name,
    "MtcGroupPropTypeKey", (int)type));
  return 0;
}

int Mtc_GroupRemove(unsigned c, const char *id)
{
  say("Mtc_GroupRemove(%u, %s)", c, id);
  SENT(id);
  if (!group("MtcGroupRemoveDidFailNotification", c, id)) return 0;
  json_object_del(groups, id);
  post("MtcGroupRemoveOkNotification", c, json_pack("{s:s}", "MtcGroupRidKey", id));
  return 0;
}

int Mtc_GroupSetProperties(unsigned c, const char *id, const char *info)
{
  json_t *g;
  say("Mtc_GroupSetProperties(%u, %s, %s)", c, id, info);
  SENT(id, info);
  if (!(g = group("MtcGroupSetPropertiesDidFailNotification", c, id))) return 0;
  json_object_set_new(g, "MtcGroupPropertiesKey", json_pack("s?", info));
  return changed(g, "MtcGroupSetPropertiesOkNotification", c, id);
}

int Mtc_GroupGetProperties(unsigned c, const char *id)
{
  json_t *g;
  say("Mtc_GroupGetProperties(%u, %s)", c, id);
  SENT(id);
  if (!(g = group("MtcGroupGetPropertiesDidFailNotification", c, id))) return 0;
  post("MtcGroupGetPropertiesOkNotification", c, json_pack("{s:s,s:O,s:O,s:O}", "MtcGroupRidKey", id,
    "MtcGroupPropNameKey", json_object_get(g, "MtcGroupPropNameKey"), "MtcGroupPropTypeKey",
    json_object_get(g, "MtcGroupPropTypeKey"), "MtcGroupPropertiesKey", json_object_get(g, "MtcGroupPropertiesKey")));
  return 0;
}

int Mtc_GroupImPush(unsigned c, const char *id, int im_push)
{
  json_t *g;
  say("Mtc_GroupImPush(%u, %s, %d)", c, id, im_push);
  SENT(id);
  if (!(g = group("MtcGroupImPushDidFailNotification", c, id))) return 0;
  json_object_set_new(g, "MtcGroupImPushKey", json_integer(im_push));
  post("MtcGroupImPushOkNotification", c, json_pack("{s:s,s:i}", "MtcGroupRidKey", id, "MtcGroupImPushKey", im_push));
  return 0;
}

int Mtc_GroupRefresh(unsigned c, const char *id, long long update_time)
{
  json_t *g, *list, *m;
  const char *uri;
  json_int_t now;
  say("Mtc_GroupRefresh(%u, %s, %lld)", c, id, update_time);
  SENT(id);
  if (!(g = group("MtcGroupRefreshDidFailNotification", c, id))) return 0;
  now = json_integer_value(json_object_get(g, "MtcGroupUpdateTimeKey"));
  list = json_array();
  if (update_time != now)
    json_object_foreach(members(g), uri, m) json_array_append(list, m);
  post("MtcGroupRefreshOkNotification", c, json_pack("{s:s,s:I,s:o,s:b}", "MtcGroupRidKey", id, "MtcGroupUpdateTimeKey",
    now, "MtcGroupRelationListKey", list, "MtcGroupIsPartialUpdateKey", update_time == now));
  return 0;
}

int Mtc_GroupAddRelation(unsigned c, const char *id, unsigned type, const char *uri, const char *name, const char *tag)
{
  json_t *g;
  say("Mtc_GroupAddRelation(%u, %s, %u, %s, %s, %s)", c, id, type, uri, name, tag);
  SENT(id, uri, name, tag);
  if (!(g = group("MtcGroupAddRelationDidFailNotification", c, id))) return 0;
  if (json_object_get(members(g), uri))
    return group_fail("MtcGroupAddRelationDidFailNotification", c, id, GROUP_CONFLICT, "already a member");
  set_member(g, uri, type, name, tag);
  return changed(g, "MtcGroupAddRelationOkNotification", c, id);
}

int Mtc_GroupUpdateRelation(unsigned c, const char *id, unsigned type, const char *uri, const char *name, const char *tag)
{
  json_t *g;
  say("Mtc_GroupUpdateRelation(%u, %s, %u, %s, %s, %s)", c, id, type, uri, name, tag);
  SENT(id, uri, name, tag);
  if (!(g = group("MtcGroupUpdateRelationDidFailNotification", c, id))) return 0;
  if (!json_object_get(members(g), uri))
    return group_fail("MtcGroupUpdateRelationDidFailNotification", c, id, GROUP_NOT_FOUND, "not a member");
  set_member(g, uri, type, name, tag);
  return changed(g, "MtcGroupUpdateRelationOkNotification", c, id);
}

int Mtc_GroupRemoveRelation(unsigned c, const char *id, const char *uri)
{
  json_t *g;
  say("Mtc_GroupRemoveRelation(%u, %s, %s)", c, id, uri);
  SENT(id, uri);
  if (!(g = group("MtcGroupRemoveRelationDidFailNotification", c, id))) return 0;
  if (json_object_del(members(g), uri))
    return group_fail("MtcGroupRemoveRelationDidFailNotification", c, id, GROUP_NOT_FOUND, "not a member");
  return changed(g, "MtcGroupRemoveRelationOkNotification", c, id);
}

int Mtc_GroupSetRelations(unsigned c, const char *id, const char *info)
{
  json_t *g, *lists, *uri;
  size_t i;
  say("Mtc_GroupSetRelations(%u, %s, %s)", c, id, info);
  SENT(id, info);
  if (!(g = group("MtcGroupSetRelationsDidFailNotification", c, id))) return 0;
  lists = json_loads(info, 0, NULL);
  set_members(g, json_object_get(lists, "MtcGroupListToAddKey"));
  set_members(g, json_object_get(lists, "MtcGroupListToUpdateKey"));
  json_array_foreach(json_object_get(lists, "MtcGroupListToRemoveKey"), i, uri)
    json_object_del(members(g), json_string_value(uri));
  json_decref(lists);
  return changed(g, "MtcGroupSetRelationsOkNotification", c, id);
}

int Mtc_GroupUpdateIndividualRelation(unsigned c, const char *id, const char *name, const char *tag, const char *info)
{
  json_t *g, *me;
  say("Mtc_GroupUpdateIndividualRelation(%u, %s, %s, %s, %s)", c, id, name, tag, info);
  SENT(id, name, tag, info);
  if (!(g = group("MtcGroupUpdateIndividualRelationDidFailNotification", c, id))) return 0;
  if (!(me = json_object_get(members(g), uid())))
    return group_fail("MtcGroupUpdateIndividualRelationDidFailNotification", c, id, GROUP_NOT_FOUND, "not a member");
  json_object_set_new(me, "MtcGroupDisplayNameKey", json_pack("s?", name));
  json_object_set_new(me, "MtcGroupTagKey", json_pack("s?", tag));
  return changed(g, "MtcGroupUpdateIndividualRelationOkNotification", c, id);
}

int Mtc_GroupSetRelationStatus(unsigned c, const char *id, const char *user, const char *key, const char *value)
{
  json_t *g, *statuses, *pairs;
  say("Mtc_GroupSetRelationStatus(%u, %s, %s, %s, %s)", c, id, user, key, value);
  SENT(id, user, key, value);
  if (!(g = group("MtcGroupSetRelationStatusDidFailNotification", c, id))) return 0;
  statuses = json_object_get(g, "MtcGroupStatusListKey");
  if (!(pairs = json_object_get(statuses, user)) && user) json_object_set_new(statuses, user, pairs = json_object());
  json_object_set_new(pairs, key, json_pack("s?", value));
  return changed(g, "MtcGroupSetRelationStatusOkNotification", c, id);
}

int Mtc_GroupGetRelationStatus(unsigned c, const char *id, const char *info)
{
  json_t *g, *list, *pairs, *entry;
  const char *user;
  say("Mtc_GroupGetRelationStatus(%u, %s, %s)", c, id, info);
  SENT(id, info);
  if (!(g = group("MtcGroupGetRelationStatusDidFailNotification", c, id))) return 0;
  list = json_array();
  json_object_foreach(json_object_get(g, "MtcGroupStatusListKey"), user, pairs) {
    entry = json_copy(pairs);
    json_object_set_new(entry, "MtcGroupUserUidKey", json_string(user));
    json_array_append_new(list, entry);
  }
  post("MtcGroupGetRelationStatusOkNotification", c, json_pack("{s:s,s:o}", "MtcGroupRidKey", id, "MtcGroupStatusListKey", list));
  return 0;
}

/* Keeps an apply or invite message for the group and posts its Ok with the message id. */
static int message(const char *ok_name, unsigned c, const char *id, const char *uri, unsigned type)
{
  char key[24];
  snprintf(key, sizeof key, "%lld", ++message_count);
  json_object_set_new(messages, key, json_pack("{s:s,s:s?,s:i}", "MtcGroupRidKey", id, "MtcGroupUserUriKey", uri,
    "MtcGroupRelationTypeKey", (int)type));
  post(ok_name, c, json_pack("{s:s,s:I}", "MtcGroupRidKey", id, "MtcGroupApplyIdKey", (json_int_t)message_count));
  return 0;
}

int Mtc_GroupApplyRelation(unsigned c, const char *id, unsigned type, const char *description)
{
  say("Mtc_GroupApplyRelation(%u, %s, %u, %s)", c, id, type, description);
  SENT(id, description);
  if (!group("MtcGroupApplyRelationDidFailNotification", c, id)) return 0;
  return message("MtcGroupApplyRelationOkNotification", c, id, uid(), type);
}

int Mtc_GroupInviteRelation(unsigned c, const char *id, const char *target, unsigned type, const char *description)
{
  say("Mtc_GroupInviteRelation(%u, %s, %s, %u, %s)", c, id, target, type, description);
  SENT(id, target, description);
  if (!group("MtcGroupInviteRelationDidFailNotification", c, id)) return 0;
  return message("MtcGroupInviteRelationOkNotification", c, id, target, type);
}

/* Takes an unanswered message out of the kept ones (the caller owns it), or posts the DidFail. */
static json_t *answer(const char *fail_name, unsigned c, long long msg_id)
{
  char key[24];
  json_t *m;
  snprintf(key, sizeof key, "%lld", msg_id);
  if (!(m = json_incref(json_object_get(messages, key))))
    fail(fail_name, c, json_pack("{s:I}", "MtcGroupApplyIdKey", (json_int_t)msg_id), GROUP_NOT_FOUND, "no such message");
  json_object_del(messages, key);
  return m;
}

int Mtc_GroupAcceptRelation(unsigned c, long long msg_id, const char *name, const char *tag)
{
  json_t *m, *g;
  const char *id;
  say("Mtc_GroupAcceptRelation(%u, %lld, %s, %s)", c, msg_id, name, tag);
  SENT(name, tag);
  if (!(m = answer("MtcGroupAcceptRelationDidFailNotification", c, msg_id))) return 0;
  id = json_string_value(json_object_get(m, "MtcGroupRidKey"));
  if ((g = group("MtcGroupAcceptRelationDidFailNotification", c, id))) {
    set_member(g, json_string_value(json_object_get(m, "MtcGroupUserUriKey")),
      json_integer_value(json_object_get(m, "MtcGroupRelationTypeKey")), name, tag);
    changed(g, "MtcGroupAcceptRelationOkNotification", c, id);
  }
  json_decref(m);
  return 0;
}

int Mtc_GroupRefuseRelation(unsigned c, long long msg_id, const char *description)
{
  json_t *m;
  say("Mtc_GroupRefuseRelation(%u, %lld, %s)", c, msg_id, description);
  SENT(description);
  if (!(m = answer("MtcGroupRefuseRelationDidFailNotification", c, msg_id))) return 0;
  post("MtcGroupRefuseRelationOkNotification", c, json_pack("{s:O,s:I}", "MtcGroupRidKey",
    json_object_get(m, "MtcGroupRidKey"), "MtcGroupApplyIdKey", (json_int_t)msg_id));
  json_decref(m);
  return 0;
}

__attribute__((constructor)) static void start(void)
{
  docs = json_object();
  doc_paths = json_object();
  groups = json_object();
  messages = json_object();
}
