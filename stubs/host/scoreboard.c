/* Stand-in for the game server: a scoreboard per world (objectives, display slots, scores, teams
 * with their settings and members), and its handles. Not the real server; plain in-memory state. */
#include "host.h"
#include <stdio.h>

#define NAME 64
#define MAX_ROWS 4096
typedef struct { int world; char name[NAME]; int display_name; int render_type; } objective_t;
typedef struct { int world; int slot; char objective[NAME]; } display_t;
typedef struct { int world; char entry[NAME]; char objective[NAME]; int value; } score_t;
/* settings: display name, friendly fire, see friendly invisibles, nametag visibility, collision
 * rule, color, prefix, suffix (the texts as text indexes) */
typedef struct { int world; char name[NAME]; int settings[8]; } team_t;
typedef struct { int world; char entry[NAME]; char team[NAME]; } member_t;

static objective_t objectives[MAX_ROWS];
static display_t displays[MAX_ROWS];
static score_t scores[MAX_ROWS];
static team_t teams[MAX_ROWS];
static member_t members[MAX_ROWS];
static int objective_count, display_count, score_count, team_count, member_count;
static table_t scoreboard_table = { "scoreboard" };

ON_RESET(scoreboard_reset)
static void scoreboard_reset(void) {
    objective_count = display_count = score_count = team_count = member_count = 0;
    memset(&scoreboard_table, 0, sizeof scoreboard_table);
    scoreboard_table.name = "scoreboard";
}

/* Rows of one kind: find by world and one or two names; remove by moving the last row in. */
#define FIND(rows, count, cond) \
    for (int i = 0; i < count; i++) { if (rows[i].world == w && (cond)) return i; } return -1;
#define REMOVE(rows, count, i) rows[i] = rows[--count]

static int objective_find(int w, const char *name) { FIND(objectives, objective_count, !strcmp(objectives[i].name, name)) }
static int display_find(int w, int slot) { FIND(displays, display_count, displays[i].slot == slot) }
static int score_find(int w, const char *entry, const char *objective) {
    FIND(scores, score_count, !strcmp(scores[i].entry, entry) && !strcmp(scores[i].objective, objective))
}
static int team_find(int w, const char *name) { FIND(teams, team_count, !strcmp(teams[i].name, name)) }
static int member_find(int w, const char *entry) { FIND(members, member_count, !strcmp(members[i].entry, entry)) }

static void name_in(char *out, const char *ptr, int len) { snprintf(out, NAME, "%.*s", len, ptr); }

int world_get_scoreboard(int world) IMPORT("[method]world.get-scoreboard");
int world_get_scoreboard(int world) {
    int w = table_get(&world_table, world);
    return w >= 0 ? table_add(&scoreboard_table, w) : 0;
}

void scoreboard_drop(int handle) IMPORT("[resource-drop]scoreboard");
void scoreboard_drop(int handle) { table_drop(&scoreboard_table, handle); }

void scoreboard_add_objective(int handle, const char *ptr, int len, int display_name, int render_type) IMPORT("[method]scoreboard.add-objective");
void scoreboard_add_objective(int handle, const char *ptr, int len, int display_name, int render_type) {
    char name[NAME];
    int w = table_get(&scoreboard_table, handle);
    name_in(name, ptr, len);
    if (w < 0) return;
    if (objective_find(w, name) >= 0 || objective_count == MAX_ROWS) {
        host_print("host: objective %s already exists", name);
        return;
    }
    objectives[objective_count] = (objective_t){ w, "", table_get(&text_table, display_name), render_type };
    snprintf(objectives[objective_count++].name, NAME, "%s", name);
}

/* An objective goes with its scores and the display slots showing it. */
void scoreboard_remove_objective(int handle, const char *ptr, int len) IMPORT("[method]scoreboard.remove-objective");
void scoreboard_remove_objective(int handle, const char *ptr, int len) {
    char name[NAME];
    int w = table_get(&scoreboard_table, handle), o;
    name_in(name, ptr, len);
    if ((o = objective_find(w, name)) < 0) { host_print("host: no objective %s", name); return; }
    REMOVE(objectives, objective_count, o);
    for (int i = score_count - 1; i >= 0; i--)
        if (scores[i].world == w && !strcmp(scores[i].objective, name)) REMOVE(scores, score_count, i);
    for (int i = display_count - 1; i >= 0; i--)
        if (displays[i].world == w && !strcmp(displays[i].objective, name)) REMOVE(displays, display_count, i);
}

void scoreboard_set_display_slot(int handle, int slot, const char *ptr, int len) IMPORT("[method]scoreboard.set-display-slot");
void scoreboard_set_display_slot(int handle, int slot, const char *ptr, int len) {
    char name[NAME];
    int w = table_get(&scoreboard_table, handle), d;
    name_in(name, ptr, len);
    if (objective_find(w, name) < 0) { host_print("host: no objective %s", name); return; }
    if ((d = display_find(w, slot)) < 0) {
        if (display_count == MAX_ROWS) return;
        displays[d = display_count++] = (display_t){ w, slot, "" };
    }
    snprintf(displays[d].objective, NAME, "%s", name);
}

void scoreboard_update_score(int handle, const char *entry_ptr, int entry_len, const char *ptr, int len, int value) IMPORT("[method]scoreboard.update-score");
void scoreboard_update_score(int handle, const char *entry_ptr, int entry_len, const char *ptr, int len, int value) {
    char entry[NAME], name[NAME];
    int w = table_get(&scoreboard_table, handle), s;
    name_in(entry, entry_ptr, entry_len);
    name_in(name, ptr, len);
    if (objective_find(w, name) < 0) { host_print("host: no objective %s", name); return; }
    if ((s = score_find(w, entry, name)) < 0) {
        if (score_count == MAX_ROWS) return;
        scores[s = score_count++] = (score_t){ w, "", "", 0 };
        snprintf(scores[s].entry, NAME, "%s", entry);
        snprintf(scores[s].objective, NAME, "%s", name);
    }
    scores[s].value = value;
}

void scoreboard_remove_score(int handle, const char *entry_ptr, int entry_len, const char *ptr, int len) IMPORT("[method]scoreboard.remove-score");
void scoreboard_remove_score(int handle, const char *entry_ptr, int entry_len, const char *ptr, int len) {
    char entry[NAME], name[NAME];
    int w = table_get(&scoreboard_table, handle), s;
    name_in(entry, entry_ptr, entry_len);
    name_in(name, ptr, len);
    if ((s = score_find(w, entry, name)) >= 0) REMOVE(scores, score_count, s);
}

static void team_set(int t, int display_name, int friendly_fire, int see_invisibles, int nametag, int collision,
                     int color, int prefix, int suffix) {
    int settings[8] = { table_get(&text_table, display_name), friendly_fire, see_invisibles, nametag, collision, color,
                        table_get(&text_table, prefix), table_get(&text_table, suffix) };
    memcpy(teams[t].settings, settings, sizeof settings);
}

void scoreboard_create_team(int handle, const char *ptr, int len, int display_name, int friendly_fire,
                            int see_invisibles, int nametag, int collision, int color, int prefix, int suffix) IMPORT("[method]scoreboard.create-team");
void scoreboard_create_team(int handle, const char *ptr, int len, int display_name, int friendly_fire,
                            int see_invisibles, int nametag, int collision, int color, int prefix, int suffix) {
    char name[NAME];
    int w = table_get(&scoreboard_table, handle);
    name_in(name, ptr, len);
    if (w < 0) return;
    if (team_find(w, name) >= 0 || team_count == MAX_ROWS) { host_print("host: team %s already exists", name); return; }
    teams[team_count] = (team_t){ w, "", { 0 } };
    snprintf(teams[team_count].name, NAME, "%s", name);
    team_set(team_count++, display_name, friendly_fire, see_invisibles, nametag, collision, color, prefix, suffix);
}

void scoreboard_update_team(int handle, const char *ptr, int len, int display_name, int friendly_fire,
                            int see_invisibles, int nametag, int collision, int color, int prefix, int suffix) IMPORT("[method]scoreboard.update-team");
void scoreboard_update_team(int handle, const char *ptr, int len, int display_name, int friendly_fire,
                            int see_invisibles, int nametag, int collision, int color, int prefix, int suffix) {
    char name[NAME];
    int w = table_get(&scoreboard_table, handle), t;
    name_in(name, ptr, len);
    if ((t = team_find(w, name)) < 0) { host_print("host: no team %s", name); return; }
    team_set(t, display_name, friendly_fire, see_invisibles, nametag, collision, color, prefix, suffix);
}

/* A team goes with its members. */
void scoreboard_remove_team(int handle, const char *ptr, int len) IMPORT("[method]scoreboard.remove-team");
void scoreboard_remove_team(int handle, const char *ptr, int len) {
    char name[NAME];
    int w = table_get(&scoreboard_table, handle), t;
    name_in(name, ptr, len);
    if ((t = team_find(w, name)) < 0) { host_print("host: no team %s", name); return; }
    REMOVE(teams, team_count, t);
    for (int i = member_count - 1; i >= 0; i--)
        if (members[i].world == w && !strcmp(members[i].team, name)) REMOVE(members, member_count, i);
}

/* An entry is on one team at most: joining a team leaves the one it was on. */
void scoreboard_add_player_to_team(int handle, const char *team_ptr, int team_len, const char *ptr, int len) IMPORT("[method]scoreboard.add-player-to-team");
void scoreboard_add_player_to_team(int handle, const char *team_ptr, int team_len, const char *ptr, int len) {
    char team[NAME], entry[NAME];
    int w = table_get(&scoreboard_table, handle), m;
    name_in(team, team_ptr, team_len);
    name_in(entry, ptr, len);
    if (team_find(w, team) < 0) { host_print("host: no team %s", team); return; }
    if ((m = member_find(w, entry)) < 0) {
        if (member_count == MAX_ROWS) return;
        members[m = member_count++] = (member_t){ w, "", "" };
        snprintf(members[m].entry, NAME, "%s", entry);
    }
    snprintf(members[m].team, NAME, "%s", team);
}

void scoreboard_remove_player_from_team(int handle, const char *team_ptr, int team_len, const char *ptr, int len) IMPORT("[method]scoreboard.remove-player-from-team");
void scoreboard_remove_player_from_team(int handle, const char *team_ptr, int team_len, const char *ptr, int len) {
    char team[NAME], entry[NAME];
    int w = table_get(&scoreboard_table, handle), m;
    name_in(team, team_ptr, team_len);
    name_in(entry, ptr, len);
    if ((m = member_find(w, entry)) >= 0 && !strcmp(members[m].team, team)) REMOVE(members, member_count, m);
}

static void text_or_none(int text, char *buf, int size) {
    buf[0] = 0;
    if (text >= 0) text_plain(text, buf, size);
}

/* The host program reads a world's scoreboard as lines: objectives, display slots, scores, teams
 * (with their settings) and team members. */
API void host_scoreboard_text(int w, char *buf, int size) {
    char a[256], b[256], c[256];
    int used = 0;
    buf[0] = 0;
#define LINE(...) used += snprintf(buf + used, used < size ? size - used : 0, __VA_ARGS__)
    for (int i = 0; i < objective_count; i++)
        if (objectives[i].world == w) {
            text_or_none(objectives[i].display_name, a, sizeof a);
            LINE("objective %s \"%s\" %s\n", objectives[i].name, a, objectives[i].render_type ? "hearts" : "integer");
        }
    for (int i = 0; i < display_count; i++)
        if (displays[i].world == w) LINE("slot %d %s\n", displays[i].slot, displays[i].objective);
    for (int i = 0; i < score_count; i++)
        if (scores[i].world == w) LINE("score %s %s %d\n", scores[i].entry, scores[i].objective, scores[i].value);
    for (int i = 0; i < team_count; i++)
        if (teams[i].world == w) {
            int *s = teams[i].settings;
            text_or_none(s[0], a, sizeof a);
            text_or_none(s[6], b, sizeof b);
            text_or_none(s[7], c, sizeof c);
            LINE("team %s \"%s\" friendly-fire %d see-invisibles %d nametag %d collision %d color %d prefix \"%s\" suffix \"%s\"\n",
                 teams[i].name, a, s[1], s[2], s[3], s[4], s[5], b, c);
        }
    for (int i = 0; i < member_count; i++)
        if (members[i].world == w) LINE("member %s %s\n", members[i].entry, members[i].team);
#undef LINE
}
