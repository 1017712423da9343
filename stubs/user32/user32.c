/* Stand-in for Windows' user32: the calls that DropClientManager makes through P/Invoke. This
 * machine has no system menu to show and no window messages between processes; built with gcc
 * into libuser32.so beside DropClientManager.exe, where Mono looks for "user32". */
#include <stdint.h>

/* The same string gives the same id in every process: an FNV-1a hash of it folded into
 * 0xC000-0xFFFF, the range that registered window messages take. */
int RegisterWindowMessage(const char *message)
{
    uint32_t hash = 2166136261u;
    while (*message)
    {
        hash ^= (unsigned char)*message++;
        hash *= 16777619u;
    }
    return 0xC000 + (int)(hash % 0x4000);
}

/* No other process receives a message posted here, so none is delivered. */
int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    return 0;
}

/* One menu stands for every window's system menu; it keeps each command's enabled state. */
static unsigned int s_aMenuState[16];

void *GetSystemMenu(void *hwnd, int revert)
{
    return s_aMenuState;
}

int AppendMenu(void *menu, int flags, int id, const char *text)
{
    return 1;
}

/* Returns the item's previous state, or -1 for an item that the menu does not hold. */
int EnableMenuItem(void *menu, unsigned int id, unsigned int enable)
{
    unsigned int previous;
    if (id >= sizeof(s_aMenuState) / sizeof(s_aMenuState[0]))
        return -1;
    previous = s_aMenuState[id];
    s_aMenuState[id] = enable;
    return (int)previous;
}
