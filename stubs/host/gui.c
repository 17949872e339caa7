/* Stand-in for the game server: guis (a container screen with its slots and rules), and a player
 * opening one. */
#include "host.h"

#define MAX_SLOTS 54

typedef struct { char *key; uint8_t count; } slot_t;
typedef struct {
    int type, title, size;          /* title: text index */
    slot_t slots[MAX_SLOTS];
    int allow_grab, allow_put;
    int used;                       /* 0: the place is free for a new gui */
} gui_t;

static gui_t guis[256];
static table_t gui_table = { "gui" };

ON_RESET(gui_reset)
static void gui_reset(void) {
    for (int g = 0; g < 256; g++)
        for (int s = 0; s < guis[g].size; s++) free(guis[g].slots[s].key);
    memset(guis, 0, sizeof guis);
    memset(&gui_table, 0, sizeof gui_table);
    gui_table.name = "gui";
}

/* Slots of each gui type, in the order of the type enum: 9xN, 3x3, then each container's own. */
static const int type_slots[] = {
    9, 18, 27, 36, 45, 54, 9, 9,    /* generic 9x1..9x6, generic 3x3, crafter 3x3 */
    3, 1, 3, 5, 10, 2, 3, 3, 5,     /* anvil, beacon, blast furnace, brewing stand, crafting, enchantment, furnace, grindstone, hopper */
    1, 4, 3, 27, 4, 3, 3, 2,        /* lectern, loom, merchant, shulker box, smithing, smoker, cartography table, stonecutter */
};

int gui_new(int type, int title) IMPORT("[constructor]gui");
int gui_new(int type, int title) {
    int text = table_get(&text_table, title), i = 0;
    while (i < 256 && guis[i].used) i++;
    if (text < 0 || type < 0 || type >= (int)(sizeof type_slots / sizeof *type_slots) || i == 256) return 0;
    gui_t *g = &guis[i];
    memset(g, 0, sizeof *g);
    g->used = 1;
    g->type = type;
    g->title = text;
    g->size = type_slots[type];
    g->allow_grab = g->allow_put = 1;
    return table_add(&gui_table, i);
}

static gui_t *gui(int handle) {
    int g = table_get(&gui_table, handle);
    return g >= 0 ? &guis[g] : NULL;
}

static slot_t *slot(int handle, int index) {
    gui_t *g = gui(handle);
    if (!g) return NULL;
    if (index < 0 || index >= g->size) {
        host_print("host: gui has no slot %u", (unsigned)index);
        return NULL;
    }
    return &g->slots[index];
}

void gui_set_item(int handle, int index, const char *key, int key_len, int count) IMPORT("[method]gui.set-item");
void gui_set_item(int handle, int index, const char *key, int key_len, int count) {
    slot_t *s = slot(handle, index);
    if (!s) return;
    free(s->key);
    s->key = copy_in(key, key_len);
    s->count = (uint8_t)count;
}

/* option<item-stack>: a flag byte, then the registry key and the count. */
typedef struct { uint8_t is_some; struct { str_t key; uint8_t count; } item; } item_ret_t;

void gui_get_item(int handle, int index, item_ret_t *ret) IMPORT("[method]gui.get-item");
void gui_get_item(int handle, int index, item_ret_t *ret) {
    slot_t *s = slot(handle, index);
    ret->is_some = s && s->key;
    if (!ret->is_some) return;
    ret->item.key = copy_out(s->key);
    ret->item.count = s->count;
}

int gui_get_type(int handle) IMPORT("[method]gui.get-type");
int gui_get_type(int handle) {
    gui_t *g = gui(handle);
    return g ? g->type : 0;
}

int gui_get_title(int handle) IMPORT("[method]gui.get-title");
int gui_get_title(int handle) {
    gui_t *g = gui(handle);
    return g ? table_add(&text_table, g->title) : 0;
}

int gui_get_size(int handle) IMPORT("[method]gui.get-size");
int gui_get_size(int handle) {
    gui_t *g = gui(handle);
    return g ? g->size : 0;
}

void gui_clear_items(int handle) IMPORT("[method]gui.clear-items");
void gui_clear_items(int handle) {
    gui_t *g = gui(handle);
    if (!g) return;
    for (int s = 0; s < g->size; s++) {
        free(g->slots[s].key);
        g->slots[s].key = NULL;
        g->slots[s].count = 0;
    }
}

void gui_set_allow_grab_items(int handle, int allow) IMPORT("[method]gui.set-allow-grab-items");
void gui_set_allow_grab_items(int handle, int allow) {
    gui_t *g = gui(handle);
    if (g) g->allow_grab = allow;
}

int gui_get_allow_grab_items(int handle) IMPORT("[method]gui.get-allow-grab-items");
int gui_get_allow_grab_items(int handle) {
    gui_t *g = gui(handle);
    return g ? g->allow_grab : 0;
}

void gui_set_allow_put_items(int handle, int allow) IMPORT("[method]gui.set-allow-put-items");
void gui_set_allow_put_items(int handle, int allow) {
    gui_t *g = gui(handle);
    if (g) g->allow_put = allow;
}

int gui_get_allow_put_items(int handle) IMPORT("[method]gui.get-allow-put-items");
int gui_get_allow_put_items(int handle) {
    gui_t *g = gui(handle);
    return g ? g->allow_put : 0;
}

void gui_drop(int handle) IMPORT("[resource-drop]gui");
void gui_drop(int handle) {
    gui_t *g = gui(handle);
    if (g) { gui_clear_items(handle); g->used = 0; }
    table_drop(&gui_table, handle);
}

void player_open_gui(int player, int handle) IMPORT("[method]player.open-gui");
void player_open_gui(int player, int handle) {
    int p = table_get(&player_table, player);
    gui_t *g = gui(handle);
    if (p < 0 || !g) return;
    char title[4096] = "";
    text_plain(g->title, title, sizeof title);
    host_print("%s opened gui \"%s\" (%d slots)", players[p].name, title, g->size);
}
