/* Stand-in for the game server: its worlds, and their handles. */
#include "host.h"
#include <stdio.h>

world_t worlds[MAX_OBJECTS];
int world_count;
table_t world_table = { "world" };

ON_RESET(world_reset)
static void world_reset(void) {
    static const char *names[] = { "overworld", "the_nether", "the_end" };
    memset(worlds, 0, sizeof worlds);
    for (world_count = 0; world_count < 3; world_count++) {
        snprintf(worlds[world_count].name, sizeof worlds[world_count].name, "%s", names[world_count]);
        worlds[world_count].dimension = world_count;
    }
    memset(&world_table, 0, sizeof world_table);
    world_table.name = "world";
}

void world_drop(int handle) IMPORT("[resource-drop]world");
void world_drop(int handle) { table_drop(&world_table, handle); }
