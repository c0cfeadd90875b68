/*
 * Stand-in for Windows' user32.dll under Mono on Linux, built into libuser32.so beside ChTT.exe.
 * It holds only the functions the keyboard calls. There is no real window manager behind it:
 * the low-level keyboard hook gets the keys that keybd_event injects, and the keyboard layout of
 * the foreground window is named by the environment variable CHTT_KEYBOARD_LAYOUT (hex LANGID,
 * read at each call; 0409 when unset).
 */
#include <stdint.h>
#include <stdlib.h>

#define WM_KEYDOWN 0x0100
#define WM_KEYUP 0x0101
#define KEYEVENTF_KEYUP 0x0002
#define LLKHF_INJECTED 0x10
#define LLKHF_UP 0x80

typedef intptr_t (*HOOKPROC)(int nCode, intptr_t wParam, intptr_t lParam);

typedef struct
{
    uint32_t vkCode;
    uint32_t scanCode;
    uint32_t flags;
    uint32_t time;
    uintptr_t dwExtraInfo;
} KBDLLHOOKSTRUCT;

static HOOKPROC hookProc;
static intptr_t hookHandle;

long LockWindowUpdate(void *hWndLock)
{
    return 1;
}

intptr_t SetWindowsHookEx(int idHook, HOOKPROC lpfn, void *hMod, uint32_t dwThreadId)
{
    hookProc = lpfn;
    return ++hookHandle;
}

int UnhookWindowsHookEx(intptr_t hhk)
{
    if (hhk != hookHandle || hookProc == NULL)
        return 0;
    hookProc = NULL;
    return 1;
}

intptr_t CallNextHookEx(intptr_t hhk, int nCode, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

/* Windows hands injected input to the low-level hooks before any window sees it. */
void keybd_event(uint8_t bVk, uint8_t bScan, uint32_t dwFlags, uintptr_t dwExtraInfo)
{
    int keyUp = (dwFlags & KEYEVENTF_KEYUP) != 0;
    KBDLLHOOKSTRUCT keyInfo = { bVk, bScan, LLKHF_INJECTED | (keyUp ? LLKHF_UP : 0), 0, dwExtraInfo };
    if (hookProc != NULL)
        hookProc(0, keyUp ? WM_KEYUP : WM_KEYDOWN, (intptr_t)&keyInfo);
}

void *GetForegroundWindow(void)
{
    return (void *)1;
}

uint32_t GetWindowThreadProcessId(void *hWnd, uint32_t *lpdwProcessId)
{
    return 1;
}

void *GetKeyboardLayout(uint32_t idThread)
{
    const char *layout = getenv("CHTT_KEYBOARD_LAYOUT");
    uintptr_t langId = layout != NULL ? strtoul(layout, NULL, 16) & 0xFFFF : 0x0409;
    return (void *)(langId | langId << 16);
}
