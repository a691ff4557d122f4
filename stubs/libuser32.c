/* Stand-in for user32.dll (a plain replacement written from its callers, Helpers WindowControl and UACHelper
 * UACHelper; see README "Stand-ins"). Mono finds it as "user32.dll" beside the calling assembly.
 * This desktop keeps no Win32 windows: FindWindowA finds none, ShowWindow and SetForegroundWindow
 * fail with ERROR_INVALID_WINDOW_HANDLE, SendMessage (the UAC shield on a button) is not delivered
 * and returns 0. Errors the Win32 way: errno holds the Win32 code. */
#include <errno.h>
#include <stddef.h>
#include <stdint.h>

#define ERROR_INVALID_WINDOW_HANDLE 1400

void *FindWindowA(const char *class_name, const char *window_name)
{
    errno = 0;
    return NULL;
}

int ShowWindow(void *hwnd, int command)
{
    errno = ERROR_INVALID_WINDOW_HANDLE;
    return 0;
}

int SetForegroundWindow(void *hwnd)
{
    errno = ERROR_INVALID_WINDOW_HANDLE;
    return 0;
}

intptr_t SendMessage(void *hwnd, unsigned message, intptr_t wparam, intptr_t lparam)
{
    return 0;
}
