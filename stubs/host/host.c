/* Stand-in for the game server that loads the plugin: output, strings, handle tables, the
 * plugin's context and logging. Not the real server; plain in-memory state. */
#include "host.h"
#include <stdarg.h>
#include <stdio.h>

static void (*printer)(const char *);

API void host_set_printer(void (*fn)(const char *)) { printer = fn; }

void host_print(const char *fmt, ...) {
    char buf[8192];
    va_list args;
    va_start(args, fmt);
    vsnprintf(buf, sizeof buf, fmt, args);
    va_end(args);
    if (printer) printer(buf); else { puts(buf); fflush(stdout); }
}

char *copy_in(const char *ptr, int len) {
    char *s = malloc(len + 1);
    memcpy(s, ptr, len);
    s[len] = 0;
    return s;
}

str_t copy_out(const char *s) {
    str_t r;
    r.len = (int32_t)strlen(s);
    r.ptr = malloc(r.len + 1);
    memcpy(r.ptr, s, r.len + 1);
    return r;
}

int table_add(table_t *t, int obj) {
    for (int h = 1; h < MAX_HANDLES; h++)
        if (!t->used[h]) { t->used[h] = 1; t->obj[h] = obj; return h; }
    host_print("host: out of %s handles", t->name);
    return 0;
}

int table_get(table_t *t, int handle) {
    if (handle <= 0 || handle >= MAX_HANDLES || !t->used[handle]) {
        host_print("host: %s handle %d is not held", t->name, handle);
        return -1;
    }
    return t->obj[handle];
}

void table_drop(table_t *t, int handle) {
    if (table_get(t, handle) >= 0) t->used[handle] = 0;
}

static void (*resets[64])(void);
static int reset_count;

void host_on_reset(void (*fn)(void)) { resets[reset_count++] = fn; }

API void host_reset(void) {
    for (int i = 0; i < reset_count; i++) resets[i]();
}

/* ---- context ---- */

event_reg_t event_regs[MAX_REG];
int event_reg_count;
command_reg_t command_regs[MAX_REG];
int command_reg_count;
char plugin_name[128];
static char data_folder[256] = "plugins";
static table_t context_table = { "context" };

ON_RESET(context_reset)
static void context_reset(void) {
    for (int i = 0; i < command_reg_count; i++) free(command_regs[i].permission);
    event_reg_count = command_reg_count = 0;
    memset(&context_table, 0, sizeof context_table);
    context_table.name = "context";
    plugin_name[0] = 0;
}

/* The host program names the plugin (from its metadata) and makes a context for each call. */
API void host_set_data_folder(const char *folder) { snprintf(data_folder, sizeof data_folder, "%s", folder); }
API void host_set_plugin_name(const char *name) { snprintf(plugin_name, sizeof plugin_name, "%s", name); }
API int host_new_context(void) { return table_add(&context_table, 0); }
API int host_context_held(int handle) { return handle > 0 && handle < MAX_HANDLES && context_table.used[handle]; }

void context_drop(int handle) IMPORT("[resource-drop]context");
void context_drop(int handle) { table_drop(&context_table, handle); }

void context_register_event(int ctx, int handler, int type, int priority, int blocking) IMPORT("[method]context.register-event");
void context_register_event(int ctx, int handler, int type, int priority, int blocking) {
    if (table_get(&context_table, ctx) < 0 || event_reg_count == MAX_REG) return;
    event_regs[event_reg_count++] = (event_reg_t){ (uint32_t)handler, type, priority, blocking };
}

void context_register_command(int ctx, int command, const char *perm, int perm_len) IMPORT("[method]context.register-command");
void context_register_command(int ctx, int command, const char *perm, int perm_len) {
    if (table_get(&context_table, ctx) < 0 || command_reg_count == MAX_REG) return;
    command_regs[command_reg_count++] = (command_reg_t){ command, copy_in(perm, perm_len) };
}

void context_get_data_folder(int ctx, str_t *ret) IMPORT("[method]context.get-data-folder");
void context_get_data_folder(int ctx, str_t *ret) {
    char folder[256];
    table_get(&context_table, ctx);
    snprintf(folder, sizeof folder, "%s/%s", data_folder, plugin_name);
    *ret = copy_out(folder);
}

table_t server_table = { "server" };

ON_RESET(server_reset)
static void server_reset(void) { memset(&server_table, 0, sizeof server_table); server_table.name = "server"; }

int context_get_server(int ctx) IMPORT("[method]context.get-server");
int context_get_server(int ctx) {
    table_get(&context_table, ctx);
    return table_add(&server_table, 0);
}

API int host_new_server(void) { return table_add(&server_table, 0); }

void server_drop(int handle) IMPORT("[resource-drop]server");
void server_drop(int handle) { table_drop(&server_table, handle); }

/* ---- logging ---- */

static const char *levels[] = { "TRACE", "DEBUG", "INFO", "WARN", "ERROR" };

void logging_log(int level, const char *msg, int len) IMPORT("log");
void logging_log(int level, const char *msg, int len) {
    host_print("[%s] [%s] %.*s", level >= 0 && level < 5 ? levels[level] : "?", plugin_name, len, msg);
}

void logging_log_tracing(const char *event, int len) IMPORT("log-tracing");
void logging_log_tracing(const char *event, int len) {
    host_print("[TRACE] [%s] %.*s", plugin_name, len, event);
}
