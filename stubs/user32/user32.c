/*
 * Stand-in for Windows' user32.dll, so that SmartShot runs under Mono on X11.
 * Built into libuser32.so, which Mono loads for [DllImport("user32.dll")] when it lies on
 * LD_LIBRARY_PATH. It holds only the functions that SmartShot.WinAPI.WindowsAPI imports, each
 * working on the X display named by DISPLAY.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/keysym.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>

typedef int BOOL;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int x, y; } POINT;
typedef struct { unsigned int cbSize; RECT rcMonitor, rcWork; unsigned int dwFlags; } MONITORINFO;
typedef struct {
    unsigned int length, flags, showCmd;
    POINT ptMinPosition, ptMaxPosition;
    RECT rcNormalPosition;
} WINDOWPLACEMENT;

#define WM_HOTKEY 0x0312
#define VK_SNAPSHOT 0x2C
#define MOD_ALT 1
#define MOD_CONTROL 2
#define MOD_SHIFT 4
#define MOD_WIN 8
#define MONITORINFOF_PRIMARY 1
#define SW_SHOWNORMAL 1
#define SW_SHOWMAXIMIZED 3

typedef struct Hotkey {
    Window hwnd;
    int id;
    unsigned int modifiers, vk, mask;
    KeyCode keycode;
    struct Hotkey *next;
} Hotkey;

/* A connection of our own, apart from Mono's. The hotkey thread and the program's calls take
 * turns on it under lock, which also guards the hotkey list: Xlib fails with an IO error when
 * one thread waits in XNextEvent while another waits for a reply on the same connection. */
static Display *display;
static Hotkey *hotkeys;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t listener;
static int listening;
static volatile int stopping;
static int trapped_error;
static XErrorHandler previous_handler;

static Display *get_display(void)
{
    if (!display) {
        XInitThreads();
        display = XOpenDisplay(NULL);
    }
    return display;
}

/* Errors on our connection are noted instead of ending the process; others go on as before. */
static int trap_handler(Display *d, XErrorEvent *error)
{
    if (d == display) {
        trapped_error = error->error_code;
        return 0;
    }
    return previous_handler ? previous_handler(d, error) : 0;
}

static void trap_errors(void)
{
    trapped_error = Success;
    previous_handler = XSetErrorHandler(trap_handler);
}

static int untrap_errors(void)
{
    XSync(display, False);
    XSetErrorHandler(previous_handler);
    return trapped_error == Success;
}

/* Turns each press of a registered key into WM_HOTKEY, posted the way Mono's own
 * PostMessage does: a _SWF_PostMessageAtom ClientMessage to the window. It waits for input
 * outside the lock, at most 20 ms, as a reply read by another call may have queued the events. */
static void *listen_for_hotkeys(void *unused)
{
    struct pollfd input = { ConnectionNumber(display), POLLIN, 0 };
    XEvent event;
    (void)unused;
    pthread_mutex_lock(&lock);
    Atom post_message = XInternAtom(display, "_SWF_PostMessageAtom", False);
    while (!stopping) {
        pthread_mutex_unlock(&lock);
        poll(&input, 1, 20);
        pthread_mutex_lock(&lock);
        if (!XPending(display))
            continue;
        XNextEvent(display, &event);
        if (event.type != KeyPress)
            continue;
        unsigned int state = event.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask);
        for (Hotkey *h = hotkeys; h; h = h->next) {
            if (h->keycode != event.xkey.keycode || h->mask != state)
                continue;
            XEvent message = { 0 };
            message.xclient.type = ClientMessage;
            message.xclient.window = h->hwnd;
            message.xclient.message_type = post_message;
            message.xclient.format = 32;
            message.xclient.data.l[0] = h->hwnd;
            message.xclient.data.l[1] = WM_HOTKEY;
            message.xclient.data.l[2] = h->id;
            message.xclient.data.l[3] = (h->vk << 16) | h->modifiers;
            XSendEvent(display, h->hwnd, False, NoEventMask, &message);
            XFlush(display);
        }
    }
    pthread_mutex_unlock(&lock);
    return NULL;
}

/* The hotkey thread runs this library's code, so it ends before the library is unloaded. */
__attribute__((destructor)) static void stop_listening(void)
{
    stopping = 1;
    if (listening)
        pthread_join(listener, NULL);
}

static KeySym keysym_of(unsigned int vk)
{
    switch (vk) {
    case VK_SNAPSHOT: return XK_Print;
    default: return NoSymbol;
    }
}

BOOL RegisterHotKey(Window hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    Display *d = get_display();
    KeySym sym = keysym_of(vk);
    if (!d || sym == NoSymbol)
        return 0;
    pthread_mutex_lock(&lock);
    KeyCode keycode = XKeysymToKeycode(d, sym);
    pthread_mutex_unlock(&lock);
    unsigned int mask = (modifiers & MOD_ALT ? Mod1Mask : 0) | (modifiers & MOD_CONTROL ? ControlMask : 0)
        | (modifiers & MOD_SHIFT ? ShiftMask : 0) | (modifiers & MOD_WIN ? Mod4Mask : 0);
    if (!keycode)
        return 0;

    pthread_mutex_lock(&lock);
    /* As on Windows, a combination already registered cannot be registered again. */
    for (Hotkey *h = hotkeys; h; h = h->next) {
        if (h->keycode == keycode && h->mask == mask) {
            pthread_mutex_unlock(&lock);
            return 0;
        }
    }
    trap_errors();
    XGrabKey(d, keycode, mask, DefaultRootWindow(d), False, GrabModeAsync, GrabModeAsync);
    BOOL grabbed = untrap_errors();
    if (grabbed) {
        Hotkey *h = malloc(sizeof *h);
        h->hwnd = hwnd;
        h->id = id;
        h->modifiers = modifiers & (MOD_ALT | MOD_CONTROL | MOD_SHIFT | MOD_WIN);
        h->vk = vk;
        h->mask = mask;
        h->keycode = keycode;
        h->next = hotkeys;
        hotkeys = h;
        if (!listening)
            listening = pthread_create(&listener, NULL, listen_for_hotkeys, NULL) == 0;
    }
    pthread_mutex_unlock(&lock);
    return grabbed;
}

BOOL UnregisterHotKey(Window hwnd, int id)
{
    BOOL found = 0;
    pthread_mutex_lock(&lock);
    for (Hotkey **link = &hotkeys; *link; link = &(*link)->next) {
        Hotkey *h = *link;
        if (h->hwnd == hwnd && h->id == id) {
            XUngrabKey(display, h->keycode, h->mask, DefaultRootWindow(display));
            XFlush(display);
            *link = h->next;
            free(h);
            found = 1;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return found;
}

Window GetForegroundWindow(void)
{
    Display *d = get_display();
    Window focus = None;
    int revert_to;
    if (!d)
        return None;
    pthread_mutex_lock(&lock);
    XGetInputFocus(d, &focus, &revert_to);
    pthread_mutex_unlock(&lock);
    return focus;
}

BOOL GetWindowRect(Window hwnd, RECT *rect)
{
    Display *d = get_display();
    XWindowAttributes attributes;
    Window child;
    int x = 0, y = 0;
    if (!d || hwnd == None)
        return 0;
    pthread_mutex_lock(&lock);
    trap_errors();
    BOOL described = XGetWindowAttributes(d, hwnd, &attributes)
        && XTranslateCoordinates(d, hwnd, attributes.root, 0, 0, &x, &y, &child);
    described = untrap_errors() && described;
    pthread_mutex_unlock(&lock);
    if (!described)
        return 0;
    rect->left = x;
    rect->top = y;
    rect->right = x + attributes.width;
    rect->bottom = y + attributes.height;
    return 1;
}

/* X shows one screen here; its handle is the screen number plus one, as 0 means none. */
void *MonitorFromWindow(Window hwnd, unsigned int flags)
{
    Display *d = get_display();
    (void)hwnd;
    (void)flags;
    return d ? (void *)(intptr_t)(DefaultScreen(d) + 1) : NULL;
}

BOOL GetMonitorInfo(void *monitor, MONITORINFO *info)
{
    Display *d = get_display();
    if (!d || !monitor)
        return 0;
    int screen = (int)(intptr_t)monitor - 1;
    RECT whole = { 0, 0, DisplayWidth(d, screen), DisplayHeight(d, screen) };
    info->rcMonitor = whole;
    info->rcWork = whole;
    info->dwFlags = MONITORINFOF_PRIMARY;
    return 1;
}

/* A window is maximized when its _NET_WM_STATE, set by the window manager, holds both
 * _NET_WM_STATE_MAXIMIZED_VERT and _NET_WM_STATE_MAXIMIZED_HORZ. */
static int is_maximized(Display *d, Window hwnd)
{
    pthread_mutex_lock(&lock);
    Atom vert = XInternAtom(d, "_NET_WM_STATE_MAXIMIZED_VERT", False);
    Atom horz = XInternAtom(d, "_NET_WM_STATE_MAXIMIZED_HORZ", False);
    Atom type;
    int format, found = 0;
    unsigned long count = 0, after;
    unsigned char *data = NULL;
    trap_errors();
    XGetWindowProperty(d, hwnd, XInternAtom(d, "_NET_WM_STATE", False), 0, 64, False, XA_ATOM,
        &type, &format, &count, &after, &data);
    untrap_errors();
    pthread_mutex_unlock(&lock);
    for (unsigned long i = 0; data && i < count; i++)
        found |= ((Atom *)data)[i] == vert ? 1 : ((Atom *)data)[i] == horz ? 2 : 0;
    if (data)
        XFree(data);
    return found == 3;
}

BOOL GetWindowPlacement(Window hwnd, WINDOWPLACEMENT *placement)
{
    POINT unset = { -1, -1 };
    Display *d = get_display();
    placement->flags = 0;
    placement->showCmd = d && hwnd != None && is_maximized(d, hwnd) ? SW_SHOWMAXIMIZED : SW_SHOWNORMAL;
    placement->ptMinPosition = unset;
    placement->ptMaxPosition = unset;
    return GetWindowRect(hwnd, &placement->rcNormalPosition);
}
