/* Stand-in for the game server: text components (a text and its children), and their handles. */
#include "host.h"
#include <stdio.h>

text_t texts[MAX_OBJECTS * 4];
int text_count;
table_t text_table = { "text-component" };

ON_RESET(text_reset)
static void text_reset(void) {
    for (int i = 0; i < text_count; i++) free(texts[i].text);
    text_count = 0;
    memset(&text_table, 0, sizeof text_table);
    text_table.name = "text-component";
}

int text_new(const char *plain) {
    int i = text_count++;
    memset(&texts[i], 0, sizeof texts[i]);
    texts[i].text = strdup(plain);
    return i;
}

void text_plain(int text, char *buf, int size) {
    int used = (int)strlen(buf);
    snprintf(buf + used, size - used, "%s", texts[text].text);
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
    char buf[4096];
    host_text_plain(handle, buf, sizeof buf);
    *ret = copy_out(buf);
}

void text_drop(int handle) IMPORT("[resource-drop]text-component");
void text_drop(int handle) { table_drop(&text_table, handle); }
