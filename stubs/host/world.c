/* Stand-in for the game server: its worlds (blocks, time, weather), their entities, and their
 * handles. */
#include "host.h"
#include <math.h>
#include <stdio.h>

world_t worlds[MAX_OBJECTS];
int world_count;
table_t world_table = { "world" };

entity_t entities[MAX_OBJECTS];
int entity_count;
table_t entity_table = { "entity" };
static entity_t no_entity;

/* Blocks set in any world; every other position holds air (state 0). */
#define MAX_BLOCKS 65536
typedef struct { int world; int x, y, z; uint16_t state; } block_t;
static block_t blocks[MAX_BLOCKS];
static int block_count;

/* The block states the stand-in knows: id, name, then the properties get-block-state gives. */
typedef struct {
    uint16_t id; const char *name; uint8_t luminance, opacity; float hardness;
    uint8_t air, liquid, solid, full_cube, piston, random_ticks;
} block_kind_t;
static const block_kind_t kinds[] = {
    { 0, "air", 0, 0, 0.0f, 1, 0, 0, 0, 0, 0 },
    { 1, "stone", 0, 15, 1.5f, 0, 0, 1, 1, 0, 0 },
    { 10, "dirt", 0, 15, 0.5f, 0, 0, 1, 1, 0, 0 },
    { 86, "water", 0, 1, 100.0f, 0, 1, 0, 0, 1, 0 },
    { 102, "lava", 15, 0, 100.0f, 0, 1, 0, 0, 1, 1 },
};

/* Per dimension (overworld, nether, end): lowest y, build height, sea level, and its name. */
static const struct { int min_y, height, sea_level; const char *name; } dimensions[] = {
    { -64, 384, 63, "overworld" }, { 0, 256, 32, "the_nether" }, { 0, 256, 0, "the_end" },
};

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
    entity_count = block_count = 0;
    memset(&entity_table, 0, sizeof entity_table);
    entity_table.name = "entity";
    memset(&no_entity, 0, sizeof no_entity);
    no_entity.player = no_entity.world = no_entity.custom_name = -1;
}

void world_drop(int handle) IMPORT("[resource-drop]world");
void world_drop(int handle) { table_drop(&world_table, handle); }

/* The host program and the tests reach a world by its index. */
API int host_world_handle(int world) { return table_add(&world_table, world); }

/* Time passes: every world's day time and age advance. */
API void host_world_tick(int ticks) {
    for (int w = 0; w < world_count; w++) { worlds[w].time += ticks; worlds[w].age += ticks; }
}

static const block_kind_t *kind_of(uint16_t state) {
    for (size_t k = 0; k < sizeof kinds / sizeof kinds[0]; k++)
        if (kinds[k].id == state) return &kinds[k];
    return NULL;
}

static int block_find(int w, int x, int y, int z) {
    for (int b = 0; b < block_count; b++)
        if (blocks[b].world == w && blocks[b].x == x && blocks[b].y == y && blocks[b].z == z) return b;
    return -1;
}

static const block_kind_t *block_at(int w, int x, int y, int z) {
    int b = block_find(w, x, y, z);
    return kind_of(b >= 0 ? blocks[b].state : 0);
}

static const char *where(int w) { return w >= 0 ? worlds[w].name : "?"; }

int world_get_block_state_id(int handle, int x, int y, int z) IMPORT("[method]world.get-block-state-id");
int world_get_block_state_id(int handle, int x, int y, int z) {
    return block_at(table_get(&world_table, handle), x, y, z)->id;
}

typedef struct {
    uint16_t id; uint8_t luminance, opacity; float hardness;
    uint8_t air, liquid, solid, full_cube, piston, random_ticks;
} block_state_t;

void world_get_block_state(int handle, int x, int y, int z, block_state_t *ret) IMPORT("[method]world.get-block-state");
void world_get_block_state(int handle, int x, int y, int z, block_state_t *ret) {
    const block_kind_t *k = block_at(table_get(&world_table, handle), x, y, z);
    *ret = (block_state_t){ k->id, k->luminance, k->opacity, k->hardness, k->air, k->liquid, k->solid,
                            k->full_cube, k->piston, k->random_ticks };
}

void world_set_block_state(int handle, int x, int y, int z, int state, int flags) IMPORT("[method]world.set-block-state");
void world_set_block_state(int handle, int x, int y, int z, int state, int flags) {
    int w = table_get(&world_table, handle);
    if (w < 0) return;
    const block_kind_t *k = kind_of((uint16_t)state);
    int min_y = dimensions[worlds[w].dimension].min_y;
    if (!k) { host_print("host: unknown block state %d", state); return; }
    if (y < min_y || y >= min_y + dimensions[worlds[w].dimension].height) {
        host_print("host: (%d, %d, %d) is outside %s", x, y, z, worlds[w].name);
        return;
    }
    int b = block_find(w, x, y, z);
    if (b < 0 && block_count == MAX_BLOCKS) { host_print("host: out of blocks"); return; }
    if (b < 0) blocks[b = block_count++] = (block_t){ w, x, y, z, 0 };
    blocks[b].state = k->id;
    host_print("[%s] block (%d, %d, %d) set to %s, flags %d", worlds[w].name, x, y, z, k->name, flags);
}

int64_t world_get_time_of_day(int handle) IMPORT("[method]world.get-time-of-day");
int64_t world_get_time_of_day(int handle) {
    int w = table_get(&world_table, handle);
    return w >= 0 ? (int64_t)worlds[w].time : 0;
}

void world_set_time_of_day(int handle, int64_t time) IMPORT("[method]world.set-time-of-day");
void world_set_time_of_day(int handle, int64_t time) {
    int w = table_get(&world_table, handle);
    if (w >= 0) worlds[w].time = (uint64_t)time;
}

int64_t world_get_world_age(int handle) IMPORT("[method]world.get-world-age");
int64_t world_get_world_age(int handle) {
    int w = table_get(&world_table, handle);
    return w >= 0 ? (int64_t)worlds[w].age : 0;
}

void world_get_id(int handle, str_t *ret) IMPORT("[method]world.get-id");
void world_get_id(int handle, str_t *ret) { *ret = copy_out(where(table_get(&world_table, handle))); }

void world_get_dimension(int handle, str_t *ret) IMPORT("[method]world.get-dimension");
void world_get_dimension(int handle, str_t *ret) {
    int w = table_get(&world_table, handle);
    *ret = copy_out(w >= 0 ? dimensions[worlds[w].dimension].name : "");
}

int world_get_min_y(int handle) IMPORT("[method]world.get-min-y");
int world_get_min_y(int handle) {
    int w = table_get(&world_table, handle);
    return w >= 0 ? dimensions[worlds[w].dimension].min_y : 0;
}

int world_get_sea_level(int handle) IMPORT("[method]world.get-sea-level");
int world_get_sea_level(int handle) {
    int w = table_get(&world_table, handle);
    return w >= 0 ? dimensions[worlds[w].dimension].sea_level : 0;
}

/* The y of the highest block in the column that is not air (for motion: that is solid or liquid),
 * or one below the lowest y when there is none; the motion-blocking height is one above it. */
static int column_top(int handle, int x, int z, int motion) {
    int w = table_get(&world_table, handle);
    if (w < 0) return 0;
    int top = dimensions[worlds[w].dimension].min_y - 1;
    for (int b = 0; b < block_count; b++) {
        const block_kind_t *k = kind_of(blocks[b].state);
        if (blocks[b].world == w && blocks[b].x == x && blocks[b].z == z && blocks[b].y > top
            && (motion ? k->solid || k->liquid : !k->air))
            top = blocks[b].y;
    }
    return top + motion;
}

int world_get_top_block_y(int handle, int x, int z) IMPORT("[method]world.get-top-block-y");
int world_get_top_block_y(int handle, int x, int z) { return column_top(handle, x, z, 0); }

int world_get_motion_blocking_height(int handle, int x, int z) IMPORT("[method]world.get-motion-blocking-height");
int world_get_motion_blocking_height(int handle, int x, int z) { return column_top(handle, x, z, 1); }

int world_is_raining(int handle) IMPORT("[method]world.is-raining");
int world_is_raining(int handle) {
    int w = table_get(&world_table, handle);
    return w >= 0 && worlds[w].raining;
}

void world_set_raining(int handle, int raining) IMPORT("[method]world.set-raining");
void world_set_raining(int handle, int raining) {
    int w = table_get(&world_table, handle);
    if (w >= 0) worlds[w].raining = raining != 0;
}

int world_is_thundering(int handle) IMPORT("[method]world.is-thundering");
int world_is_thundering(int handle) {
    int w = table_get(&world_table, handle);
    return w >= 0 && worlds[w].thundering;
}

void world_set_thundering(int handle, int thundering) IMPORT("[method]world.set-thundering");
void world_set_thundering(int handle, int thundering) {
    int w = table_get(&world_table, handle);
    if (w >= 0) worlds[w].thundering = thundering != 0;
}

/* What the world was asked to show is printed, with the world's name first. */

void world_broadcast_system_message(int handle, int text, int overlay) IMPORT("[method]world.broadcast-system-message");
void world_broadcast_system_message(int handle, int text, int overlay) {
    char buf[4096] = "";
    int t = table_get(&text_table, text);
    if (t >= 0) text_plain(t, buf, sizeof buf);
    host_print("[%s]%s %s", where(table_get(&world_table, handle)), overlay ? " (overlay)" : "", buf);
}

void world_play_sound(int handle, const char *sound, int len, int category, double x, double y, double z,
                      float volume, float pitch) IMPORT("[method]world.play-sound");
void world_play_sound(int handle, const char *sound, int len, int category, double x, double y, double z,
                      float volume, float pitch) {
    host_print("[%s] sound %.*s (category %d) at (%g, %g, %g), volume %g, pitch %g",
               where(table_get(&world_table, handle)), len, sound, category, x, y, z, volume, pitch);
}

void world_spawn_particle(int handle, const char *particle, int len, double x, double y, double z, double dx,
                          double dy, double dz, float max_speed, int count) IMPORT("[method]world.spawn-particle");
void world_spawn_particle(int handle, const char *particle, int len, double x, double y, double z, double dx,
                          double dy, double dz, float max_speed, int count) {
    host_print("[%s] %d particle(s) %.*s at (%g, %g, %g), offset (%g, %g, %g), max speed %g",
               where(table_get(&world_table, handle)), count, len, particle, x, y, z, dx, dy, dz, max_speed);
}

void world_create_explosion(int handle, double x, double y, double z, float power, int fire, int interaction) IMPORT("[method]world.create-explosion");
void world_create_explosion(int handle, double x, double y, double z, float power, int fire, int interaction) {
    host_print("[%s] explosion at (%g, %g, %g), power %g, fire %d, interaction %d",
               where(table_get(&world_table, handle)), x, y, z, power, fire, interaction);
}

/* ---- entities ---- */

int entity_of_player(int player) {
    for (int e = 0; e < entity_count; e++)
        if (entities[e].player == player) return e;
    if (entity_count == MAX_OBJECTS) return -1;
    entity_t *e = &entities[entity_count];
    memset(e, 0, sizeof *e);
    e->player = player;
    e->custom_name = -1;
    snprintf(e->type, sizeof e->type, "player");
    snprintf(e->uuid, sizeof e->uuid, "%s", players[player].uuid);
    e->pos[0] = e->pos[2] = 0.5;
    e->pos[1] = dimensions[worlds[players[player].world].dimension].sea_level + 1;
    return entity_count++;
}

/* A handle to the player's entity, for the host program and the other parts. */
API int host_player_entity(int player) {
    int e = entity_of_player(player);
    return e >= 0 ? table_add(&entity_table, e) : 0;
}

static entity_t *entity_at(int handle) {
    int e = table_get(&entity_table, handle);
    return e >= 0 ? &entities[e] : &no_entity;
}

/* A player's entity is in the player's world. */
static int *world_of(entity_t *e) { return e->player >= 0 ? &players[e->player].world : &e->world; }

void world_get_entities(int handle, list_t *ret) IMPORT("[method]world.get-entities");
void world_get_entities(int handle, list_t *ret) {
    int w = table_get(&world_table, handle);
    for (int p = 0; p < player_count; p++)
        if (players[p].world == w) entity_of_player(p);
    int *handles = malloc(sizeof(int) * (entity_count + 1));
    int n = 0;
    for (int e = 0; e < entity_count; e++)
        if (w >= 0 && *world_of(&entities[e]) == w && !entities[e].removed) handles[n++] = table_add(&entity_table, e);
    *ret = (list_t){ handles, n };
}

void entity_drop(int handle) IMPORT("[resource-drop]entity");
void entity_drop(int handle) { table_drop(&entity_table, handle); }

int entity_get_id(int handle) IMPORT("[method]entity.get-id");
int entity_get_id(int handle) {
    int e = table_get(&entity_table, handle);
    return e + 1;
}

void entity_get_uuid(int handle, str_t *ret) IMPORT("[method]entity.get-uuid");
void entity_get_uuid(int handle, str_t *ret) { *ret = copy_out(entity_at(handle)->uuid); }

void entity_get_type(int handle, str_t *ret) IMPORT("[method]entity.get-type");
void entity_get_type(int handle, str_t *ret) { *ret = copy_out(entity_at(handle)->type); }

void entity_get_position(int handle, double *ret) IMPORT("[method]entity.get-position");
void entity_get_position(int handle, double *ret) { memcpy(ret, entity_at(handle)->pos, 3 * sizeof(double)); }

void entity_get_velocity(int handle, double *ret) IMPORT("[method]entity.get-velocity");
void entity_get_velocity(int handle, double *ret) { memcpy(ret, entity_at(handle)->velocity, 3 * sizeof(double)); }

void entity_set_velocity(int handle, double x, double y, double z) IMPORT("[method]entity.set-velocity");
void entity_set_velocity(int handle, double x, double y, double z) {
    entity_t *e = entity_at(handle);
    e->velocity[0] = x; e->velocity[1] = y; e->velocity[2] = z;
}

int entity_get_world(int handle) IMPORT("[method]entity.get-world");
int entity_get_world(int handle) {
    int w = *world_of(entity_at(handle));
    return w >= 0 ? table_add(&world_table, w) : 0;
}

float entity_get_yaw(int handle) IMPORT("[method]entity.get-yaw");
float entity_get_yaw(int handle) { return entity_at(handle)->yaw; }

float entity_get_pitch(int handle) IMPORT("[method]entity.get-pitch");
float entity_get_pitch(int handle) { return entity_at(handle)->pitch; }

float entity_get_head_yaw(int handle) IMPORT("[method]entity.get-head-yaw");
float entity_get_head_yaw(int handle) { return entity_at(handle)->head_yaw; }

/* On the ground: the block just under the feet is solid. */
int entity_is_on_ground(int handle) IMPORT("[method]entity.is-on-ground");
int entity_is_on_ground(int handle) {
    entity_t *e = entity_at(handle);
    const block_kind_t *below = block_at(*world_of(e), (int)floor(e->pos[0]), (int)floor(e->pos[1] - 0.001),
                                         (int)floor(e->pos[2]));
    return below->solid;
}

/* A flag's getter and setter, by their import names. */
#define ENTITY_FLAG(field, get, get_name, set, set_name)             \
    int entity_##get(int handle) IMPORT("[method]entity." get_name); \
    int entity_##get(int handle) { return entity_at(handle)->field; } \
    void entity_##set(int handle, int v) IMPORT("[method]entity." set_name); \
    void entity_##set(int handle, int v) { entity_at(handle)->field = v != 0; }

ENTITY_FLAG(sneaking, is_sneaking, "is-sneaking", set_sneaking, "set-sneaking")
ENTITY_FLAG(sprinting, is_sprinting, "is-sprinting", set_sprinting, "set-sprinting")
ENTITY_FLAG(swimming, is_swimming, "is-swimming", set_swimming, "set-swimming")
ENTITY_FLAG(invisible, is_invisible, "is-invisible", set_invisible, "set-invisible")
ENTITY_FLAG(glowing, is_glowing, "is-glowing", set_glowing, "set-glowing")
ENTITY_FLAG(fall_flying, is_fall_flying, "is-fall-flying", set_fall_flying, "set-fall-flying")
ENTITY_FLAG(on_fire, is_on_fire, "is-on-fire", set_on_fire, "set-on-fire")
ENTITY_FLAG(invulnerable, is_invulnerable, "is-invulnerable", set_invulnerable, "set-invulnerable")
ENTITY_FLAG(custom_name_visible, is_custom_name_visible, "is-custom-name-visible", set_custom_name_visible,
            "set-custom-name-visible")

/* The pose follows the flags. */
int entity_get_pose(int handle) IMPORT("[method]entity.get-pose");
int entity_get_pose(int handle) {
    entity_t *e = entity_at(handle);
    return e->fall_flying ? 1 : e->swimming ? 3 : e->sneaking ? 5 : 0;  /* fall-flying, swimming, crouching, standing */
}

int entity_get_fire_ticks(int handle) IMPORT("[method]entity.get-fire-ticks");
int entity_get_fire_ticks(int handle) { return entity_at(handle)->fire_ticks; }

void entity_set_fire_ticks(int handle, int ticks) IMPORT("[method]entity.set-fire-ticks");
void entity_set_fire_ticks(int handle, int ticks) { entity_at(handle)->fire_ticks = ticks; }

/* The name is the custom name where one is set, else the player's name or the entity's type. */
int entity_get_name(int handle) IMPORT("[method]entity.get-name");
int entity_get_name(int handle) {
    entity_t *e = entity_at(handle);
    if (e->custom_name >= 0) return table_add(&text_table, e->custom_name);
    return table_add(&text_table, text_new(e->player >= 0 ? players[e->player].name : e->type));
}

void entity_set_custom_name(int handle, int text) IMPORT("[method]entity.set-custom-name");
void entity_set_custom_name(int handle, int text) { entity_at(handle)->custom_name = table_get(&text_table, text); }

typedef struct { uint8_t some; int32_t text; } option_text_t;

void entity_get_custom_name(int handle, option_text_t *ret) IMPORT("[method]entity.get-custom-name");
void entity_get_custom_name(int handle, option_text_t *ret) {
    entity_t *e = entity_at(handle);
    *ret = (option_text_t){ e->custom_name >= 0, e->custom_name >= 0 ? table_add(&text_table, e->custom_name) : 0 };
}

void entity_teleport(int handle, double x, double y, double z, int world) IMPORT("[method]entity.teleport");
void entity_teleport(int handle, double x, double y, double z, int world) {
    entity_t *e = entity_at(handle);
    int w = table_get(&world_table, world);
    if (w < 0) return;
    *world_of(e) = w;
    e->pos[0] = x; e->pos[1] = y; e->pos[2] = z;
}

void entity_remove(int handle) IMPORT("[method]entity.remove");
void entity_remove(int handle) { entity_at(handle)->removed = 1; }

typedef struct { uint8_t some; int32_t x, y, z; uint8_t face; } option_raycast_t;

/* From the eyes along the look direction, block boundary by block boundary, up to the distance:
 * the first block that is not air (nor a fluid, unless fluids count) is hit on the face the ray
 * entered by. */
void entity_raycast(int handle, double max_distance, int fluids, option_raycast_t *ret) IMPORT("[method]entity.raycast");
void entity_raycast(int handle, double max_distance, int fluids, option_raycast_t *ret) {
    /* Faces entered when stepping +/- along x, y, z: west/east, down/up, north/south. */
    static const int faces[3][2] = { { 4, 5 }, { 0, 1 }, { 2, 3 } };
    entity_t *e = entity_at(handle);
    double yaw = e->yaw * M_PI / 180, pitch = e->pitch * M_PI / 180;
    double origin[3] = { e->pos[0], e->pos[1] + (e->player >= 0 ? 1.62 : 0), e->pos[2] };
    double dir[3] = { -sin(yaw) * cos(pitch), -sin(pitch), cos(yaw) * cos(pitch) };
    int block[3], step[3];
    double next[3], delta[3];
    for (int a = 0; a < 3; a++) {
        block[a] = (int)floor(origin[a]);
        step[a] = dir[a] > 0 ? 1 : -1;
        delta[a] = dir[a] != 0 ? fabs(1 / dir[a]) : INFINITY;
        next[a] = dir[a] > 0 ? (block[a] + 1 - origin[a]) * delta[a] : dir[a] < 0 ? (origin[a] - block[a]) * delta[a] : INFINITY;
    }
    *ret = (option_raycast_t){ 0 };
    for (;;) {
        int a = next[0] <= next[1] ? (next[0] <= next[2] ? 0 : 2) : (next[1] <= next[2] ? 1 : 2);
        if (next[a] > max_distance) return;
        block[a] += step[a];
        next[a] += delta[a];
        const block_kind_t *k = block_at(*world_of(e), block[0], block[1], block[2]);
        if (!k->air && (!k->liquid || fluids)) {
            *ret = (option_raycast_t){ 1, block[0], block[1], block[2], (uint8_t)faces[a][step[a] < 0] };
            return;
        }
    }
}
