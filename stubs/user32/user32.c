/* スタブ: user32.dll の FindWindow / PostMessage の代わり (Program.Main が使う分だけ)。
   Mono は DllImport("User32.dll") を App.config の dllmap で、"user32.dll" はそのまま Muukebox.exe の横の libuser32.so として探す。
   X のトップレベルウィンドウを名前で探し、WM_CLOSE は閉じるボタンと同じ WM_DELETE_WINDOW で伝える。 */
#include <X11/Xlib.h>
#include <stdint.h>
#include <string.h>

/* UTF-16 の文字列を UTF-8 にする */
static void to_utf8(const uint16_t *s, char *out, size_t max)
{
    size_t n = 0;
    for (; *s && n + 4 < max; s++) {
        if (*s < 0x80) out[n++] = (char)*s;
        else if (*s < 0x800) { out[n++] = 0xC0 | (*s >> 6); out[n++] = 0x80 | (*s & 0x3F); }
        else { out[n++] = 0xE0 | (*s >> 12); out[n++] = 0x80 | ((*s >> 6) & 0x3F); out[n++] = 0x80 | (*s & 0x3F); }
    }
    out[n] = 0;
}

void *FindWindowW(const uint16_t *lpszClass, const uint16_t *lpszWindow)
{
    char title[1024];
    Window root, parent, *children = NULL, found = 0;
    unsigned int n, i;
    Display *dpy = XOpenDisplay(NULL);
    if (!dpy) return 0;
    to_utf8(lpszWindow, title, sizeof(title));
    if (XQueryTree(dpy, DefaultRootWindow(dpy), &root, &parent, &children, &n)) {
        for (i = 0; i < n && !found; i++) {
            char *name = NULL;
            if (XFetchName(dpy, children[i], &name) && name) {
                if (strcmp(name, title) == 0) found = children[i];
                XFree(name);
            }
        }
        if (children) XFree(children);
    }
    XCloseDisplay(dpy);
    return (void *)found;
}

int PostMessage(void *hWnd, unsigned int msg, void *wParam, void *lParam)
{
    XEvent ev;
    Display *dpy;
    if (msg != 0x10 || !hWnd || !(dpy = XOpenDisplay(NULL))) return 0;
    memset(&ev, 0, sizeof(ev));
    ev.xclient.type = ClientMessage;
    ev.xclient.window = (Window)hWnd;
    ev.xclient.message_type = XInternAtom(dpy, "WM_PROTOCOLS", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = XInternAtom(dpy, "WM_DELETE_WINDOW", False);
    ev.xclient.data.l[1] = CurrentTime;
    int ok = XSendEvent(dpy, (Window)hWnd, False, NoEventMask, &ev) != 0;
    XCloseDisplay(dpy);
    return ok;
}
