/*
 * Stand-in for Windows' user32.dll under Mono: the entry points that EvbeTra's WinAPI and
 * frmClipboardMonitor declare. There is no Windows message queue here, so no message crosses
 * a process and no window is found; registered message numbers are real.
 */
#include <stdint.h>
#include <time.h>

typedef struct
{
    uint32_t cbSize;
    uint32_t dwTime;
} LASTINPUTINFO;

/* The same string always gives the same number in 0xC000-0xFFFF. */
int RegisterWindowMessage(const char *message)
{
    uint32_t hash = 2166136261u;

    for (; message != 0 && *message != 0; message++)
        hash = (hash ^ (unsigned char)*message) * 16777619u;

    return 0xC000 + (int)(hash % 0x4000);
}

int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    return 1;
}

int SendMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    return 0;
}

int ShowWindow(void *hwnd, int cmdShow)
{
    return 0;
}

int SetForegroundWindow(void *hwnd)
{
    return 0;
}

void *FindWindow(const char *className, const char *windowName)
{
    return 0;
}

/* No input events are seen here: the last input is taken to be now. */
int GetLastInputInfo(LASTINPUTINFO *info)
{
    struct timespec now;

    clock_gettime(CLOCK_MONOTONIC, &now);
    info->dwTime = (uint32_t)(now.tv_sec * 1000 + now.tv_nsec / 1000000);
    return 1;
}

int SetClipboardViewer(int hwndNewViewer)
{
    return 0;
}

int ChangeClipboardChain(void *hwndRemove, void *hwndNewNext)
{
    return 1;
}
