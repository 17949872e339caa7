/* Stand-in for the game server: the server's settings and what it was asked to do. */
#include "host.h"

int server_get_player_count(int handle) IMPORT("[method]server.get-player-count");
int server_get_player_count(int handle) {
    table_get(&server_table, handle);
    return player_count;
}

void server_broadcast(int handle, const char *msg, int len) IMPORT("[method]server.broadcast");
void server_broadcast(int handle, const char *msg, int len) {
    table_get(&server_table, handle);
    host_print("[broadcast] %.*s", len, msg);
}
