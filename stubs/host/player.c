/* Stand-in for the game server: the players that joined, and their handles. */
#include "host.h"
#include <stdio.h>

player_t players[MAX_OBJECTS];
int player_count;
table_t player_table = { "player" };

ON_RESET(player_reset)
static void player_reset(void) {
    player_count = 0;
    memset(&player_table, 0, sizeof player_table);
    player_table.name = "player";
}

int player_find(const char *name) {
    for (int i = 0; i < player_count; i++)
        if (strcmp(players[i].name, name) == 0) return i;
    return -1;
}

/* A player joins: the host program calls this for `join NAME`; returns the player's index. */
API int host_join(const char *name) {
    int i = player_find(name);
    if (i >= 0 || player_count == MAX_OBJECTS) return i;
    i = player_count++;
    memset(&players[i], 0, sizeof players[i]);
    snprintf(players[i].name, sizeof players[i].name, "%s", name);
    unsigned hash = 2166136261u;
    for (const char *c = name; *c; c++) hash = (hash ^ (unsigned char)*c) * 16777619u;
    snprintf(players[i].uuid, sizeof players[i].uuid, "%08x-0000-4000-8000-%012x", hash, i + 1);
    players[i].world = 0;
    return i;
}

API int host_player_find(const char *name) { return player_find(name); }
API int host_player_handle(int player) { return table_add(&player_table, player); }

void player_drop(int handle) IMPORT("[resource-drop]player");
void player_drop(int handle) { table_drop(&player_table, handle); }

void player_get_name(int handle, str_t *ret) IMPORT("[method]player.get-name");
void player_get_name(int handle, str_t *ret) {
    int p = table_get(&player_table, handle);
    *ret = copy_out(p >= 0 ? players[p].name : "");
}
