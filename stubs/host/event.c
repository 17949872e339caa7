/* Stand-in for the game server: the events it fires to the plugin's handle-event, laid out as the
 * plugin lifts them, and what it reads from the event the plugin gives back. Not the real server. */
#include "host.h"
#include <stdio.h>

/* Event tags as they cross (the plugin's Event.Tags). A registration names an event type (the
 * plugin's EventType); the two lists follow the same order in the plugin's bindings, so each type
 * fires the tag of its own number. */
enum { TAG_PLAYER_JOIN = 0, TAG_PLAYER_CHAT = 3 };

typedef struct { int32_t player; int32_t join_message; uint8_t cancelled; } player_join_t;
typedef struct { int32_t player; str_t message; list_t recipients; uint8_t cancelled; } player_chat_t;

/* The variant: a byte tag, then the payload at the largest alignment among the cases (8). */
typedef struct {
    uint8_t tag;
    union { player_join_t join; player_chat_t chat; _Alignas(8) double align; };
} event_t;

/* handle-event's argument block: event id (the handler id), server handle, then the event. */
typedef struct { uint32_t id; int32_t server; event_t event; } event_call_t;

/* What handle-event returns: an error flag and case, then the event or the error's payload. */
typedef struct {
    uint8_t is_err;
    uint8_t err_case;
    union { event_t event; str_t message; int32_t index; };
} event_result_t;

/* The handler ids the plugin registered for an event type, in the order it registered them. */
API int host_event_handlers(int type, uint32_t *ids, int max) {
    int n = 0;
    for (int i = 0; i < event_reg_count && n < max; i++)
        if (event_regs[i].type == type) ids[n++] = event_regs[i].handler;
    return n;
}

static event_call_t *event_call(uint32_t id, uint8_t tag) {
    event_call_t *call = calloc(1, sizeof *call);
    call->id = id;
    call->server = table_add(&server_table, 0);
    call->event.tag = tag;
    return call;
}

/* The handles in an event the host sends are the plugin's. */
API event_call_t *host_join_event(uint32_t id, int player, const char *message, int cancelled) {
    event_call_t *call = event_call(id, TAG_PLAYER_JOIN);
    call->event.join.player = table_add(&player_table, player);
    call->event.join.join_message = table_add(&text_table, text_new(message));
    call->event.join.cancelled = (uint8_t)cancelled;
    return call;
}

/* A chat event goes to every player that joined. */
API event_call_t *host_chat_event(uint32_t id, int player, const char *message, int cancelled) {
    event_call_t *call = event_call(id, TAG_PLAYER_CHAT);
    player_chat_t *chat = &call->event.chat;
    chat->player = table_add(&player_table, player);
    chat->message = copy_out(message);
    int32_t *recipients = malloc(sizeof(int32_t) * (player_count ? player_count : 1));
    for (int i = 0; i < player_count; i++) recipients[i] = table_add(&player_table, i);
    chat->recipients = (list_t){ recipients, player_count };
    chat->cancelled = (uint8_t)cancelled;
    return call;
}

/* After the call: the block and what the host malloc'd for it; the server handle was only lent. */
API void host_event_free(event_call_t *call) {
    if (call->event.tag == TAG_PLAYER_CHAT) {
        free(call->event.chat.message.ptr);
        free(call->event.chat.recipients.ptr);
    }
    table_drop(&server_table, call->server);
    free(call);
}

/* Reads the returned event: gives its tag, copies its message (a join message's text, a chat
 * message) into buf and sets *cancelled, then drops the handles it held. On an error, gives -1
 * and the error in buf. */
API int host_event_result(const event_result_t *result, char *buf, int size, int *cancelled) {
    buf[0] = 0;
    if (result->is_err) {
        if (result->err_case == 0) snprintf(buf, size, "%.*s", result->message.len, result->message.ptr);
        else if (result->err_case == 1) snprintf(buf, size, "unknown handler");
        else snprintf(buf, size, "plugin error %d", result->index);
        return -1;
    }
    const event_t *event = &result->event;
    if (event->tag == TAG_PLAYER_JOIN) {
        int text = table_get(&text_table, event->join.join_message);
        if (text >= 0) text_plain(text, buf, size);
        *cancelled = event->join.cancelled;
        table_drop(&player_table, event->join.player);
        table_drop(&text_table, event->join.join_message);
    } else if (event->tag == TAG_PLAYER_CHAT) {
        snprintf(buf, size, "%.*s", event->chat.message.len, event->chat.message.ptr);
        *cancelled = event->chat.cancelled;
        table_drop(&player_table, event->chat.player);
        for (int i = 0; i < event->chat.recipients.len; i++)
            table_drop(&player_table, ((const int32_t *)event->chat.recipients.ptr)[i]);
    }
    return event->tag;
}
