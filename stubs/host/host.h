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
typedef struct { char name[64]; char uuid[40]; int world; } player_t;
extern player_t players[MAX_OBJECTS];
extern int player_count;
extern table_t player_table;
int player_find(const char *name);        /* index, or -1 */

typedef struct { char name[64]; int dimension; } world_t;
extern world_t worlds[MAX_OBJECTS];
extern int world_count;
extern table_t world_table;

typedef struct { char *text; int children[32]; int child_count; } text_t;
extern text_t texts[MAX_OBJECTS * 4];
extern int text_count;
extern table_t text_table;
int text_new(const char *plain);
void text_plain(int text, char *buf, int size);  /* the text and its children's, in order */

extern table_t server_table;

/* Permissions and entities, as the commands part reaches them. */
int player_has_permission(int player, const char *node);
int player_entity_handle(int player);     /* a new entity handle for the player's entity */

#endif
