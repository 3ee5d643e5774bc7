/* Stand-in for the few Win32 calls (kernel32, user32) that the sync programs (014, 015) and the main
   program (013) make, mapped onto this library by each program's .config (<dllmap>). Named events
   are POSIX named semaphores, so they are shared between processes: a set event has the count 1.
   There are no other windows here: window look-ups find none and messages reach no one. */
#include <errno.h>
#include <fcntl.h>
#include <semaphore.h>
#include <stdio.h>
#include <stdlib.h>
#include <time.h>

typedef struct { sem_t *sem; int manual; } event_t;

void *CreateEvent(void *attributes, int manualReset, int initialState, const char *name)
{
    event_t *e = malloc(sizeof *e);
    char path[256];
    int i;
    e->manual = manualReset;
    if (name == NULL) {
        e->sem = malloc(sizeof(sem_t));
        sem_init(e->sem, 0, initialState ? 1 : 0);
        return e;
    }
    snprintf(path, sizeof path, "/win32stub.%s", name);
    for (i = 1; path[i]; i++)
        if (path[i] == '/' || path[i] == '\\') path[i] = '_';
    e->sem = sem_open(path, O_CREAT, 0600, initialState ? 1 : 0);
    if (e->sem == SEM_FAILED) { free(e); return NULL; }
    return e;
}

int SetEvent(void *handle)
{
    event_t *e = handle;
    int value;
    if (e == NULL) return 0;
    if (sem_getvalue(e->sem, &value) == 0 && value > 0) return 1;
    return sem_post(e->sem) == 0;
}

/* 0 when the event is set (WAIT_OBJECT_0), 0x102 on time-out (WAIT_TIMEOUT), -1 on a bad handle.
   A manual-reset event stays set after the wait; an auto-reset one is cleared by it. */
int WaitForSingleObject(void *handle, int milliseconds)
{
    event_t *e = handle;
    struct timespec until;
    int r;
    if (e == NULL) return -1;
    if (milliseconds == -1) {
        while ((r = sem_wait(e->sem)) != 0 && errno == EINTR) ;
    } else {
        clock_gettime(CLOCK_REALTIME, &until);
        until.tv_sec += milliseconds / 1000;
        until.tv_nsec += (long)(milliseconds % 1000) * 1000000;
        if (until.tv_nsec >= 1000000000) { until.tv_sec++; until.tv_nsec -= 1000000000; }
        while ((r = sem_timedwait(e->sem, &until)) != 0 && errno == EINTR) ;
    }
    if (r != 0) return 0x102;
    if (e->manual) sem_post(e->sem);
    return 0;
}

/* user32: no windows to find, show or send to. */
int PostMessage(void *hwnd, int msg, int wParam, int lParam) { return 0; }
int SendMessage(void *hwnd, int msg, int wParam, void *lParam) { return 0; }
int EnumWindows(void *callback, int lParam) { return 1; }
int GetWindowThreadProcessId(void *hwnd, int *processId) { if (processId) *processId = 0; return 0; }
int GetWindowText(void *hwnd, char *text, int maxCount) { if (text && maxCount > 0) text[0] = 0; return 0; }
int IsIconic(void *hwnd) { return 0; }
int IsWindowVisible(void *hwnd) { return 0; }
int ShowWindowAsync(void *hwnd, int cmdShow) { return 0; }
int SetForegroundWindow(void *hwnd) { return 0; }
