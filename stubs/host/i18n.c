/* Stand-in for the game server: translations, a table per locale filled by load-translations. */
#include "host.h"

#define MAX_TRANSLATIONS 4096
typedef struct { int locale; char *key; char *value; } translation_t;
static translation_t translations[MAX_TRANSLATIONS];
static int translation_count;

ON_RESET(i18n_reset)
static void i18n_reset(void) {
    for (int i = 0; i < translation_count; i++) { free(translations[i].key); free(translations[i].value); }
    translation_count = 0;
}

static int translation_find(int locale, const char *key) {
    for (int i = 0; i < translation_count; i++)
        if (translations[i].locale == locale && strcmp(translations[i].key, key) == 0) return i;
    return -1;
}

/* The translations text is one `key=value` per line; a later value for a key replaces the earlier. */
void i18n_load_translations(const char *plugin, int plugin_len, const char *text, int text_len, int locale) IMPORT("load-translations");
void i18n_load_translations(const char *plugin, int plugin_len, const char *text, int text_len, int locale) {
    char *all = copy_in(text, text_len);
    for (char *line = all, *next; line; line = next) {
        next = strchr(line, '\n');
        if (next) *next++ = 0;
        char *eq = strchr(line, '=');
        if (!eq) continue;
        *eq = 0;
        int i = translation_find(locale, line);
        if (i >= 0) free(translations[i].value);
        else if (translation_count == MAX_TRANSLATIONS) continue;
        else { i = translation_count++; translations[i] = (translation_t){ locale, strdup(line), NULL }; }
        translations[i].value = strdup(eq + 1);
    }
    free(all);
}

void i18n_translate(const char *key, int key_len, int locale, str_t *ret) IMPORT("translate");
void i18n_translate(const char *key, int key_len, int locale, str_t *ret) {
    char *k = copy_in(key, key_len);
    int i = translation_find(locale, k);
    *ret = copy_out(i >= 0 ? translations[i].value : k);
    free(k);
}
