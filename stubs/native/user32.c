/* Stand-in (not Windows) for user32.dll under X11: RegisterHotKey/UnregisterHotKey grab the key on the root
 * window over a display connection of their own and hand each press to the registering Mono window as
 * WM_HOTKEY (a ClientMessage of Mono's _SWF_PostMessageAtom); SendMessage(WM_SYSCOMMAND, SC_MONITORPOWER, 2)
 * turns the screen off by activating the X screen saver. DestroyIcon frees an icon handle, which under Mono is
 * an image of libgdiplus. */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <dlfcn.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>

#define WM_HOTKEY 0x0312
#define WM_SYSCOMMAND 274
#define SC_MONITORPOWER 61808
#define MAX_KEYS 64

typedef struct { intptr_t window; int id; unsigned int modifiers, vk, state; KeyCode code; } HotKey;

static Display *display;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static HotKey keys[MAX_KEYS];
static int key_count;
static int grab_failed;
static int (*previous_handler)(Display *, XErrorEvent *);

/* NumLock and CapsLock don't matter to a hot key. */
static const unsigned int ignored[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static int on_error(Display *d, XErrorEvent *e)
{
    if (d != display)
        return previous_handler ? previous_handler(d, e) : 0;
    grab_failed = 1;
    return 0;
}

static void deliver(HotKey *key)
{
    XEvent message = { 0 };
    message.xclient.type = ClientMessage;
    message.xclient.display = display;
    message.xclient.window = (Window)key->window;
    message.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
    message.xclient.format = 32;
    message.xclient.data.l[0] = key->window;
    message.xclient.data.l[1] = WM_HOTKEY;
    message.xclient.data.l[2] = key->id;
    message.xclient.data.l[3] = key->modifiers | (key->vk << 16);
    XSendEvent(display, (Window)key->window, False, NoEventMask, &message);
    XFlush(display);
}

static void *listen_keys(void *unused)
{
    struct pollfd fd = { ConnectionNumber(display), POLLIN, 0 };
    for (;;) {
        pthread_mutex_lock(&lock);
        while (XPending(display)) {
            XEvent event;
            XNextEvent(display, &event);
            if (event.type != KeyPress)
                continue;
            unsigned int state = event.xkey.state & ~(LockMask | Mod2Mask);
            for (int i = 0; i < key_count; i++)
                if (keys[i].code == event.xkey.keycode && keys[i].state == state)
                    deliver(&keys[i]);
        }
        pthread_mutex_unlock(&lock);
        poll(&fd, 1, 100);
    }
    return NULL;
}

static int open_display(void)
{
    if (!display) {
        display = XOpenDisplay(NULL);
        pthread_t thread;
        if (display)
            pthread_create(&thread, NULL, listen_keys, NULL);
    }
    return display != NULL;
}

int RegisterHotKey(intptr_t window, int id, unsigned int modifiers, unsigned int vk)
{
    if (!open_display() || key_count == MAX_KEYS)
        return 0;
    /* The program's hot keys are letters, whose virtual key is the capital letter's code. */
    KeyCode code = vk >= 'A' && vk <= 'Z' ? XKeysymToKeycode(display, XK_a + (vk - 'A')) : 0;
    if (!code)
        return 0;
    unsigned int state = (modifiers & 1 ? Mod1Mask : 0) | (modifiers & 2 ? ControlMask : 0) |
                         (modifiers & 4 ? ShiftMask : 0) | (modifiers & 8 ? Mod4Mask : 0);
    pthread_mutex_lock(&lock);
    grab_failed = 0;
    previous_handler = XSetErrorHandler(on_error);
    for (int i = 0; i < 4; i++)
        XGrabKey(display, code, state | ignored[i], DefaultRootWindow(display), True, GrabModeAsync, GrabModeAsync);
    XSync(display, False);
    XSetErrorHandler(previous_handler);
    int done = !grab_failed;
    if (done)
        keys[key_count++] = (HotKey){ window, id, modifiers, vk, state, code };
    else
        for (int i = 0; i < 4; i++)
            XUngrabKey(display, code, state | ignored[i], DefaultRootWindow(display));
    XFlush(display);
    pthread_mutex_unlock(&lock);
    return done;
}

int UnregisterHotKey(intptr_t window, int id)
{
    int done = 0;
    if (!display)
        return 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < key_count; i++) {
        if (keys[i].window != window || keys[i].id != id)
            continue;
        for (int j = 0; j < 4; j++)
            XUngrabKey(display, keys[i].code, keys[i].state | ignored[j], DefaultRootWindow(display));
        keys[i] = keys[--key_count];
        done = 1;
        break;
    }
    XFlush(display);
    pthread_mutex_unlock(&lock);
    return done;
}

int SendMessage(int window, int message, int wParam, int lParam)
{
    if (message == WM_SYSCOMMAND && wParam == SC_MONITORPOWER && lParam == 2 && open_display()) {
        pthread_mutex_lock(&lock);
        XForceScreenSaver(display, ScreenSaverActive);
        XFlush(display);
        pthread_mutex_unlock(&lock);
    }
    return 0;
}

int DestroyIcon(void *icon)
{
    static int (*dispose_image)(void *);
    if (!dispose_image)
        dispose_image = (int (*)(void *))dlsym(dlopen("libgdiplus.so.0", RTLD_LAZY), "GdipDisposeImage");
    return dispose_image && dispose_image(icon) == 0;
}
