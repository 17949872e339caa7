/* Stand-in for the game server: the commands the plugin builds and registers, parsing a typed
 * command line by the registered tree into consumed arguments, and the command senders. Not the
 * real server; plain in-memory state. */
#include "host.h"
#include <errno.h>
#include <math.h>
#include <stddef.h>
#include <stdio.h>

/* argument-type cases, in interface order */
enum { AT_BOOL, AT_FLOAT, AT_DOUBLE, AT_INTEGER, AT_LONG, AT_STRING, AT_ENTITIES, AT_ENTITY, AT_PLAYERS,
       AT_GAME_PROFILE, AT_BLOCK_POS, AT_POSITION3D, AT_POSITION2D, AT_BLOCK_STATE, AT_BLOCK_PREDICATE,
       AT_ITEM, AT_ITEM_PREDICATE, AT_COMPONENT, AT_ROTATION, AT_RESOURCE_LOCATION, AT_ENTITY_ANCHOR,
       AT_GAMEMODE, AT_DIFFICULTY, AT_TIME, AT_RESOURCE };
/* arg cases, in interface order */
enum { ARG_ENTITIES, ARG_ENTITY, ARG_PLAYERS, ARG_BLOCK_POS, ARG_POS3D, ARG_POS2D, ARG_ROTATION, ARG_GAME_MODE,
       ARG_DIFFICULTY, ARG_ITEM, ARG_ITEM_PREDICATE, ARG_RESOURCE_LOCATION, ARG_BLOCK, ARG_BLOCK_PREDICATE,
       ARG_BOSSBAR_COLOR, ARG_BOSSBAR_STYLE, ARG_PARTICLE, ARG_MSG, ARG_TEXT_COMPONENT, ARG_TIME, ARG_NUM,
       ARG_BOOL, ARG_SIMPLE, ARG_SOUND_CATEGORY, ARG_DAMAGE_TYPE, ARG_EFFECT, ARG_ENCHANTMENT,
       ARG_ENTITY_ANCHOR };
enum { NUM_F64, NUM_F32, NUM_I32, NUM_I64 };
enum { STRING_SINGLE_WORD, STRING_QUOTABLE, STRING_GREEDY };
enum { SENDER_RCON, SENDER_CONSOLE, SENDER_PLAYER, SENDER_COMMAND_BLOCK, SENDER_DUMMY };
#define LOCALE_EN_US 25  /* en_us in the locale enum's order */

/* ---- values as they cross (fields at natural alignment, variant payloads at 8) ---- */

typedef struct { uint8_t tag; union { double f64; float f32; int32_t i32; int64_t i64; } v; } number_t;
typedef struct { uint8_t tag; number_t pair[2]; } not_in_bounds_t;  /* the value given, then the bound */
typedef struct { uint8_t tag; union { number_t ok; not_in_bounds_t err; } v; } num_result_t;
typedef struct {
    uint8_t tag;
    union {
        list_t list;        /* entities, players: handles (player indices while held here) */
        int32_t handle;     /* entity, text-component (player / text index while held here) */
        struct { int32_t x, y, z; } block_pos;
        struct { double x, y, z; } pos3d;
        struct { double x, z; } pos2d;
        struct { float yaw; uint8_t yaw_relative; float pitch; uint8_t pitch_relative; } rotation;
        uint8_t small;      /* bool and the enums */
        str_t str;
        int32_t time;
        num_result_t num;
    } v;
} arg_t;
_Static_assert(offsetof(arg_t, v) == 8 && offsetof(num_result_t, v) == 8 && offsetof(not_in_bounds_t, pair) == 8,
               "variant payloads sit at 8");

typedef struct { uint8_t tag; int32_t handle0, handle1; } sender_type_t;
typedef struct { uint8_t present; int32_t handle; } option_handle_t;
typedef struct { uint8_t present; double x, y, z; } option_position_t;

/* ---- command trees: a command is the root node of its tree ---- */

enum { NODE_ROOT, NODE_LITERAL, NODE_ARGUMENT };
typedef struct {
    int kind; char *name; char *description;
    int type, has_min, has_max;          /* argument nodes: the argument-type case and its bounds */
    union { float f; double d; int32_t i; int64_t l; } min, max;
    int32_t value;                       /* string type, or the time's minimum */
    char *resource;
    int children[32]; int child_count;
    int has_executor; uint32_t executor;
    int has_requirement; uint32_t requirement;
} node_t;

static node_t nodes[MAX_OBJECTS];
static int node_count;
static table_t command_table = { "command" };
static table_t node_table = { "command-node" };

/* ---- senders and consumed args, kept by handle ---- */

typedef struct {
    int kind, player, block_entity, world;
    int level, locale;
    int has_position; double position[3];
    int receive_feedback, broadcast_to_ops, track_output;
    char **messages; int message_count;
    int success_count;
} sender_t;

typedef struct { int count; char *names[32]; arg_t values[32]; } args_t;

static sender_t senders[MAX_HANDLES];
static table_t sender_table = { "command-sender" };
static args_t *arg_sets[MAX_HANDLES];
static table_t args_table = { "consumed-args" };

static void free_arg(arg_t *a) {
    switch (a->tag) {
    case ARG_ENTITIES: case ARG_PLAYERS: free(a->v.list.ptr); break;
    case ARG_ITEM: case ARG_ITEM_PREDICATE: case ARG_RESOURCE_LOCATION: case ARG_BLOCK: case ARG_BLOCK_PREDICATE:
    case ARG_PARTICLE: case ARG_MSG: case ARG_SIMPLE: case ARG_DAMAGE_TYPE: case ARG_EFFECT: case ARG_ENCHANTMENT:
        free(a->v.str.ptr); break;
    }
}

static void free_args(int handle) {
    args_t *set = arg_sets[handle];
    if (!set) return;
    for (int i = 0; i < set->count; i++) { free(set->names[i]); free_arg(&set->values[i]); }
    free(set);
    arg_sets[handle] = NULL;
}

static void free_sender(int handle) {
    for (int i = 0; i < senders[handle].message_count; i++) free(senders[handle].messages[i]);
    free(senders[handle].messages);
    memset(&senders[handle], 0, sizeof senders[handle]);
}

ON_RESET(command_reset)
static void command_reset(void) {
    for (int i = 0; i < node_count; i++) { free(nodes[i].name); free(nodes[i].description); free(nodes[i].resource); }
    node_count = 0;
    for (int h = 0; h < MAX_HANDLES; h++) { free_args(h); free_sender(h); }
    memset(&command_table, 0, sizeof command_table); command_table.name = "command";
    memset(&node_table, 0, sizeof node_table); node_table.name = "command-node";
    memset(&sender_table, 0, sizeof sender_table); sender_table.name = "command-sender";
    memset(&args_table, 0, sizeof args_table); args_table.name = "consumed-args";
}

static int node_new(int kind, const char *name, int len) {
    if (node_count == MAX_OBJECTS) { host_print("host: out of command nodes"); return -1; }
    node_t *n = &nodes[node_count];
    memset(n, 0, sizeof *n);
    n->kind = kind;
    n->name = copy_in(name, len);
    return node_count++;
}

static void node_then(int parent, int child) {
    if (parent < 0 || child < 0 || nodes[parent].child_count == 32) return;
    nodes[parent].children[nodes[parent].child_count++] = child;
}

int command_new(const char *name, int name_len, const char *description, int description_len) IMPORT("[constructor]command");
int command_new(const char *name, int name_len, const char *description, int description_len) {
    int n = node_new(NODE_ROOT, name, name_len);
    if (n < 0) return 0;
    nodes[n].description = copy_in(description, description_len);
    return table_add(&command_table, n);
}

void command_then(int command, int node) IMPORT("[method]command.then");
void command_then(int command, int node) { node_then(table_get(&command_table, command), table_get(&node_table, node)); }

void command_execute(int command, int handler) IMPORT("[method]command.execute-with-handler-id");
void command_execute(int command, int handler) {
    int n = table_get(&command_table, command);
    if (n >= 0) { nodes[n].has_executor = 1; nodes[n].executor = (uint32_t)handler; }
}

void command_drop(int handle) IMPORT("[resource-drop]command");
void command_drop(int handle) { table_drop(&command_table, handle); }

int command_node_literal(const char *name, int len) IMPORT("[static]command-node.literal");
int command_node_literal(const char *name, int len) {
    int n = node_new(NODE_LITERAL, name, len);
    return n < 0 ? 0 : table_add(&node_table, n);
}

/* The argument type comes flattened: its case, then four slots shared by every case (see
 * CommandNodeInterop.LowerArgumentType): f0 the first option's flag, the string type, the time or
 * the resource's pointer; f1 the first value's bits or the resource's length; f2 the second
 * option's flag; f3 the second value's bits. */
int command_node_argument(const char *name, int len, int type, intptr_t f0, int64_t f1, int32_t f2, int64_t f3) IMPORT("[static]command-node.argument");
int command_node_argument(const char *name, int len, int type, intptr_t f0, int64_t f1, int32_t f2, int64_t f3) {
    int i = node_new(NODE_ARGUMENT, name, len);
    if (i < 0) return 0;
    node_t *n = &nodes[i];
    n->type = type;
    switch (type) {
    case AT_FLOAT: case AT_DOUBLE: case AT_INTEGER: case AT_LONG:
        n->has_min = f0 != 0;
        n->has_max = f2 != 0;
        if (type == AT_FLOAT) { uint32_t lo = (uint32_t)f1, hi = (uint32_t)f3; memcpy(&n->min.f, &lo, 4); memcpy(&n->max.f, &hi, 4); }
        else if (type == AT_DOUBLE) { memcpy(&n->min.d, &f1, 8); memcpy(&n->max.d, &f3, 8); }
        else if (type == AT_INTEGER) { n->min.i = (int32_t)f1; n->max.i = (int32_t)f3; }
        else { n->min.l = f1; n->max.l = f3; }
        break;
    case AT_STRING: case AT_TIME: n->value = (int32_t)f0; break;
    case AT_RESOURCE: n->resource = copy_in((const char *)f0, (int)f1); break;
    }
    return table_add(&node_table, i);
}

void command_node_then(int node, int child) IMPORT("[method]command-node.then");
void command_node_then(int node, int child) { node_then(table_get(&node_table, node), table_get(&node_table, child)); }

void command_node_execute(int node, int handler) IMPORT("[method]command-node.execute-with-handler-id");
void command_node_execute(int node, int handler) {
    int n = table_get(&node_table, node);
    if (n >= 0) { nodes[n].has_executor = 1; nodes[n].executor = (uint32_t)handler; }
}

/* Stored with the node; no export asks the plugin about a requirement, so nothing calls it. */
void command_node_require(int node, int handler) IMPORT("[method]command-node.require-with-handler-id");
void command_node_require(int node, int handler) {
    int n = table_get(&node_table, node);
    if (n >= 0) { nodes[n].has_requirement = 1; nodes[n].requirement = (uint32_t)handler; }
}

void command_node_drop(int handle) IMPORT("[resource-drop]command-node");
void command_node_drop(int handle) { table_drop(&node_table, handle); }

/* ---- senders ---- */

static int sender_new(int kind, int level) {
    int h = table_add(&sender_table, 0);
    if (!h) return 0;
    sender_t *s = &senders[h];
    s->kind = kind;
    s->player = s->block_entity = s->world = -1;
    s->level = level;
    s->locale = LOCALE_EN_US;
    s->receive_feedback = s->broadcast_to_ops = s->track_output = 1;
    return h;
}

static sender_t *sender_get(int handle) { return table_get(&sender_table, handle) >= 0 ? &senders[handle] : NULL; }

/* The host program makes a sender for each command it runs; a player's has the player's
 * permission level and position, the console has level 4 and no position. */
API int host_console_sender(void) { return sender_new(SENDER_CONSOLE, 4); }

API int host_player_sender(int player) {
    int h = sender_new(SENDER_PLAYER, players[player].permission_level);
    if (h) {
        senders[h].player = player;
        senders[h].has_position = 1;
        memcpy(senders[h].position, entities[entity_of_player(player)].pos, sizeof senders[h].position);
    }
    return h;
}

/* A command block's sender: its command-block-entity handle, the index of its world, and its
 * block's position. */
API int host_command_block_sender(int command_block_entity_handle, int world) {
    int h = sender_new(SENDER_COMMAND_BLOCK, 2);
    if (h) {
        senders[h].block_entity = command_block_entity_handle;
        senders[h].world = world;
        int block = command_block_get_block_entity(command_block_entity_handle), pos[3];
        block_entity_get_position(block, pos);
        block_entity_drop(block);
        senders[h].has_position = 1;
        for (int i = 0; i < 3; i++) senders[h].position[i] = pos[i];
    }
    return h;
}

API void host_sender_set_permission_level(int sender, int level) { sender_t *s = sender_get(sender); if (s) s->level = level; }

API void host_sender_set_position(int sender, double x, double y, double z) {
    sender_t *s = sender_get(sender);
    if (s) { s->has_position = 1; s->position[0] = x; s->position[1] = y; s->position[2] = z; }
}

API const char *host_sender_name(int sender) {
    sender_t *s = sender_get(sender);
    if (!s) return "";
    return s->kind == SENDER_PLAYER ? players[s->player].name : s->kind == SENDER_CONSOLE ? "console" : "command block";
}

API int host_sender_message_count(int sender) { sender_t *s = sender_get(sender); return s ? s->message_count : 0; }
API const char *host_sender_message(int sender, int index) {
    sender_t *s = sender_get(sender);
    return s && index >= 0 && index < s->message_count ? s->messages[index] : NULL;
}
API int host_sender_success_count(int sender) { sender_t *s = sender_get(sender); return s ? s->success_count : 0; }

static int sender_world(sender_t *s) { return s->kind == SENDER_PLAYER ? players[s->player].world : s->world; }

void sender_get_type(int sender, sender_type_t *ret) IMPORT("[method]command-sender.get-command-sender-type");
void sender_get_type(int sender, sender_type_t *ret) {
    sender_t *s = sender_get(sender);
    memset(ret, 0, sizeof *ret);
    if (!s) return;
    ret->tag = (uint8_t)s->kind;
    if (s->kind == SENDER_PLAYER) ret->handle0 = table_add(&player_table, s->player);
    if (s->kind == SENDER_COMMAND_BLOCK) { ret->handle0 = host_command_block_handle(s->block_entity); ret->handle1 = table_add(&world_table, s->world); }
}

void sender_send_message(int sender, int text) IMPORT("[method]command-sender.send-message");
void sender_send_message(int sender, int text) {
    sender_t *s = sender_get(sender);
    int t = table_get(&text_table, text);
    if (!s || t < 0) return;
    char buf[4096] = "";
    text_plain(t, buf, sizeof buf);
    s->messages = realloc(s->messages, (s->message_count + 1) * sizeof *s->messages);
    s->messages[s->message_count++] = strdup(buf);
}

void sender_set_success_count(int sender, int count) IMPORT("[method]command-sender.set-success-count");
void sender_set_success_count(int sender, int count) { sender_t *s = sender_get(sender); if (s) s->success_count = count; }

int sender_is_player(int sender) IMPORT("[method]command-sender.is-player");
int sender_is_player(int sender) { sender_t *s = sender_get(sender); return s && s->kind == SENDER_PLAYER; }

int sender_is_console(int sender) IMPORT("[method]command-sender.is-console");
int sender_is_console(int sender) { sender_t *s = sender_get(sender); return s && s->kind == SENDER_CONSOLE; }

void sender_as_player(int sender, option_handle_t *ret) IMPORT("[method]command-sender.as-player");
void sender_as_player(int sender, option_handle_t *ret) {
    sender_t *s = sender_get(sender);
    memset(ret, 0, sizeof *ret);
    if (s && s->kind == SENDER_PLAYER) { ret->present = 1; ret->handle = table_add(&player_table, s->player); }
}

int sender_permission_level(int sender) IMPORT("[method]command-sender.permission-level");
int sender_permission_level(int sender) { sender_t *s = sender_get(sender); return s ? s->level : 0; }

int sender_has_permission_level(int sender, int level) IMPORT("[method]command-sender.has-permission-level");
int sender_has_permission_level(int sender, int level) { sender_t *s = sender_get(sender); return s && s->level >= level; }

/* The console has every permission; a player's follow what the permissions part says. */
int sender_has_permission(int sender, int server, const char *node, int len) IMPORT("[method]command-sender.has-permission");
int sender_has_permission(int sender, int server, const char *node, int len) {
    sender_t *s = sender_get(sender);
    table_get(&server_table, server);
    if (!s) return 0;
    if (s->kind == SENDER_CONSOLE) return 1;
    if (s->kind != SENDER_PLAYER) return s->level >= 2;
    char *copy = copy_in(node, len);
    int granted = player_has_permission(s->player, copy);
    free(copy);
    return granted;
}

void sender_position(int sender, option_position_t *ret) IMPORT("[method]command-sender.position");
void sender_position(int sender, option_position_t *ret) {
    sender_t *s = sender_get(sender);
    memset(ret, 0, sizeof *ret);
    if (!s || !s->has_position) return;
    ret->present = 1; ret->x = s->position[0]; ret->y = s->position[1]; ret->z = s->position[2];
}

void sender_world_of(int sender, option_handle_t *ret) IMPORT("[method]command-sender.world");
void sender_world_of(int sender, option_handle_t *ret) {
    sender_t *s = sender_get(sender);
    memset(ret, 0, sizeof *ret);
    if (s && sender_world(s) >= 0) { ret->present = 1; ret->handle = table_add(&world_table, sender_world(s)); }
}

int sender_get_locale(int sender) IMPORT("[method]command-sender.get-locale");
int sender_get_locale(int sender) { sender_t *s = sender_get(sender); return s ? s->locale : LOCALE_EN_US; }

int sender_should_receive_feedback(int sender) IMPORT("[method]command-sender.should-receive-feedback");
int sender_should_receive_feedback(int sender) { sender_t *s = sender_get(sender); return s && s->receive_feedback; }

int sender_should_broadcast(int sender) IMPORT("[method]command-sender.should-broadcast-console-to-ops");
int sender_should_broadcast(int sender) { sender_t *s = sender_get(sender); return s && s->broadcast_to_ops; }

int sender_should_track_output(int sender) IMPORT("[method]command-sender.should-track-output");
int sender_should_track_output(int sender) { sender_t *s = sender_get(sender); return s && s->track_output; }

void sender_drop(int handle) IMPORT("[resource-drop]command-sender");
void sender_drop(int handle) {
    if (table_get(&sender_table, handle) < 0) return;
    free_sender(handle);
    table_drop(&sender_table, handle);
}

/* ---- consumed args ---- */

/* Strings, lists and handles are made anew for the plugin at each read; a key the command line
 * did not give is no case at all, as a trap would end the call. */
void consumed_args_get_value(int args, const char *key, int len, arg_t *ret) IMPORT("[method]consumed-args.get-value");
void consumed_args_get_value(int args, const char *key, int len, arg_t *ret) {
    memset(ret, 0, sizeof *ret);
    ret->tag = 0xff;
    if (table_get(&args_table, args) < 0) return;
    args_t *set = arg_sets[args];
    int i = 0;
    while (i < set->count && !((int)strlen(set->names[i]) == len && memcmp(set->names[i], key, len) == 0)) i++;
    if (i == set->count) { host_print("host: no argument %.*s", len, key); return; }
    *ret = set->values[i];
    switch (ret->tag) {
    case ARG_ENTITIES: case ARG_PLAYERS: {
        int32_t *held = set->values[i].v.list.ptr, *handles = malloc(ret->v.list.len * sizeof *handles + 1);
        for (int e = 0; e < ret->v.list.len; e++)
            handles[e] = ret->tag == ARG_PLAYERS ? table_add(&player_table, held[e]) : host_player_entity(held[e]);
        ret->v.list.ptr = handles;
        break;
    }
    case ARG_ENTITY: ret->v.handle = host_player_entity(ret->v.handle); break;
    case ARG_TEXT_COMPONENT: ret->v.handle = table_add(&text_table, ret->v.handle); break;
    case ARG_ITEM: case ARG_ITEM_PREDICATE: case ARG_RESOURCE_LOCATION: case ARG_BLOCK: case ARG_BLOCK_PREDICATE:
    case ARG_PARTICLE: case ARG_MSG: case ARG_SIMPLE: case ARG_DAMAGE_TYPE: case ARG_EFFECT: case ARG_ENCHANTMENT:
        ret->v.str = copy_out(set->values[i].v.str.ptr);
        break;
    }
}

void consumed_args_drop(int handle) IMPORT("[resource-drop]consumed-args");
void consumed_args_drop(int handle) {
    if (table_get(&args_table, handle) < 0) return;
    free_args(handle);
    table_drop(&args_table, handle);
}

/* ---- parsing a command line by the tree ---- */

static const char *const gamemodes[] = { "survival", "creative", "adventure", "spectator", NULL };
static const char *const difficulties[] = { "peaceful", "easy", "normal", "hard", NULL };
static const char *const anchors[] = { "feet", "eyes", NULL };
static const char *const bossbar_colors[] = { "pink", "blue", "red", "green", "yellow", "purple", "white", NULL };
static const char *const bossbar_styles[] = { "no_division", "notches6", "notches10", "notches12", "notches20", NULL };
static const char *const sound_categories[] = { "master", "music", "records", "weather", "blocks", "hostile",
                                                "neutral", "players", "ambient", "voice", "ui", NULL };

/* A resource argument named after an arg case that has no argument type of its own gives that
 * case; any other resource gives a resource location. */
static const struct { const char *name; int arg; const char *const *names; } resources[] = {
    { "particle", ARG_PARTICLE, NULL }, { "msg", ARG_MSG, NULL }, { "damage-type", ARG_DAMAGE_TYPE, NULL },
    { "effect", ARG_EFFECT, NULL }, { "enchantment", ARG_ENCHANTMENT, NULL },
    { "bossbar-color", ARG_BOSSBAR_COLOR, bossbar_colors }, { "bossbar-style", ARG_BOSSBAR_STYLE, bossbar_styles },
    { "sound-category", ARG_SOUND_CATEGORY, sound_categories },
};

static int read_word(const char **p, char *buf, int size) {
    int n = 0;
    while (**p == ' ') (*p)++;
    while (**p && **p != ' ') { if (n < size - 1) buf[n++] = **p; (*p)++; }
    buf[n] = 0;
    return n;
}

/* A quoted string (with \" and \\) or a single word; 0 for an unclosed quote. */
static int read_quotable(const char **p, char *buf, int size) {
    while (**p == ' ') (*p)++;
    if (**p != '"') return read_word(p, buf, size) > 0;
    int n = 0;
    for ((*p)++; **p && **p != '"'; (*p)++) {
        if (**p == '\\' && ((*p)[1] == '"' || (*p)[1] == '\\')) (*p)++;
        if (n < size - 1) buf[n++] = **p;
    }
    buf[n] = 0;
    if (**p != '"') return 0;
    (*p)++;
    return 1;
}

static int name_index(const char *const *names, const char *word) {
    for (int i = 0; names[i]; i++) if (strcmp(names[i], word) == 0) return i;
    return -1;
}

/* A coordinate: a number, or ~ with an optional offset (relative). */
static int read_coord(const char **p, double *value, int *relative) {
    char word[256], *end;
    if (!read_word(p, word, sizeof word)) return 0;
    *relative = word[0] == '~';
    const char *number = word + *relative;
    *value = *number ? strtod(number, &end) : 0;
    return !*number || !*end;
}

static int read_position(const char **p, sender_t *s, int count, double *out) {
    static const int axes[3][3] = { { 0 }, { 0, 2 }, { 0, 1, 2 } };
    for (int i = 0; i < count; i++) {
        int relative, axis = axes[count - 1][i];
        if (!read_coord(p, &out[i], &relative)) return 0;
        if (relative && s && s->has_position) out[i] += s->position[axis];
    }
    return 1;
}

/* Players by name or selector: @a and @e all, @s the sender, @p the sender or the first to join. */
static int select_players(const char *word, sender_t *s, int32_t *out) {
    int count = 0, self = s && s->kind == SENDER_PLAYER ? s->player : -1;
    if (strcmp(word, "@a") == 0 || strcmp(word, "@e") == 0) { for (int i = 0; i < player_count; i++) out[count++] = i; }
    else if (strcmp(word, "@s") == 0) { if (self >= 0) out[count++] = self; }
    else if (strcmp(word, "@p") == 0) { if (self >= 0 || player_count > 0) out[count++] = self >= 0 ? self : 0; }
    else if (player_find(word) >= 0) out[count++] = player_find(word);
    return count;
}

static int number_bounds(node_t *n, number_t value, arg_t *out) {
    number_t min = { value.tag }, max = { value.tag };
    int below, above;
    switch (value.tag) {
    case NUM_F32: min.v.f32 = n->min.f; max.v.f32 = n->max.f; below = value.v.f32 < n->min.f; above = value.v.f32 > n->max.f; break;
    case NUM_F64: min.v.f64 = n->min.d; max.v.f64 = n->max.d; below = value.v.f64 < n->min.d; above = value.v.f64 > n->max.d; break;
    case NUM_I32: min.v.i32 = n->min.i; max.v.i32 = n->max.i; below = value.v.i32 < n->min.i; above = value.v.i32 > n->max.i; break;
    default: min.v.i64 = n->min.l; max.v.i64 = n->max.l; below = value.v.i64 < n->min.l; above = value.v.i64 > n->max.l; break;
    }
    below = below && n->has_min;
    above = above && n->has_max;
    out->tag = ARG_NUM;
    if (!below && !above) { out->v.num.tag = 0; out->v.num.v.ok = value; return 1; }
    out->v.num.tag = 1;
    out->v.num.v.err.tag = below ? 0 : 1;
    out->v.num.v.err.pair[0] = value;
    out->v.num.v.err.pair[1] = below ? min : max;
    return 1;
}

static int parse_number(node_t *n, const char *word, arg_t *out) {
    number_t value = { 0 };
    char *end;
    errno = 0;
    switch (n->type) {
    case AT_FLOAT: value.tag = NUM_F32; value.v.f32 = strtof(word, &end); break;
    case AT_DOUBLE: value.tag = NUM_F64; value.v.f64 = strtod(word, &end); break;
    case AT_INTEGER: {
        long long v = strtoll(word, &end, 10);
        if (v < INT32_MIN || v > INT32_MAX) errno = ERANGE;
        value.tag = NUM_I32; value.v.i32 = (int32_t)v;
        break;
    }
    default: value.tag = NUM_I64; value.v.i64 = strtoll(word, &end, 10); break;
    }
    if (!*word || *end || errno) return 0;
    return number_bounds(n, value, out);
}

static int parse_string(int arg, const char *word, arg_t *out) {
    out->tag = (uint8_t)arg;
    out->v.str.ptr = strdup(word);
    out->v.str.len = (int32_t)strlen(word);
    return 1;
}

static int parse_enum(int arg, const char *const *names, const char *word, arg_t *out) {
    int i = name_index(names, word);
    out->tag = (uint8_t)arg;
    out->v.small = (uint8_t)i;
    return i >= 0;
}

/* Parses one argument at *p into out; 1 and *p moved past it, or 0. */
static int parse_arg(node_t *n, const char **p, sender_t *s, arg_t *out) {
    char word[1024];
    int32_t selected[MAX_OBJECTS];
    double position[3];
    memset(out, 0, sizeof *out);
    switch (n->type) {
    case AT_BOOL:
        read_word(p, word, sizeof word);
        out->tag = ARG_BOOL;
        out->v.small = strcmp(word, "true") == 0;
        return out->v.small || strcmp(word, "false") == 0;
    case AT_FLOAT: case AT_DOUBLE: case AT_INTEGER: case AT_LONG:
        read_word(p, word, sizeof word);
        return parse_number(n, word, out);
    case AT_STRING:
        if (n->value == STRING_GREEDY) { while (**p == ' ') (*p)++; snprintf(word, sizeof word, "%s", *p); *p += strlen(*p); }
        else if (n->value == STRING_QUOTABLE) { if (!read_quotable(p, word, sizeof word)) return 0; }
        else read_word(p, word, sizeof word);
        return parse_string(ARG_SIMPLE, word, out);
    case AT_ENTITIES: case AT_ENTITY: case AT_PLAYERS: case AT_GAME_PROFILE: {
        read_word(p, word, sizeof word);
        int count = select_players(word, s, selected);
        if (count == 0 || (n->type == AT_ENTITY && count != 1)) return 0;
        if (n->type == AT_ENTITY) { out->tag = ARG_ENTITY; out->v.handle = selected[0]; return 1; }
        out->tag = n->type == AT_ENTITIES ? ARG_ENTITIES : ARG_PLAYERS;
        out->v.list.ptr = malloc(count * sizeof *selected);
        memcpy(out->v.list.ptr, selected, count * sizeof *selected);
        out->v.list.len = count;
        return 1;
    }
    case AT_BLOCK_POS:
        if (!read_position(p, s, 3, position)) return 0;
        out->tag = ARG_BLOCK_POS;
        out->v.block_pos.x = (int32_t)floor(position[0]);
        out->v.block_pos.y = (int32_t)floor(position[1]);
        out->v.block_pos.z = (int32_t)floor(position[2]);
        return 1;
    case AT_POSITION3D:
        if (!read_position(p, s, 3, position)) return 0;
        out->tag = ARG_POS3D;
        out->v.pos3d.x = position[0]; out->v.pos3d.y = position[1]; out->v.pos3d.z = position[2];
        return 1;
    case AT_POSITION2D:
        if (!read_position(p, s, 2, position)) return 0;
        out->tag = ARG_POS2D;
        out->v.pos2d.x = position[0]; out->v.pos2d.z = position[1];
        return 1;
    case AT_ROTATION: {
        int yaw_relative, pitch_relative;
        if (!read_coord(p, &position[0], &yaw_relative) || !read_coord(p, &position[1], &pitch_relative)) return 0;
        out->tag = ARG_ROTATION;
        out->v.rotation.yaw = (float)position[0]; out->v.rotation.yaw_relative = (uint8_t)yaw_relative;
        out->v.rotation.pitch = (float)position[1]; out->v.rotation.pitch_relative = (uint8_t)pitch_relative;
        return 1;
    }
    case AT_BLOCK_STATE: case AT_BLOCK_PREDICATE: case AT_ITEM: case AT_ITEM_PREDICATE: case AT_RESOURCE_LOCATION: {
        static const int args[] = { ARG_BLOCK, ARG_BLOCK_PREDICATE, ARG_ITEM, ARG_ITEM_PREDICATE, [AT_RESOURCE_LOCATION - AT_BLOCK_STATE] = ARG_RESOURCE_LOCATION };
        read_word(p, word, sizeof word);
        return parse_string(args[n->type - AT_BLOCK_STATE], word, out);
    }
    case AT_COMPONENT:
        if (!read_quotable(p, word, sizeof word)) return 0;
        out->tag = ARG_TEXT_COMPONENT;
        out->v.handle = text_new(word);
        return 1;
    case AT_ENTITY_ANCHOR: read_word(p, word, sizeof word); return parse_enum(ARG_ENTITY_ANCHOR, anchors, word, out);
    case AT_GAMEMODE: read_word(p, word, sizeof word); return parse_enum(ARG_GAME_MODE, gamemodes, word, out);
    case AT_DIFFICULTY: read_word(p, word, sizeof word); return parse_enum(ARG_DIFFICULTY, difficulties, word, out);
    case AT_TIME: {
        /* ticks, or with a unit: t ticks, s seconds, d days; not below the node's minimum */
        char *end;
        read_word(p, word, sizeof word);
        double ticks = strtod(word, &end);
        if (end == word || (end[0] && end[1])) return 0;
        if (*end == 's') ticks *= 20; else if (*end == 'd') ticks *= 24000; else if (*end && *end != 't') return 0;
        out->tag = ARG_TIME;
        out->v.time = (int32_t)ticks;
        return out->v.time >= n->value;
    }
    case AT_RESOURCE:
        for (size_t r = 0; r < sizeof resources / sizeof *resources; r++) {
            if (strcmp(resources[r].name, n->resource) != 0) continue;
            if (resources[r].arg == ARG_MSG) { while (**p == ' ') (*p)++; snprintf(word, sizeof word, "%s", *p); *p += strlen(*p); }
            else read_word(p, word, sizeof word);
            return resources[r].names ? parse_enum(resources[r].arg, resources[r].names, word, out) : parse_string(resources[r].arg, word, out);
        }
        read_word(p, word, sizeof word);
        return parse_string(ARG_RESOURCE_LOCATION, word, out);
    }
    return 0;
}

/* Finds the registered command named by the line's first word, walks its tree consuming the
 * words (a literal child by its name, else an argument child that parses), and runs the execute
 * handler of the node where the line ends. Gives a consumed-args handle and the handler id, or 0
 * and the one line to print. */
API int host_command_parse(int sender, const char *line, uint32_t *handler, char *error, int size) {
    char word[1024];
    const char *p = line;
    sender_t *s = sender_get(sender);
    read_word(&p, word, sizeof word);
    int node = -1;
    for (int i = 0; i < command_reg_count && node < 0; i++) {
        int n = table_get(&command_table, command_regs[i].command);
        if (n >= 0 && strcmp(nodes[n].name, word) == 0) node = n;
    }
    if (node < 0) { snprintf(error, size, "unknown command: /%s", word); return 0; }
    int args = table_add(&args_table, 0);
    if (!args) { snprintf(error, size, "host: out of consumed-args handles"); return 0; }
    args_t *set = arg_sets[args] = calloc(1, sizeof *set);
    for (;;) {
        while (*p == ' ') p++;
        if (!*p) break;
        int next = -1, failed = -1;
        /* A literal that matches the word is taken before any argument sibling. */
        for (int pass = 0; pass < 2 && next < 0; pass++)
        for (int c = 0; c < nodes[node].child_count && next < 0; c++) {
            node_t *child = &nodes[nodes[node].children[c]];
            const char *q = p;
            arg_t value;
            if ((child->kind == NODE_LITERAL) != (pass == 0)) continue;
            if (child->kind == NODE_LITERAL) {
                read_word(&q, word, sizeof word);
                if (strcmp(word, child->name) == 0) { next = nodes[node].children[c]; p = q; }
            } else if (parse_arg(child, &q, s, &value) && set->count < 32) {
                set->names[set->count] = strdup(child->name);
                set->values[set->count++] = value;
                next = nodes[node].children[c];
                p = q;
            } else {
                free_arg(&value);
                if (failed < 0) failed = nodes[node].children[c];
            }
        }
        if (next < 0) {
            read_word(&p, word, sizeof word);
            if (failed >= 0) snprintf(error, size, "malformed argument %s: %s", nodes[failed].name, word);
            else snprintf(error, size, "unexpected argument: %s", word);
            consumed_args_drop(args);
            return 0;
        }
        node = next;
    }
    if (!nodes[node].has_executor) {
        if (nodes[node].child_count) snprintf(error, size, "missing argument: %s", nodes[nodes[node].children[0]].name);
        else snprintf(error, size, "incomplete command: /%s", line);
        consumed_args_drop(args);
        return 0;
    }
    *handler = nodes[node].executor;
    return args;
}
