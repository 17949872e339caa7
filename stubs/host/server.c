/* Stand-in for the game server: the server's settings and what it was asked to do. */
#include "host.h"
#include <stdio.h>

/* The settings, as stored numbers and flags; tps and mspt are plain stored numbers too. */
static struct {
    int max_players, difficulty, hardcore, online_mode, whitelist, allow_nether, allow_end;
    int view_distance, simulation_distance, default_gamemode;
    double tps, mspt;
    char motd[256];
} settings;

ON_RESET(settings_reset)
static void settings_reset(void) {
    settings.max_players = 20;
    settings.difficulty = 2;            /* normal */
    settings.hardcore = 0;
    settings.online_mode = 1;
    settings.whitelist = 0;
    settings.allow_nether = settings.allow_end = 1;
    settings.view_distance = 10;
    settings.simulation_distance = 10;
    settings.default_gamemode = 0;      /* survival */
    settings.tps = 20.0;
    settings.mspt = 50.0;
    snprintf(settings.motd, sizeof settings.motd, "A stand-in server");
}

/* An option of a resource as it crosses: a byte flag, then the handle. */
typedef struct { uint8_t some; int32_t handle; } option_handle_t;

#define GETTER(type, fn, name, value) \
    type server_##fn(int handle) IMPORT("[method]server." name); \
    type server_##fn(int handle) { \
        table_get(&server_table, handle); \
        return value; \
    }
GETTER(int, get_max_players, "get-max-players", settings.max_players)
GETTER(int, get_difficulty, "get-difficulty", settings.difficulty)
GETTER(int, is_hardcore, "is-hardcore", settings.hardcore)
GETTER(int, is_online_mode, "is-online-mode", settings.online_mode)
GETTER(int, has_whitelist, "has-whitelist", settings.whitelist)
GETTER(int, get_allow_nether, "get-allow-nether", settings.allow_nether)
GETTER(int, get_allow_end, "get-allow-end", settings.allow_end)
GETTER(int, get_view_distance, "get-view-distance", settings.view_distance)
GETTER(int, get_simulation_distance, "get-simulation-distance", settings.simulation_distance)
GETTER(int, get_default_gamemode, "get-default-gamemode", settings.default_gamemode)
GETTER(double, get_tps, "get-tps", settings.tps)
GETTER(double, get_mspt, "get-mspt", settings.mspt)

int server_get_player_count(int handle) IMPORT("[method]server.get-player-count");
int server_get_player_count(int handle) {
    table_get(&server_table, handle);
    return player_count;
}

void server_get_motd(int handle, str_t *ret) IMPORT("[method]server.get-motd");
void server_get_motd(int handle, str_t *ret) {
    table_get(&server_table, handle);
    *ret = copy_out(settings.motd);
}

/* Every player that joined, each as a new handle. */
void server_get_all_players(int handle, list_t *ret) IMPORT("[method]server.get-all-players");
void server_get_all_players(int handle, list_t *ret) {
    table_get(&server_table, handle);
    int32_t *handles = malloc(sizeof(int32_t) * (player_count + 1));
    for (int i = 0; i < player_count; i++) handles[i] = table_add(&player_table, i);
    ret->ptr = handles;
    ret->len = player_count;
}

void server_get_player_by_name(int handle, const char *ptr, int len, option_handle_t *ret) IMPORT("[method]server.get-player-by-name");
void server_get_player_by_name(int handle, const char *ptr, int len, option_handle_t *ret) {
    table_get(&server_table, handle);
    char *name = copy_in(ptr, len);
    int p = player_find(name);
    free(name);
    *ret = (option_handle_t){ p >= 0, p >= 0 ? table_add(&player_table, p) : 0 };
}

/* The host program reads a player's uuid (to look them up by it). */
API const char *host_player_uuid(int player) { return players[player].uuid; }

void server_get_player_by_uuid(int handle, const char *ptr, int len, option_handle_t *ret) IMPORT("[method]server.get-player-by-uuid");
void server_get_player_by_uuid(int handle, const char *ptr, int len, option_handle_t *ret) {
    table_get(&server_table, handle);
    char *uuid = copy_in(ptr, len);
    int p = -1;
    for (int i = 0; i < player_count && p < 0; i++)
        if (strcmp(players[i].uuid, uuid) == 0) p = i;
    free(uuid);
    *ret = (option_handle_t){ p >= 0, p >= 0 ? table_add(&player_table, p) : 0 };
}

void server_get_all_worlds(int handle, list_t *ret) IMPORT("[method]server.get-all-worlds");
void server_get_all_worlds(int handle, list_t *ret) {
    table_get(&server_table, handle);
    int32_t *handles = malloc(sizeof(int32_t) * (world_count + 1));
    for (int i = 0; i < world_count; i++) handles[i] = table_add(&world_table, i);
    ret->ptr = handles;
    ret->len = world_count;
}

void server_get_world_by_name(int handle, const char *ptr, int len, option_handle_t *ret) IMPORT("[method]server.get-world-by-name");
void server_get_world_by_name(int handle, const char *ptr, int len, option_handle_t *ret) {
    table_get(&server_table, handle);
    char *name = copy_in(ptr, len);
    int w = -1;
    for (int i = 0; i < world_count && w < 0; i++)
        if (strcmp(worlds[i].name, name) == 0) w = i;
    free(name);
    *ret = (option_handle_t){ w >= 0, w >= 0 ? table_add(&world_table, w) : 0 };
}

int server_create_world(int handle, const char *ptr, int len, int dimension) IMPORT("[method]server.create-world");
int server_create_world(int handle, const char *ptr, int len, int dimension) {
    table_get(&server_table, handle);
    if (world_count == MAX_OBJECTS) return 0;
    int w = world_count++;
    memset(&worlds[w], 0, sizeof worlds[w]);
    snprintf(worlds[w].name, sizeof worlds[w].name, "%.*s", len, ptr);
    worlds[w].dimension = dimension;
    host_print("[server] created world %s", worlds[w].name);
    return table_add(&world_table, w);
}

void server_broadcast(int handle, const char *msg, int len) IMPORT("[method]server.broadcast");
void server_broadcast(int handle, const char *msg, int len) {
    table_get(&server_table, handle);
    host_print("[broadcast] %.*s", len, msg);
}

/* The host program runs a command line as a sender, as its console does. */
static void (*command_runner)(int sender, const char *line);
API void host_set_command_runner(void (*runner)(int, const char *)) { command_runner = runner; }

/* The sender is a variant: tag 0 the console, tag 1 a player with its handle. */
void server_execute_command(int handle, const char *cmd, int len, int tag, int player) IMPORT("[method]server.execute-command");
void server_execute_command(int handle, const char *cmd, int len, int tag, int player) {
    table_get(&server_table, handle);
    int p = tag == 0 ? -1 : table_get(&player_table, player);
    if (tag != 0 && p < 0) return;
    char *line = copy_in(cmd, len);
    host_print("[server] %s executed: %s", p < 0 ? "console" : players[p].name, line);
    int sender = p < 0 ? host_console_sender() : host_player_sender(p);
    if (command_runner) command_runner(sender, line);
    sender_drop(sender);
    free(line);
}

void server_broadcast_tab_list_header_footer(int handle, int header, int footer) IMPORT("[method]server.broadcast-tab-list-header-footer");
void server_broadcast_tab_list_header_footer(int handle, int header, int footer) {
    char top[1024], bottom[1024];
    table_get(&server_table, handle);
    host_text_plain(header, top, sizeof top);
    host_text_plain(footer, bottom, sizeof bottom);
    host_print("[tab list] header: %s | footer: %s", top, bottom);
}
