/* Stand-in for the game server that loads the plugin: not the real server, only the state and
 * answers the plugin's imports need. Shared declarations of the stand-in's C library. */
#ifndef HOST_H
#define HOST_H

#include <stdint.h>
#include <stdlib.h>
#include <string.h>

/* Gives a function the exact import name the plugin asks for, e.g. "[method]server.get-motd". */
#define IMPORT(name) __asm__("\"" name "\"")
#define API __attribute__((visibility("default")))

/* A string or list as it crosses: pointer, then int length. */
typedef struct { char *ptr; int32_t len; } str_t;
typedef struct { void *ptr; int32_t len; } list_t;

/* Output: every line goes to the host program's printer. */
void host_print(const char *fmt, ...) __attribute__((format(printf, 1, 2)));

/* Strings: a NUL-terminated copy of what the plugin passed; a malloc'd copy for the plugin. */
char *copy_in(const char *ptr, int len);
str_t copy_out(const char *s);

/* Handle tables: one per resource type; a handle maps to an object index. Handles start at 1. */
#define MAX_HANDLES 4096
typedef struct { const char *name; int used[MAX_HANDLES]; int obj[MAX_HANDLES]; } table_t;
int table_add(table_t *t, int obj);
int table_get(table_t *t, int handle);   /* -1 (and a printed line) for a handle not held */
void table_drop(table_t *t, int handle);

/* Each part registers how to clear its state, so the host program can start anew. */
void host_on_reset(void (*fn)(void));
#define ON_RESET(fn) static void fn(void); __attribute__((constructor)) static void fn##_register(void) { host_on_reset(fn); }

/* Context: what the plugin registered. */
#define MAX_REG 256
typedef struct { uint32_t handler; int type; int priority; int blocking; } event_reg_t;
typedef struct { int command; char *permission; } command_reg_t;
extern event_reg_t event_regs[MAX_REG];
extern int event_reg_count;
extern command_reg_t command_regs[MAX_REG];
extern int command_reg_count;
extern char plugin_name[128];

/* Players, worlds, text components and the server, as the other parts reach them. */
#define MAX_OBJECTS 1024
typedef struct { char key[64]; int count; } item_t;
typedef struct { char node[128]; int value; } player_perm_t;
typedef struct {
    char name[64]; char uuid[40]; int world;    /* position and rotation: the player's entity */
    int gamemode; char locale[16]; int ping; int permission_level; char ip[48];
    int display_name;                      /* text index, -1 until one is asked for or set */
    char last_message[512], title[256], subtitle[256], actionbar[256], tab_header[256], tab_footer[256];
    int fade_in, stay, fade_out, tab_order, tab_latency, tab_listed;
    float health, max_health, saturation, exhaustion, absorption; int food_level;
    int experience_level, experience_points; float experience_progress;
    uint8_t invulnerable, flying, allow_flying, creative, allow_modify_world; float fly_speed, walk_speed;
    char *skin_value, *skin_signature; int skin_parts;   /* no skin while skin_value is NULL */
    int selected_slot; item_t inventory[41];             /* 36 slots, 4 armour, the off hand */
    player_perm_t perms[64]; int perm_count;             /* what was set for this player */
    int banned, ip_banned; char ban_reason[256];
} player_t;
extern player_t players[MAX_OBJECTS];
extern int player_count;
extern table_t player_table;
int player_find(const char *name);        /* index, or -1 */
int player_has_permission(int player, const char *node);  /* 1 or 0, by what was set and registered */

typedef struct { char name[64]; int dimension; uint64_t time; uint64_t age; int raining; int thundering; } world_t;
extern world_t worlds[MAX_OBJECTS];
extern int world_count;
extern table_t world_table;

/* Entities; a player's entity has the player's index and uuid, and its world is the player's. */
typedef struct {
    int player; char type[32]; char uuid[40]; int world; double pos[3]; double velocity[3];
    float yaw; float pitch; float head_yaw; int sneaking; int sprinting; int swimming; int invisible;
    int glowing; int fall_flying; int on_fire; int invulnerable; int custom_name_visible;
    int custom_name; int fire_ticks; int removed;   /* custom_name: a text index, or -1 */
} entity_t;
extern entity_t entities[MAX_OBJECTS];
extern int entity_count;
extern table_t entity_table;
int entity_of_player(int player);         /* index of the player's entity, made on first use */

/* A text (or a translation key with its arguments), its children, style, click and hover; texts
 * are referred to by index. Styles are -1 while unset; color_kind 0 none, 1 named, 2 rgb. */
typedef struct {
    char *text; int *children; int child_count;    /* children and arguments grow as added */
    char *translate; int *with; int with_count;
    int color_kind, color;
    signed char bold, italic, underlined, strikethrough, obfuscated;
    char *insertion, *font;
    int has_shadow; uint8_t shadow[4];          /* a, r, g, b */
    const char *click; char *click_value;       /* action name, or NULL */
    const char *hover; int hover_text;          /* show_text/show_entity name: index, -1 none */
    char *hover_item, *hover_type, *hover_id;
} text_t;
extern text_t *texts;
extern int text_count;
extern table_t text_table;
int text_new(const char *plain);
void text_plain(int text, char *buf, int size);  /* the text and its children's, in order */
void host_text_plain(int handle, char *buf, int size);  /* the same by handle; "" for one not held */

extern table_t server_table;

/* Permissions and entities, as the commands part reaches them. */
int player_has_permission(int player, const char *node);
int host_console_sender(void);
int host_player_sender(int player);
void sender_drop(int handle) IMPORT("[resource-drop]command-sender");
int host_command_block_handle(int handle);  /* a new handle to the same command block */
int command_block_get_block_entity(int handle) IMPORT("[method]command-block-entity.get-block-entity");
void block_entity_get_position(int handle, int32_t *ret) IMPORT("[method]block-entity.get-position");
void block_entity_drop(int handle) IMPORT("[resource-drop]block-entity");
int host_player_entity(int player);       /* a new entity handle for the player's entity */

#endif
