/* Stand-in for the game server: the scheduler, a tick counter and the tasks the plugin scheduled. */
#include "host.h"

#define MAX_TASKS 1024
typedef struct { uint32_t handler; int64_t due; int64_t period; int repeating; int done; } task_t;
static task_t tasks[MAX_TASKS];
static int task_count;
static int64_t now;
static int cursor;

ON_RESET(scheduler_reset)
static void scheduler_reset(void) { task_count = 0; now = 0; cursor = 0; }

/* A task id is its index + 1; ids are not reused. */
static int schedule(int handler, int64_t delay, int64_t period, int repeating) {
    if (task_count == MAX_TASKS) return 0;
    tasks[task_count] = (task_t){ (uint32_t)handler, now + delay, period, repeating, 0 };
    return ++task_count;
}

int scheduler_schedule_delayed_task(int handler, int64_t delay) IMPORT("schedule-delayed-task");
int scheduler_schedule_delayed_task(int handler, int64_t delay) { return schedule(handler, delay, 0, 0); }

int scheduler_schedule_repeating_task(int handler, int64_t delay, int64_t period) IMPORT("schedule-repeating-task");
int scheduler_schedule_repeating_task(int handler, int64_t delay, int64_t period) { return schedule(handler, delay, period, 1); }

void scheduler_cancel_task(int task) IMPORT("cancel-task");
void scheduler_cancel_task(int task) {
    if (task > 0 && task <= task_count) tasks[task - 1].done = 1;
}

/* The host program advances one tick, then asks for the tasks due at it one by one (0 = no
 * more), firing each through handle-task with its handler id. Each task is looked at once a tick. */
API void host_tick(void) { now++; cursor = 0; }

API int host_next_due(uint32_t *handler) {
    for (; cursor < task_count; cursor++) {
        task_t *t = &tasks[cursor];
        if (t->done || t->due > now) continue;
        *handler = t->handler;
        if (t->repeating) t->due += t->period; else t->done = 1;
        return ++cursor;
    }
    return 0;
}
