/* Stand-in for the game server: the permissions the plugin registered, and a player's checks
 * answered from them and from what was set for that player. */
#include "host.h"
#include <stdio.h>

#define MAX_CHILDREN 32
typedef struct {
    char *node, *description;
    int deflt, op_level;                  /* default: 0 deny, 1 allow, 2 op at op_level or above */
    char *children[MAX_CHILDREN]; int child_values[MAX_CHILDREN]; int child_count;
} permission_t;

static permission_t permissions[MAX_REG];
static int permission_count;

ON_RESET(permission_reset)
static void permission_reset(void) {
    for (int i = 0; i < permission_count; i++) {
        free(permissions[i].node);
        free(permissions[i].description);
        for (int c = 0; c < permissions[i].child_count; c++) free(permissions[i].children[c]);
    }
    permission_count = 0;
}

static int permission_find(const char *node) {
    for (int i = 0; i < permission_count; i++)
        if (strcmp(permissions[i].node, node) == 0) return i;
    return -1;
}

int host_context_held(int handle);

/* result<_, string>: the tag byte, then the error message at pointer alignment. */
typedef struct { uint8_t is_err; str_t err; } unit_result_t;

/* Each child is its node (a string) and a one-byte value. */
typedef struct { str_t node; uint8_t value; } child_t;

void context_register_permission(int ctx, const char *node, int node_len, const char *desc, int desc_len,
    int deflt, int op_level, const child_t *children, int child_count, unit_result_t *ret) IMPORT("[method]context.register-permission");
void context_register_permission(int ctx, const char *node, int node_len, const char *desc, int desc_len,
    int deflt, int op_level, const child_t *children, int child_count, unit_result_t *ret) {
    memset(ret, 0, sizeof *ret);
    if (!host_context_held(ctx) || permission_count == MAX_REG) return;
    char *name = copy_in(node, node_len);
    if (permission_find(name) >= 0) {
        char msg[256];
        snprintf(msg, sizeof msg, "permission %s is already registered", name);
        free(name);
        ret->is_err = 1;
        ret->err = copy_out(msg);
        return;
    }
    permission_t *p = &permissions[permission_count++];
    p->node = name;
    p->description = copy_in(desc, desc_len);
    p->deflt = deflt;
    p->op_level = op_level;
    p->child_count = child_count < MAX_CHILDREN ? child_count : MAX_CHILDREN;
    for (int c = 0; c < p->child_count; c++) {
        p->children[c] = copy_in(children[c].node.ptr, children[c].node.len);
        p->child_values[c] = children[c].value;
    }
}

/* -1 when the node was not set for the player, else the value set. */
static int set_value(player_t *pl, const char *node) {
    for (int i = 0; i < pl->perm_count; i++)
        if (strcmp(pl->perms[i].node, node) == 0) return pl->perms[i].value;
    return -1;
}

/* What was set for the player wins; else a granted parent gives its child's value; else the
 * registered default; a node never registered nor set is denied. */
static int has_permission(int player, const char *node, int depth) {
    int set = set_value(&players[player], node);
    if (set >= 0) return set;
    for (int i = 0; i < permission_count && depth < 8; i++)
        for (int c = 0; c < permissions[i].child_count; c++)
            if (strcmp(permissions[i].children[c], node) == 0 && has_permission(player, permissions[i].node, depth + 1))
                return permissions[i].child_values[c];
    int r = permission_find(node);
    if (r < 0) return 0;
    if (permissions[r].deflt == 2) return players[player].permission_level >= permissions[r].op_level;
    return permissions[r].deflt == 1;
}

int player_has_permission(int player, const char *node) { return has_permission(player, node, 0); }

int player_has_permission_import(int handle, const char *node, int len) IMPORT("[method]player.has-permission");
int player_has_permission_import(int handle, const char *node, int len) {
    int p = table_get(&player_table, handle);
    if (p < 0) return 0;
    char *name = copy_in(node, len);
    int has = has_permission(p, name, 0);
    free(name);
    return has;
}

/* option<bool>: whether it was set for the player, then its value. */
void player_has_permission_set(int handle, const char *node, int len, uint8_t *ret) IMPORT("[method]player.has-permission-set");
void player_has_permission_set(int handle, const char *node, int len, uint8_t *ret) {
    int p = table_get(&player_table, handle);
    ret[0] = ret[1] = 0;
    if (p < 0) return;
    char *name = copy_in(node, len);
    int set = set_value(&players[p], name);
    free(name);
    if (set >= 0) { ret[0] = 1; ret[1] = (uint8_t)set; }
}

void player_set_permission(int handle, const char *node, int len, int value) IMPORT("[method]player.set-permission");
void player_set_permission(int handle, const char *node, int len, int value) {
    int p = table_get(&player_table, handle);
    if (p < 0) return;
    player_t *pl = &players[p];
    char *name = copy_in(node, len);
    int i = 0;
    while (i < pl->perm_count && strcmp(pl->perms[i].node, name) != 0) i++;
    if (i < 64) {
        snprintf(pl->perms[i].node, sizeof pl->perms[i].node, "%s", name);
        pl->perms[i].value = value != 0;
        if (i == pl->perm_count) pl->perm_count++;
    }
    free(name);
}

void player_unset_permission(int handle, const char *node, int len) IMPORT("[method]player.unset-permission");
void player_unset_permission(int handle, const char *node, int len) {
    int p = table_get(&player_table, handle);
    if (p < 0) return;
    player_t *pl = &players[p];
    char *name = copy_in(node, len);
    for (int i = 0; i < pl->perm_count; i++)
        if (strcmp(pl->perms[i].node, name) == 0) { pl->perms[i] = pl->perms[--pl->perm_count]; break; }
    free(name);
}
