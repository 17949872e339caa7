/* Stand-in for the game server: text components (a text or a translation key, its children, style,
 * click and hover), their plain text, their JSON encoding, and their handles. */
#include "host.h"
#include <stdio.h>

text_t *texts;
int text_count;
static int text_capacity;
table_t text_table = { "text-component" };

ON_RESET(text_reset)
static void text_reset(void) {
    for (int i = 0; i < text_count; i++) {
        text_t *t = &texts[i];
        free(t->text); free(t->translate); free(t->insertion); free(t->font); free(t->click_value);
        free(t->hover_item); free(t->hover_type); free(t->hover_id); free(t->children); free(t->with);
    }
    text_count = 0;
    memset(&text_table, 0, sizeof text_table);
    text_table.name = "text-component";
}

/* The table grows as texts are made, so a text_t pointer is not kept across this call. */
int text_new(const char *plain) {
    if (text_count == text_capacity) {
        text_capacity = text_capacity ? text_capacity * 2 : 256;
        texts = realloc(texts, text_capacity * sizeof *texts);
    }
    int i = text_count++;
    memset(&texts[i], 0, sizeof texts[i]);
    texts[i].text = strdup(plain);
    texts[i].bold = texts[i].italic = texts[i].underlined = texts[i].strikethrough = texts[i].obfuscated = -1;
    texts[i].hover_text = -1;
    return i;
}

static void append(char *buf, int size, const char *s) {
    int used = (int)strlen(buf);
    snprintf(buf + used, size - used, "%s", s);
}

/* A translation shows as its key, with its arguments' plain text in brackets: key(a, b). */
void text_plain(int text, char *buf, int size) {
    append(buf, size, texts[text].text);
    if (texts[text].translate) {
        append(buf, size, texts[text].translate);
        for (int w = 0; w < texts[text].with_count; w++) {
            append(buf, size, w ? ", " : "(");
            text_plain(texts[text].with[w], buf, size);
        }
        if (texts[text].with_count) append(buf, size, ")");
    }
    for (int c = 0; c < texts[text].child_count; c++) text_plain(texts[text].children[c], buf, size);
}

/* The host program reads what a text handle says (messages, events). */
API void host_text_plain(int handle, char *buf, int size) {
    buf[0] = 0;
    int text = table_get(&text_table, handle);
    if (text >= 0) text_plain(text, buf, size);
}

API int host_text_handle(const char *plain) { return table_add(&text_table, text_new(plain)); }

int text_component_text(const char *ptr, int len) IMPORT("[static]text-component.text");
int text_component_text(const char *ptr, int len) {
    char *plain = copy_in(ptr, len);
    int handle = table_add(&text_table, text_new(plain));
    free(plain);
    return handle;
}

void text_component_get_text(int handle, str_t *ret) IMPORT("[method]text-component.get-text");
void text_component_get_text(int handle, str_t *ret) {
    int size = 4096;
    char *buf = malloc(size);
    for (host_text_plain(handle, buf, size); (int)strlen(buf) == size - 1; host_text_plain(handle, buf, size))
        buf = realloc(buf, size *= 2);
    ret->ptr = buf;
    ret->len = (int32_t)strlen(buf);
}

void text_drop(int handle) IMPORT("[resource-drop]text-component");
void text_drop(int handle) { table_drop(&text_table, handle); }

/* The component a handle refers to, or NULL (with a printed line) for a handle not held. */
static text_t *text_at(int handle) {
    int text = table_get(&text_table, handle);
    return text >= 0 ? &texts[text] : NULL;
}

static void set_str(char **field, const char *ptr, int len) {
    free(*field);
    *field = copy_in(ptr, len);
}

int text_component_translate(const char *key, int key_len, const int *with, int with_count) IMPORT("[static]text-component.translate");
int text_component_translate(const char *key, int key_len, const int *with, int with_count) {
    int text = text_new("");
    set_str(&texts[text].translate, key, key_len);
    texts[text].with = malloc((with_count ? with_count : 1) * sizeof(int));
    for (int w = 0; w < with_count; w++) {
        int arg = table_get(&text_table, with[w]);
        if (arg >= 0) texts[text].with[texts[text].with_count++] = arg;
    }
    return table_add(&text_table, text);
}

static void add_child(text_t *t, int c) {
    t->children = realloc(t->children, (t->child_count + 1) * sizeof(int));
    t->children[t->child_count++] = c;
}

void text_component_add_child(int handle, int child) IMPORT("[method]text-component.add-child");
void text_component_add_child(int handle, int child) {
    text_t *t = text_at(handle);
    int c = table_get(&text_table, child);
    if (t && c >= 0) add_child(t, c);
}

/* add-text adds a plain text child. */
void text_component_add_text(int handle, const char *ptr, int len) IMPORT("[method]text-component.add-text");
void text_component_add_text(int handle, const char *ptr, int len) {
    if (!text_at(handle)) return;
    char *plain = copy_in(ptr, len);
    int c = text_new(plain);
    free(plain);
    add_child(text_at(handle), c);
}

void text_component_color_named(int handle, int color) IMPORT("[method]text-component.color-named");
void text_component_color_named(int handle, int color) {
    text_t *t = text_at(handle);
    if (t) { t->color_kind = 1; t->color = color; }
}

void text_component_color_rgb(int handle, int r, int g, int b) IMPORT("[method]text-component.color-rgb");
void text_component_color_rgb(int handle, int r, int g, int b) {
    text_t *t = text_at(handle);
    if (t) { t->color_kind = 2; t->color = (r & 255) << 16 | (g & 255) << 8 | (b & 255); }
}

#define STYLE(field, name) \
    void text_component_##field(int handle, int value) IMPORT("[method]text-component." name); \
    void text_component_##field(int handle, int value) { \
        text_t *t = text_at(handle); \
        if (t) t->field = value != 0; \
    }
STYLE(bold, "bold")
STYLE(italic, "italic")
STYLE(underlined, "underlined")
STYLE(strikethrough, "strikethrough")
STYLE(obfuscated, "obfuscated")

void text_component_insertion(int handle, const char *ptr, int len) IMPORT("[method]text-component.insertion");
void text_component_insertion(int handle, const char *ptr, int len) {
    text_t *t = text_at(handle);
    if (t) set_str(&t->insertion, ptr, len);
}

void text_component_font(int handle, const char *ptr, int len) IMPORT("[method]text-component.font");
void text_component_font(int handle, const char *ptr, int len) {
    text_t *t = text_at(handle);
    if (t) set_str(&t->font, ptr, len);
}

void text_component_shadow_color(int handle, int a, int r, int g, int b) IMPORT("[method]text-component.shadow-color");
void text_component_shadow_color(int handle, int a, int r, int g, int b) {
    text_t *t = text_at(handle);
    if (t) { t->has_shadow = 1; t->shadow[0] = a; t->shadow[1] = r; t->shadow[2] = g; t->shadow[3] = b; }
}

#define CLICK(fn, name, action) \
    void text_component_##fn(int handle, const char *ptr, int len) IMPORT("[method]text-component." name); \
    void text_component_##fn(int handle, const char *ptr, int len) { \
        text_t *t = text_at(handle); \
        if (t) { t->click = action; set_str(&t->click_value, ptr, len); } \
    }
CLICK(click_open_url, "click-open-url", "open_url")
CLICK(click_run_command, "click-run-command", "run_command")
CLICK(click_suggest_command, "click-suggest-command", "suggest_command")
CLICK(click_copy_to_clipboard, "click-copy-to-clipboard", "copy_to_clipboard")

void text_component_hover_show_text(int handle, int text) IMPORT("[method]text-component.hover-show-text");
void text_component_hover_show_text(int handle, int text) {
    text_t *t = text_at(handle);
    int shown = table_get(&text_table, text);
    if (t && shown >= 0) { t->hover = "show_text"; t->hover_text = shown; }
}

void text_component_hover_show_item(int handle, const char *ptr, int len) IMPORT("[method]text-component.hover-show-item");
void text_component_hover_show_item(int handle, const char *ptr, int len) {
    text_t *t = text_at(handle);
    if (t) { t->hover = "show_item"; set_str(&t->hover_item, ptr, len); }
}

void text_component_hover_show_entity(int handle, const char *type, int type_len, const char *id, int id_len, int has_name, int name)
    IMPORT("[method]text-component.hover-show-entity");
void text_component_hover_show_entity(int handle, const char *type, int type_len, const char *id, int id_len, int has_name, int name) {
    text_t *t = text_at(handle);
    if (!t) return;
    t->hover = "show_entity";
    set_str(&t->hover_type, type, type_len);
    set_str(&t->hover_id, id, id_len);
    t->hover_text = has_name ? table_get(&text_table, name) : -1;
}

/* ---- encoding: the tree as a JSON text component ---- */

static const char *color_names[16] = { "black", "dark_blue", "dark_green", "dark_aqua", "dark_red", "dark_purple",
    "gold", "gray", "dark_gray", "blue", "green", "aqua", "red", "light_purple", "yellow", "white" };

static void json_str(FILE *f, const char *s) {
    fputc('"', f);
    for (; *s; s++) {
        unsigned char c = (unsigned char)*s;
        if (c == '"' || c == '\\') fprintf(f, "\\%c", c);
        else if (c < 0x20) fprintf(f, "\\u%04x", c);
        else fputc(c, f);
    }
    fputc('"', f);
}

static void json_field(FILE *f, const char *name, const char *value) {
    if (!value) return;
    fprintf(f, ",\"%s\":", name);
    json_str(f, value);
}

static void text_json(FILE *f, int text) {
    text_t *t = &texts[text];
    if (t->translate) {
        fputs("{\"translate\":", f);
        json_str(f, t->translate);
        if (t->with_count) {
            fputs(",\"with\":[", f);
            for (int w = 0; w < t->with_count; w++) { if (w) fputc(',', f); text_json(f, t->with[w]); }
            fputc(']', f);
        }
    } else {
        fputs("{\"text\":", f);
        json_str(f, t->text);
    }
    if (t->color_kind == 1) fprintf(f, ",\"color\":\"%s\"", color_names[t->color & 15]);
    if (t->color_kind == 2) fprintf(f, ",\"color\":\"#%06X\"", t->color);
    const char *styles[] = { "bold", "italic", "underlined", "strikethrough", "obfuscated" };
    signed char values[] = { t->bold, t->italic, t->underlined, t->strikethrough, t->obfuscated };
    for (int s = 0; s < 5; s++)
        if (values[s] >= 0) fprintf(f, ",\"%s\":%s", styles[s], values[s] ? "true" : "false");
    json_field(f, "insertion", t->insertion);
    json_field(f, "font", t->font);
    if (t->has_shadow)
        fprintf(f, ",\"shadow_color\":%u", (unsigned)t->shadow[0] << 24 | t->shadow[1] << 16 | t->shadow[2] << 8 | t->shadow[3]);
    if (t->click) {
        fprintf(f, ",\"clickEvent\":{\"action\":\"%s\"", t->click);
        json_field(f, "value", t->click_value);
        fputc('}', f);
    }
    if (t->hover) {
        fprintf(f, ",\"hoverEvent\":{\"action\":\"%s\",\"contents\":", t->hover);
        if (strcmp(t->hover, "show_item") == 0) {
            fputs("{\"id\":", f);
            json_str(f, t->hover_item);
            fputc('}', f);
        } else if (strcmp(t->hover, "show_entity") == 0) {
            fputs("{\"type\":", f);
            json_str(f, t->hover_type);
            json_field(f, "id", t->hover_id);
            if (t->hover_text >= 0) { fputs(",\"name\":", f); text_json(f, t->hover_text); }
            fputc('}', f);
        } else {
            text_json(f, t->hover_text);
        }
        fputc('}', f);
    }
    if (t->child_count) {
        fputs(",\"extra\":[", f);
        for (int c = 0; c < t->child_count; c++) { if (c) fputc(',', f); text_json(f, t->children[c]); }
        fputc(']', f);
    }
    fputc('}', f);
}

void text_component_encode(int handle, list_t *ret) IMPORT("[method]text-component.encode");
void text_component_encode(int handle, list_t *ret) {
    char *json = NULL;
    size_t size = 0;
    FILE *f = open_memstream(&json, &size);
    int text = table_get(&text_table, handle);
    if (text >= 0) text_json(f, text);
    fclose(f);
    ret->ptr = json;
    ret->len = (int32_t)size;
}
