/* Stand-in for the game server: boss bars (title, health, colour, division, flags, players). */
#include "host.h"

typedef struct {
    int title;                      /* text index */
    float health;
    int color, division;
    uint8_t darken_sky, dragon_bar, create_fog;
    int players[MAX_OBJECTS];       /* player indices */
    int player_count;
    int used;                       /* 0: the place is free for a new bar */
} bossbar_t;

static bossbar_t bars[64];
static table_t bar_table = { "boss-bar" };

ON_RESET(bossbar_reset)
static void bossbar_reset(void) {
    memset(bars, 0, sizeof bars);
    memset(&bar_table, 0, sizeof bar_table);
    bar_table.name = "boss-bar";
}

int bossbar_new(int title, int color, int division) IMPORT("[constructor]boss-bar");
int bossbar_new(int title, int color, int division) {
    int text = table_get(&text_table, title), i = 0;
    while (i < 64 && bars[i].used) i++;
    if (text < 0 || i == 64) return 0;
    bossbar_t *b = &bars[i];
    memset(b, 0, sizeof *b);
    b->used = 1;
    b->title = text;
    b->health = 1.0f;
    b->color = color;
    b->division = division;
    return table_add(&bar_table, i);
}

static bossbar_t *bar(int handle) {
    int b = table_get(&bar_table, handle);
    return b >= 0 ? &bars[b] : NULL;
}

int bossbar_get_title(int handle) IMPORT("[method]boss-bar.get-title");
int bossbar_get_title(int handle) {
    bossbar_t *b = bar(handle);
    return b ? table_add(&text_table, b->title) : 0;
}

void bossbar_set_title(int handle, int title) IMPORT("[method]boss-bar.set-title");
void bossbar_set_title(int handle, int title) {
    bossbar_t *b = bar(handle);
    int text = table_get(&text_table, title);
    if (b && text >= 0) b->title = text;
}

float bossbar_get_health(int handle) IMPORT("[method]boss-bar.get-health");
float bossbar_get_health(int handle) {
    bossbar_t *b = bar(handle);
    return b ? b->health : 0;
}

void bossbar_set_health(int handle, float health) IMPORT("[method]boss-bar.set-health");
void bossbar_set_health(int handle, float health) {
    bossbar_t *b = bar(handle);
    if (b) b->health = health;
}

int bossbar_get_color(int handle) IMPORT("[method]boss-bar.get-color");
int bossbar_get_color(int handle) {
    bossbar_t *b = bar(handle);
    return b ? b->color : 0;
}

void bossbar_set_color(int handle, int color) IMPORT("[method]boss-bar.set-color");
void bossbar_set_color(int handle, int color) {
    bossbar_t *b = bar(handle);
    if (b) b->color = color;
}

int bossbar_get_division(int handle) IMPORT("[method]boss-bar.get-division");
int bossbar_get_division(int handle) {
    bossbar_t *b = bar(handle);
    return b ? b->division : 0;
}

void bossbar_set_division(int handle, int division) IMPORT("[method]boss-bar.set-division");
void bossbar_set_division(int handle, int division) {
    bossbar_t *b = bar(handle);
    if (b) b->division = division;
}

/* The metadata record: one byte per flag. */
void bossbar_get_metadata(int handle, uint8_t *ret) IMPORT("[method]boss-bar.get-metadata");
void bossbar_get_metadata(int handle, uint8_t *ret) {
    bossbar_t *b = bar(handle);
    ret[0] = b ? b->darken_sky : 0;
    ret[1] = b ? b->dragon_bar : 0;
    ret[2] = b ? b->create_fog : 0;
}

void bossbar_set_metadata(int handle, int darken_sky, int dragon_bar, int create_fog) IMPORT("[method]boss-bar.set-metadata");
void bossbar_set_metadata(int handle, int darken_sky, int dragon_bar, int create_fog) {
    bossbar_t *b = bar(handle);
    if (!b) return;
    b->darken_sky = (uint8_t)darken_sky;
    b->dragon_bar = (uint8_t)dragon_bar;
    b->create_fog = (uint8_t)create_fog;
}

static int bar_player(bossbar_t *b, int player) {
    for (int i = 0; i < b->player_count; i++)
        if (b->players[i] == player) return i;
    return -1;
}

void bossbar_add_player(int handle, int player) IMPORT("[method]boss-bar.add-player");
void bossbar_add_player(int handle, int player) {
    bossbar_t *b = bar(handle);
    int p = table_get(&player_table, player);
    if (b && p >= 0 && bar_player(b, p) < 0) b->players[b->player_count++] = p;
}

void bossbar_remove_player(int handle, int player) IMPORT("[method]boss-bar.remove-player");
void bossbar_remove_player(int handle, int player) {
    bossbar_t *b = bar(handle);
    int p = table_get(&player_table, player);
    int i = b && p >= 0 ? bar_player(b, p) : -1;
    if (i < 0) return;
    memmove(&b->players[i], &b->players[i + 1], (b->player_count - i - 1) * sizeof(int));
    b->player_count--;
}

/* The players as a malloc'd array of new player handles. */
void bossbar_get_players(int handle, list_t *ret) IMPORT("[method]boss-bar.get-players");
void bossbar_get_players(int handle, list_t *ret) {
    bossbar_t *b = bar(handle);
    int count = b ? b->player_count : 0;
    int *handles = malloc((count ? count : 1) * sizeof(int));
    for (int i = 0; i < count; i++) handles[i] = table_add(&player_table, b->players[i]);
    ret->ptr = handles;
    ret->len = count;
}

void bossbar_remove_all(int handle) IMPORT("[method]boss-bar.remove-all");
void bossbar_remove_all(int handle) {
    bossbar_t *b = bar(handle);
    if (b) b->player_count = 0;
}

void bossbar_drop(int handle) IMPORT("[resource-drop]boss-bar");
void bossbar_drop(int handle) {
    bossbar_t *b = bar(handle);
    if (b) b->used = 0;
    table_drop(&bar_table, handle);
}
