/* Stand-in for the game server: the players that joined, their state, and their handles. */
#include "host.h"
#include <stdio.h>

player_t players[MAX_OBJECTS];
int player_count;
table_t player_table = { "player" };

ON_RESET(player_reset)
static void player_reset(void) {
    for (int i = 0; i < player_count; i++) { free(players[i].skin_value); free(players[i].skin_signature); }
    player_count = 0;
    memset(&player_table, 0, sizeof player_table);
    player_table.name = "player";
}

int player_find(const char *name) {
    for (int i = 0; i < player_count; i++)
        if (strcmp(players[i].name, name) == 0) return i;
    return -1;
}

/* A player joins: the host program calls this for `join NAME`; returns the player's index. */
API int host_join(const char *name) {
    int i = player_find(name);
    if (i >= 0 || player_count == MAX_OBJECTS) return i;
    i = player_count++;
    memset(&players[i], 0, sizeof players[i]);
    snprintf(players[i].name, sizeof players[i].name, "%s", name);
    unsigned hash = 2166136261u;
    for (const char *c = name; *c; c++) hash = (hash ^ (unsigned char)*c) * 16777619u;
    snprintf(players[i].uuid, sizeof players[i].uuid, "%08x-0000-4000-8000-%012x", hash, i + 1);
    players[i].world = 0;
    snprintf(players[i].locale, sizeof players[i].locale, "en_us");
    snprintf(players[i].ip, sizeof players[i].ip, "127.0.0.1");
    players[i].display_name = -1;
    players[i].tab_listed = 1;
    players[i].health = players[i].max_health = 20;
    players[i].food_level = 20;
    players[i].saturation = 5;
    players[i].allow_modify_world = 1;
    players[i].fly_speed = 0.05f;
    players[i].walk_speed = 0.1f;
    players[i].skin_parts = 127;
    return i;
}

API int host_player_find(const char *name) { return player_find(name); }
API int host_player_handle(int player) { return table_add(&player_table, player); }

void player_drop(int handle) IMPORT("[resource-drop]player");
void player_drop(int handle) { table_drop(&player_table, handle); }

void player_get_name(int handle, str_t *ret) IMPORT("[method]player.get-name");
void player_get_name(int handle, str_t *ret) {
    int p = table_get(&player_table, handle);
    *ret = copy_out(p >= 0 ? players[p].name : "");
}

/* The host's own state of a player that the plugin has no setter for. */
API void host_player_set_skin(int player, const char *value, const char *signature) {
    free(players[player].skin_value);
    free(players[player].skin_signature);
    players[player].skin_value = strdup(value);
    players[player].skin_signature = strdup(signature);
}

API void host_player_set_item(int player, int slot, const char *key, int count) {
    snprintf(players[player].inventory[slot].key, sizeof players[player].inventory[slot].key, "%s", key);
    players[player].inventory[slot].count = count;
}

static player_t *player_of(int handle) {
    int p = table_get(&player_table, handle);
    return p >= 0 ? &players[p] : NULL;
}

/* What a text handle says (text.c), for what a player is sent. */
void host_text_plain(int handle, char *buf, int size);

#define GETTER(type, fn, import, field) \
    type fn(int handle) IMPORT("[method]player." import); \
    type fn(int handle) { player_t *pl = player_of(handle); return pl ? pl->field : 0; }
#define SETTER(type, fn, import, field) \
    void fn(int handle, type value) IMPORT("[method]player." import); \
    void fn(int handle, type value) { player_t *pl = player_of(handle); if (pl) pl->field = value; }

/* A player's position and rotation are those of its entity (world.c). */
float player_get_yaw(int handle) IMPORT("[method]player.get-yaw");
float player_get_yaw(int handle) { int p = table_get(&player_table, handle); return p >= 0 ? entities[entity_of_player(p)].yaw : 0; }
float player_get_pitch(int handle) IMPORT("[method]player.get-pitch");
float player_get_pitch(int handle) { int p = table_get(&player_table, handle); return p >= 0 ? entities[entity_of_player(p)].pitch : 0; }
GETTER(int, player_get_gamemode, "get-gamemode", gamemode)
GETTER(int, player_get_ping, "get-ping", ping)
GETTER(int, player_get_permission_level, "get-permission-level", permission_level)
SETTER(int, player_set_permission_level, "set-permission-level", permission_level)
SETTER(int, player_set_tab_list_order, "set-tab-list-order", tab_order)
SETTER(int, player_set_tab_list_latency, "set-tab-list-latency", tab_latency)
SETTER(int, player_set_tab_list_listed, "set-tab-list-listed", tab_listed)
GETTER(int, player_get_selected_slot, "get-selected-slot", selected_slot)
GETTER(float, player_get_health, "get-health", health)
SETTER(float, player_set_health, "set-health", health)
GETTER(float, player_get_max_health, "get-max-health", max_health)
SETTER(float, player_set_max_health, "set-max-health", max_health)
GETTER(int, player_get_food_level, "get-food-level", food_level)
SETTER(int, player_set_food_level, "set-food-level", food_level)
GETTER(float, player_get_saturation, "get-saturation", saturation)
SETTER(float, player_set_saturation, "set-saturation", saturation)
GETTER(float, player_get_exhaustion, "get-exhaustion", exhaustion)
SETTER(float, player_set_exhaustion, "set-exhaustion", exhaustion)
GETTER(float, player_get_absorption, "get-absorption", absorption)
SETTER(float, player_set_absorption, "set-absorption", absorption)
GETTER(int, player_get_experience_level, "get-experience-level", experience_level)
SETTER(int, player_set_experience_level, "set-experience-level", experience_level)
GETTER(float, player_get_experience_progress, "get-experience-progress", experience_progress)
SETTER(float, player_set_experience_progress, "set-experience-progress", experience_progress)
GETTER(int, player_get_experience_points, "get-experience-points", experience_points)
SETTER(int, player_set_experience_points, "set-experience-points", experience_points)
GETTER(int, player_is_flying, "is-flying", flying)
SETTER(int, player_set_flying, "set-flying", flying)
GETTER(int, player_get_skin_parts, "get-skin-parts", skin_parts)
SETTER(int, player_set_skin_parts, "set-skin-parts", skin_parts)

void player_get_id(int handle, str_t *ret) IMPORT("[method]player.get-id");
void player_get_id(int handle, str_t *ret) { player_t *pl = player_of(handle); *ret = copy_out(pl ? pl->uuid : ""); }

void player_get_locale(int handle, str_t *ret) IMPORT("[method]player.get-locale");
void player_get_locale(int handle, str_t *ret) { player_t *pl = player_of(handle); *ret = copy_out(pl ? pl->locale : ""); }

void player_get_ip(int handle, str_t *ret) IMPORT("[method]player.get-ip");
void player_get_ip(int handle, str_t *ret) { player_t *pl = player_of(handle); *ret = copy_out(pl ? pl->ip : ""); }

void player_get_position(int handle, double *ret) IMPORT("[method]player.get-position");
void player_get_position(int handle, double *ret) {
    int p = table_get(&player_table, handle);
    for (int i = 0; i < 3; i++) ret[i] = p >= 0 ? entities[entity_of_player(p)].pos[i] : 0;
}

int player_get_world(int handle) IMPORT("[method]player.get-world");
int player_get_world(int handle) {
    player_t *pl = player_of(handle);
    return pl ? table_add(&world_table, pl->world) : 0;
}

/* Answers whether the mode changed. */
int player_set_gamemode(int handle, int mode) IMPORT("[method]player.set-gamemode");
int player_set_gamemode(int handle, int mode) {
    player_t *pl = player_of(handle);
    if (!pl || pl->gamemode == mode) return 0;
    pl->gamemode = mode;
    return 1;
}

int player_get_display_name(int handle) IMPORT("[method]player.get-display-name");
int player_get_display_name(int handle) {
    player_t *pl = player_of(handle);
    if (!pl) return 0;
    if (pl->display_name < 0) pl->display_name = text_new(pl->name);
    return table_add(&text_table, pl->display_name);
}

void player_set_display_name(int handle, int text) IMPORT("[method]player.set-display-name");
void player_set_display_name(int handle, int text) {
    player_t *pl = player_of(handle);
    int t = table_get(&text_table, text);
    if (pl && t >= 0) pl->display_name = t;
}

void player_send_system_message(int handle, int text, int overlay) IMPORT("[method]player.send-system-message");
void player_send_system_message(int handle, int text, int overlay) {
    player_t *pl = player_of(handle);
    if (!pl) return;
    host_text_plain(text, pl->last_message, sizeof pl->last_message);
    host_print("%s got%s: %s", pl->name, overlay ? " (overlay)" : "", pl->last_message);
}

void player_set_tab_list_header_footer(int handle, int header, int footer) IMPORT("[method]player.set-tab-list-header-footer");
void player_set_tab_list_header_footer(int handle, int header, int footer) {
    player_t *pl = player_of(handle);
    if (!pl) return;
    host_text_plain(header, pl->tab_header, sizeof pl->tab_header);
    host_text_plain(footer, pl->tab_footer, sizeof pl->tab_footer);
    host_print("%s tab list: %s | %s", pl->name, pl->tab_header, pl->tab_footer);
}

#define SHOW(fn, import, field, what) \
    void fn(int handle, int text) IMPORT("[method]player." import); \
    void fn(int handle, int text) { \
        player_t *pl = player_of(handle); \
        if (!pl) return; \
        host_text_plain(text, pl->field, sizeof pl->field); \
        host_print("%s " what ": %s", pl->name, pl->field); \
    }

SHOW(player_show_title, "show-title", title, "title")
SHOW(player_show_subtitle, "show-subtitle", subtitle, "subtitle")
SHOW(player_show_actionbar, "show-actionbar", actionbar, "action bar")

void player_send_title_animation(int handle, int fade_in, int stay, int fade_out) IMPORT("[method]player.send-title-animation");
void player_send_title_animation(int handle, int fade_in, int stay, int fade_out) {
    player_t *pl = player_of(handle);
    if (!pl) return;
    pl->fade_in = fade_in; pl->stay = stay; pl->fade_out = fade_out;
    host_print("%s title times: %d %d %d", pl->name, fade_in, stay, fade_out);
}

/* An absent yaw or pitch leaves that angle as it was. */
static void teleport(player_t *pl, int world, double x, double y, double z, int has_yaw, float yaw, int has_pitch, float pitch) {
    int w = table_get(&world_table, world);
    if (w >= 0) pl->world = w;
    entity_t *e = &entities[entity_of_player((int)(pl - players))];
    e->pos[0] = x; e->pos[1] = y; e->pos[2] = z;
    if (has_yaw) e->yaw = yaw;
    if (has_pitch) e->pitch = pitch;
}

void player_teleport(int handle, double x, double y, double z, int has_yaw, float yaw, int has_pitch, float pitch, int world) IMPORT("[method]player.teleport");
void player_teleport(int handle, double x, double y, double z, int has_yaw, float yaw, int has_pitch, float pitch, int world) {
    player_t *pl = player_of(handle);
    if (pl) teleport(pl, world, x, y, z, has_yaw, yaw, has_pitch, pitch);
}

void player_teleport_world(int handle, int world, double x, double y, double z, int has_yaw, float yaw, int has_pitch, float pitch) IMPORT("[method]player.teleport-world");
void player_teleport_world(int handle, int world, double x, double y, double z, int has_yaw, float yaw, int has_pitch, float pitch) {
    player_t *pl = player_of(handle);
    if (pl) teleport(pl, world, x, y, z, has_yaw, yaw, has_pitch, pitch);
}

void player_kick(int handle, int message) IMPORT("[method]player.kick");
void player_kick(int handle, int message) {
    char buf[512];
    player_t *pl = player_of(handle);
    if (!pl) return;
    host_text_plain(message, buf, sizeof buf);
    host_print("%s was kicked: %s", pl->name, buf);
}

/* Back at the spawn in the overworld, fed and healed. */
void player_respawn(int handle) IMPORT("[method]player.respawn");
void player_respawn(int handle) {
    player_t *pl = player_of(handle);
    if (!pl) return;
    pl->world = 0;
    double *pos = entities[entity_of_player((int)(pl - players))].pos;
    pos[0] = 0; pos[1] = 64; pos[2] = 0;
    pl->health = pl->max_health;
    pl->food_level = 20;
    pl->saturation = 5;
    pl->exhaustion = pl->absorption = 0;
    host_print("%s respawned", pl->name);
}

/* The reason crosses as an option: a flag, then the text handle. */
static player_t *ban(int handle, int has_reason, int reason) {
    player_t *pl = player_of(handle);
    if (!pl) return NULL;
    pl->ban_reason[0] = 0;
    if (has_reason) host_text_plain(reason, pl->ban_reason, sizeof pl->ban_reason);
    return pl;
}

void player_ban(int handle, int has_reason, int reason) IMPORT("[method]player.ban");
void player_ban(int handle, int has_reason, int reason) {
    player_t *pl = ban(handle, has_reason, reason);
    if (!pl) return;
    pl->banned = 1;
    host_print("%s was banned: %s", pl->name, pl->ban_reason);
}

void player_ban_ip(int handle, int has_reason, int reason) IMPORT("[method]player.ban-ip");
void player_ban_ip(int handle, int has_reason, int reason) {
    player_t *pl = ban(handle, has_reason, reason);
    if (!pl) return;
    pl->ip_banned = 1;
    host_print("%s's IP %s was banned: %s", pl->name, pl->ip, pl->ban_reason);
}

/* option<item-stack>: the flag, then the key and the count at pointer alignment. */
typedef struct { uint8_t some; str_t key; uint8_t count; } item_result_t;

static void item_out(player_t *pl, int slot, item_result_t *ret) {
    memset(ret, 0, sizeof *ret);
    if (!pl || slot >= 41 || pl->inventory[slot].count == 0) return;
    ret->some = 1;
    ret->key = copy_out(pl->inventory[slot].key);
    ret->count = (uint8_t)pl->inventory[slot].count;
}

void player_get_inventory_item(int handle, int slot, item_result_t *ret) IMPORT("[method]player.get-inventory-item");
void player_get_inventory_item(int handle, int slot, item_result_t *ret) { item_out(player_of(handle), slot, ret); }

/* The right hand holds the selected slot, the left the off hand (slot 40). */
void player_get_item_in_hand(int handle, int hand, item_result_t *ret) IMPORT("[method]player.get-item-in-hand");
void player_get_item_in_hand(int handle, int hand, item_result_t *ret) {
    player_t *pl = player_of(handle);
    item_out(pl, pl && hand == 1 ? pl->selected_slot : 40, ret);
}

void player_add_experience_levels(int handle, int levels) IMPORT("[method]player.add-experience-levels");
void player_add_experience_levels(int handle, int levels) { player_t *pl = player_of(handle); if (pl) pl->experience_level += levels; }

void player_add_experience_points(int handle, int points) IMPORT("[method]player.add-experience-points");
void player_add_experience_points(int handle, int points) { player_t *pl = player_of(handle); if (pl) pl->experience_points += points; }

typedef struct { uint8_t invulnerable, flying, allow_flying, creative, allow_modify_world; float fly_speed, walk_speed; } abilities_t;

void player_get_abilities(int handle, abilities_t *ret) IMPORT("[method]player.get-abilities");
void player_get_abilities(int handle, abilities_t *ret) {
    player_t *pl = player_of(handle);
    memset(ret, 0, sizeof *ret);
    if (pl) *ret = (abilities_t){ pl->invulnerable, pl->flying, pl->allow_flying, pl->creative, pl->allow_modify_world, pl->fly_speed, pl->walk_speed };
}

void player_set_abilities(int handle, int invulnerable, int flying, int allow_flying, int creative, int allow_modify_world, float fly_speed, float walk_speed) IMPORT("[method]player.set-abilities");
void player_set_abilities(int handle, int invulnerable, int flying, int allow_flying, int creative, int allow_modify_world, float fly_speed, float walk_speed) {
    player_t *pl = player_of(handle);
    if (!pl) return;
    pl->invulnerable = invulnerable; pl->flying = flying; pl->allow_flying = allow_flying;
    pl->creative = creative; pl->allow_modify_world = allow_modify_world;
    pl->fly_speed = fly_speed; pl->walk_speed = walk_speed;
}

/* option<player-skin>: the flag, then value and signature at pointer alignment. */
typedef struct { uint8_t some; str_t value; str_t signature; } skin_result_t;

void player_get_skin(int handle, skin_result_t *ret) IMPORT("[method]player.get-skin");
void player_get_skin(int handle, skin_result_t *ret) {
    player_t *pl = player_of(handle);
    memset(ret, 0, sizeof *ret);
    if (!pl || !pl->skin_value) return;
    ret->some = 1;
    ret->value = copy_out(pl->skin_value);
    ret->signature = copy_out(pl->skin_signature);
}

int player_as_entity(int handle) IMPORT("[method]player.as-entity");
int player_as_entity(int handle) {
    int p = table_get(&player_table, handle);
    return p >= 0 ? host_player_entity(p) : 0;
}
