/* Stand-in for the game server: block entities, and command blocks with the command they hold. */
#include "host.h"
#include <stdio.h>

typedef struct {
    char location[64];              /* resource location of the block entity's type */
    int x, y, z;
    uint32_t id;                    /* the stand-in numbers its block entities from 1 */
    int dirty;
} block_entity_t;

typedef struct {
    int block_entity;               /* block entity index */
    char *command, *last_output;
    int track_output, is_auto, condition_met, powered;
    uint32_t success_count;
} command_block_t;

static block_entity_t block_entities[256];
static int block_entity_count;
static command_block_t command_blocks[256];
static int command_block_count;
static table_t block_entity_table = { "block-entity" };
static table_t command_block_table = { "command-block-entity" };

ON_RESET(blockentity_reset)
static void blockentity_reset(void) {
    for (int i = 0; i < command_block_count; i++) {
        free(command_blocks[i].command);
        free(command_blocks[i].last_output);
    }
    block_entity_count = command_block_count = 0;
    memset(&block_entity_table, 0, sizeof block_entity_table);
    block_entity_table.name = "block-entity";
    memset(&command_block_table, 0, sizeof command_block_table);
    command_block_table.name = "command-block-entity";
}

/* The host program places a command block holding a command at a position; returns a
 * command-block-entity handle for it. A placed block is dirty until saved. */
API int host_command_block(int x, int y, int z, const char *command) {
    if (block_entity_count == 256 || command_block_count == 256) return 0;
    int e = block_entity_count++;
    block_entities[e] = (block_entity_t){ "minecraft:command_block", x, y, z, (uint32_t)e + 1, 1 };
    int c = command_block_count++;
    command_blocks[c] = (command_block_t){ e, strdup(command), strdup(""), 1, 0, 1, 1, 0 };
    return table_add(&command_block_table, c);
}

/* A new handle to the same command block, for each time the plugin is given it. */
API int host_command_block_handle(int handle) {
    int c = table_get(&command_block_table, handle);
    return c >= 0 ? table_add(&command_block_table, c) : 0;
}

/* What the command run from the block answered: its last output (none: NULL; kept if the block
 * tracks output) and its success count. */
API void host_command_block_result(int handle, const char *output, int success_count) {
    int c = table_get(&command_block_table, handle);
    if (c < 0) return;
    command_block_t *b = &command_blocks[c];
    if (b->track_output && output) {
        free(b->last_output);
        b->last_output = strdup(output);
    }
    b->success_count = (uint32_t)success_count;
    block_entities[b->block_entity].dirty = 1;
}

static block_entity_t *entity(int handle) {
    int e = table_get(&block_entity_table, handle);
    return e >= 0 ? &block_entities[e] : NULL;
}

void block_entity_resource_location(int handle, str_t *ret) IMPORT("[method]block-entity.resource-location");
void block_entity_resource_location(int handle, str_t *ret) {
    block_entity_t *e = entity(handle);
    *ret = copy_out(e ? e->location : "");
}

void block_entity_get_position(int handle, int32_t *ret) IMPORT("[method]block-entity.get-position");
void block_entity_get_position(int handle, int32_t *ret) {
    block_entity_t *e = entity(handle);
    ret[0] = e ? e->x : 0;
    ret[1] = e ? e->y : 0;
    ret[2] = e ? e->z : 0;
}

int block_entity_get_id(int handle) IMPORT("[method]block-entity.get-id");
int block_entity_get_id(int handle) {
    block_entity_t *e = entity(handle);
    return e ? (int)e->id : 0;
}

int block_entity_is_dirty(int handle) IMPORT("[method]block-entity.is-dirty");
int block_entity_is_dirty(int handle) {
    block_entity_t *e = entity(handle);
    return e ? e->dirty : 0;
}

void block_entity_clear_dirty(int handle) IMPORT("[method]block-entity.clear-dirty");
void block_entity_clear_dirty(int handle) {
    block_entity_t *e = entity(handle);
    if (e) e->dirty = 0;
}

void block_entity_drop(int handle) IMPORT("[resource-drop]block-entity");
void block_entity_drop(int handle) { table_drop(&block_entity_table, handle); }

static command_block_t *command_block(int handle) {
    int c = table_get(&command_block_table, handle);
    return c >= 0 ? &command_blocks[c] : NULL;
}

int command_block_get_block_entity(int handle) IMPORT("[method]command-block-entity.get-block-entity");
int command_block_get_block_entity(int handle) {
    command_block_t *b = command_block(handle);
    return b ? table_add(&block_entity_table, b->block_entity) : 0;
}

void command_block_command(int handle, str_t *ret) IMPORT("[method]command-block-entity.command");
void command_block_command(int handle, str_t *ret) {
    command_block_t *b = command_block(handle);
    *ret = copy_out(b ? b->command : "");
}

void command_block_last_output(int handle, str_t *ret) IMPORT("[method]command-block-entity.last-output");
void command_block_last_output(int handle, str_t *ret) {
    command_block_t *b = command_block(handle);
    *ret = copy_out(b ? b->last_output : "");
}

int command_block_track_output(int handle) IMPORT("[method]command-block-entity.track-output");
int command_block_track_output(int handle) {
    command_block_t *b = command_block(handle);
    return b ? b->track_output : 0;
}

int command_block_success_count(int handle) IMPORT("[method]command-block-entity.success-count");
int command_block_success_count(int handle) {
    command_block_t *b = command_block(handle);
    return b ? (int)b->success_count : 0;
}

int command_block_auto(int handle) IMPORT("[method]command-block-entity.auto");
int command_block_auto(int handle) {
    command_block_t *b = command_block(handle);
    return b ? b->is_auto : 0;
}

int command_block_condition_met(int handle) IMPORT("[method]command-block-entity.condition-met");
int command_block_condition_met(int handle) {
    command_block_t *b = command_block(handle);
    return b ? b->condition_met : 0;
}

int command_block_powered(int handle) IMPORT("[method]command-block-entity.powered");
int command_block_powered(int handle) {
    command_block_t *b = command_block(handle);
    return b ? b->powered : 0;
}

void command_block_drop(int handle) IMPORT("[resource-drop]command-block-entity");
void command_block_drop(int handle) { table_drop(&command_block_table, handle); }
