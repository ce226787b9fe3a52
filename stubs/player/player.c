/*
 * Stand-in for the Unity player on a device with the native GameKit plug-in: it embeds Mono,
 * registers GKExtension's native* internal calls with a plain GameKit session, and runs the Main
 * of the assembly it is given. Not Unity's, Apple's or the plug-in's code.
 *
 * The session is a device with nearby peers read from GAMEKIT_PEERS ("id=Name,id=Name"): starting
 * announces each peer (and, in server mode, each asks to connect), a known peer connects and an
 * unknown one fails, broadcast bytes come back from each connected peer, and disconnect ends each
 * connection. What the session does reaches the scripts through GKExtension's static On* methods.
 *
 * Usage: player Escena.exe [arguments]
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/mono-config.h>
#include <mono/metadata/object.h>
#include <mono/metadata/class.h>
#include <mono/metadata/appdomain.h>
#include <mono/metadata/environment.h>

#define MAX_PEERS 16

static struct { char *id; char *name; int connected; } peers[MAX_PEERS];
static int peerCount;
static MonoClass *gkClass;
static uint32_t gkInstance;

static void read_peers(void)
{
    const char *setting = getenv("GAMEKIT_PEERS");
    char *text, *entry, *rest;
    if (setting == NULL)
        return;
    text = strdup(setting);
    for (entry = strtok_r(text, ",", &rest); entry != NULL && peerCount < MAX_PEERS; entry = strtok_r(NULL, ",", &rest)) {
        char *equals = strchr(entry, '=');
        if (equals != NULL)
            *equals = '\0';
        peers[peerCount].id = entry;
        peers[peerCount].name = equals != NULL ? equals + 1 : entry;
        peerCount++;
    }
}

static int find_peer(MonoString *peerID)
{
    char *id = mono_string_to_utf8(peerID);
    int i, found = -1;
    for (i = 0; i < peerCount && found < 0; i++)
        if (strcmp(peers[i].id, id) == 0)
            found = i;
    mono_free(id);
    return found;
}

/* Calls GKExtension's static callback, with one argument or none. */
static void callback(const char *method, void *argument)
{
    void *args[1] = { argument };
    MonoObject *exception = NULL;
    MonoMethod *m;
    if (gkClass == NULL)
        return;
    m = mono_class_get_method_from_name(gkClass, method, argument != NULL ? 1 : 0);
    mono_runtime_invoke(m, NULL, argument != NULL ? args : NULL, &exception);
    if (exception != NULL)
        mono_print_unhandled_exception(exception);
}

static void peer_callback(const char *method, const char *id)
{
    callback(method, mono_string_new(mono_domain_get(), id));
}

static MonoBoolean native_initialize(MonoObject *instance)
{
    gkClass = mono_object_get_class(instance);
    gkInstance = mono_gchandle_new(instance, 0);
    return 1;
}

static void native_start_networking(MonoBoolean serverMode, MonoBoolean autoAction)
{
    int i;
    for (i = 0; i < peerCount; i++) {
        peer_callback("OnPeerAvailable", peers[i].id);
        if (serverMode)
            peer_callback("OnConnectionRequested", peers[i].id);
    }
}

/* Each connected peer sends the bytes back. */
static void native_broadcast_data(MonoArray *data, int length, MonoBoolean reliable)
{
    int i;
    for (i = 0; i < peerCount; i++) {
        if (peers[i].connected) {
            MonoArray *copy = mono_array_new(mono_domain_get(), mono_get_byte_class(), length);
            memcpy(mono_array_addr(copy, char, 0), mono_array_addr(data, char, 0), length);
            callback("OnDataReceived", copy);
        }
    }
}

static void native_connect(MonoString *peerID)
{
    int i = find_peer(peerID);
    if (i < 0) {
        callback("OnConnectionFailed", peerID);
        return;
    }
    peers[i].connected = 1;
    callback("OnPeerConnected", peerID);
}

/* The request is dropped: the peer stays unconnected. */
static void native_deny_connection(MonoString *peerID)
{
}

static void native_disconnect(void)
{
    int i;
    for (i = 0; i < peerCount; i++) {
        if (peers[i].connected) {
            peers[i].connected = 0;
            peer_callback("OnPeerDisconnected", peers[i].id);
        }
    }
}

static MonoString *native_display_name(MonoString *peerID)
{
    int i = find_peer(peerID);
    return i < 0 ? NULL : mono_string_new(mono_domain_get(), peers[i].name);
}

static MonoArray *native_available_peers(void)
{
    MonoArray *ids = mono_array_new(mono_domain_get(), mono_get_string_class(), peerCount);
    int i;
    for (i = 0; i < peerCount; i++)
        mono_array_setref(ids, i, mono_string_new(mono_domain_get(), peers[i].id));
    return ids;
}

int main(int argc, char **argv)
{
    MonoDomain *domain;
    MonoAssembly *assembly;
    int result;
    if (argc < 2) {
        fprintf(stderr, "usage: %s assembly.exe [arguments]\n", argv[0]);
        return 2;
    }
    read_peers();
    mono_config_parse(NULL);
    domain = mono_jit_init(argv[1]);
    mono_add_internal_call("GKExtension::nativeInitializeGKExtension", native_initialize);
    mono_add_internal_call("GKExtension::nativeStartNetworking", native_start_networking);
    mono_add_internal_call("GKExtension::nativeBroadcastData", native_broadcast_data);
    mono_add_internal_call("GKExtension::nativeAcceptConnection", native_connect);
    mono_add_internal_call("GKExtension::nativeDenyConnection", native_deny_connection);
    mono_add_internal_call("GKExtension::nativeDisconnect", native_disconnect);
    mono_add_internal_call("GKExtension::nativeDisplayName", native_display_name);
    mono_add_internal_call("GKExtension::nativeConnectTo", native_connect);
    mono_add_internal_call("GKExtension::nativeAvailablePeers", native_available_peers);
    assembly = mono_domain_assembly_open(domain, argv[1]);
    if (assembly == NULL) {
        fprintf(stderr, "player: cannot open %s\n", argv[1]);
        return 2;
    }
    result = mono_jit_exec(domain, assembly, argc - 1, argv + 1);
    if (result == 0)
        result = mono_environment_exitcode_get();
    mono_jit_cleanup(domain);
    return result;
}
