/* Stand-in for user32.dll.  No window manager is reached: WinForms (Mono) makes and draws the real windows.
   The stand-in knows only the windows a host makes known to it with StandIn_RegisterWindow (not a Windows
   function: the example host uses it to give its Word window the class "OpusApp", the title and the place Word's
   main window has on Windows); FindWindow, GetClassName, GetWindowText, IsWindow(Visible), GetWindowRect,
   EnumThreadWindows, Get/SetForegroundWindow, ShowWindow, SetWindowPos, DestroyWindow answer from that list.
   Everything else answers plainly: 0, FALSE or NULL where Windows would report nothing done, the rectangle as given. */
#include "win32.h"
#include <dlfcn.h>

/* ---- the known windows ---- */
typedef struct { HWND h; WCHAR cls[64], title[256]; RECT rc; BOOL visible; DWORD tid; } win;
static win wins[64];
static int nwins;
static HWND foreground, focus;
static void wcopy(WCHAR *d, const WCHAR *s, int max) { int i = 0; if (s) for (; s[i] && i < max - 1; i++) d[i] = s[i]; d[i] = 0; }
static void acopy(WCHAR *d, const char *s, int max) { int i = 0; if (s) for (; s[i] && i < max - 1; i++) d[i] = (unsigned char)s[i]; d[i] = 0; }
static int weq(const WCHAR *a, const WCHAR *b) { while (*a && *a == *b) a++, b++; return *a == *b; }
static win *find(HWND h) { for (int i = 0; i < nwins; i++) if (h && wins[i].h == h) return &wins[i]; return NULL; }
static int wout(const WCHAR *s, WCHAR *buf, int n) { if (n <= 0) return 0; wcopy(buf, s, n); int i = 0; while (buf[i]) i++; return i; }
static int aout(const WCHAR *s, char *buf, int n) { int i = 0; if (n <= 0) return 0; for (; s && s[i] && i < n - 1; i++) buf[i] = (char)s[i]; buf[i] = 0; return i; }
static DWORD tid(void) { return (DWORD)syscall(SYS_gettid); }

HWND StandIn_RegisterWindow(HWND h, const WCHAR *cls, const WCHAR *title, int left, int top, int right, int bottom)
{
    win *w = find(h);
    if (!w) { if (!h || nwins == 64) return NULL; w = &wins[nwins++]; w->h = h; }
    wcopy(w->cls, cls, 64); wcopy(w->title, title, 256);
    w->rc.left = left; w->rc.top = top; w->rc.right = right; w->rc.bottom = bottom;
    w->visible = TRUE; w->tid = tid(); foreground = h;
    return h;
}
BOOL DestroyWindow(HWND h) { win *w = find(h); if (!w) return FALSE; *w = wins[--nwins]; if (foreground == h) foreground = NULL; if (focus == h) focus = NULL; return TRUE; }

static HWND findw(HWND after, const WCHAR *cls, const WCHAR *title)
{
    int i = 0;
    if (after) { while (i < nwins && wins[i].h != after) i++; i++; }
    for (; i < nwins; i++) if ((!cls || weq(cls, wins[i].cls)) && (!title || weq(title, wins[i].title))) return wins[i].h;
    return NULL;
}
HWND FindWindowW(const WCHAR *cls, const WCHAR *title) { return findw(NULL, cls, title); }
HWND FindWindowA(const char *cls, const char *title) { WCHAR c[64], t[256]; acopy(c, cls, 64); acopy(t, title, 256); return findw(NULL, cls ? c : NULL, title ? t : NULL); }
HWND FindWindowExW(HWND parent, HWND after, const WCHAR *cls, const WCHAR *title) { return parent ? NULL : findw(after, cls, title); }
int GetClassNameW(HWND h, WCHAR *buf, int n) { win *w = find(h); return wout(w ? w->cls : NULL, buf, n); }
int GetClassNameA(HWND h, char *buf, int n) { win *w = find(h); return aout(w ? w->cls : NULL, buf, n); }
int GetWindowTextW(HWND h, WCHAR *buf, int n) { win *w = find(h); return wout(w ? w->title : NULL, buf, n); }
BOOL IsWindow(HWND h) { return find(h) != NULL; }
BOOL IsWindowVisible(HWND h) { win *w = find(h); return w && w->visible; }
BOOL ShowWindow(HWND h, int cmd) { win *w = find(h); if (!w) return FALSE; BOOL was = w->visible; w->visible = cmd != 0; return was; }
BOOL GetWindowRect(HWND h, RECT *rc) { win *w = find(h); RECT z = {0, 0, 0, 0}; *rc = w ? w->rc : z; return w != NULL; }
BOOL GetClientRect(HWND h, RECT *rc) { win *w = find(h); RECT z = {0, 0, 0, 0}; *rc = z; if (w) rc->right = w->rc.right - w->rc.left, rc->bottom = w->rc.bottom - w->rc.top; return w != NULL; }
BOOL ScreenToClient(HWND h, POINT *p) { win *w = find(h); if (!w) return FALSE; p->x -= w->rc.left; p->y -= w->rc.top; return TRUE; }
BOOL SetWindowPos(HWND h, HWND after, int x, int y, int cx, int cy, UINT flags)
{
    win *w = find(h); if (!w) return FALSE;
    if (!(flags & 2)) { w->rc.right += x - w->rc.left; w->rc.bottom += y - w->rc.top; w->rc.left = x; w->rc.top = y; }   /* SWP_NOMOVE */
    if (!(flags & 1)) { w->rc.right = w->rc.left + cx; w->rc.bottom = w->rc.top + cy; }                                   /* SWP_NOSIZE */
    if (flags & 0x40) w->visible = TRUE;                                                                                  /* SWP_SHOWWINDOW */
    if (flags & 0x80) w->visible = FALSE;                                                                                 /* SWP_HIDEWINDOW */
    return TRUE;
}
HWND GetForegroundWindow(void) { return foreground; }
HWND GetActiveWindow(void) { return foreground; }
BOOL SetForegroundWindow(HWND h) { if (!find(h)) return FALSE; foreground = h; return TRUE; }
HWND GetFocus(void) { return focus; }
/* The windows are Mono's WinForms windows, so the focus moves there: XplatUI.SetFocus tells the window that loses it
   and the one that gets it, as Windows does (reached through Mono's embedding functions, which the mono program
   exports). */
static void forms_focus(HWND h)
{
    void *(*image)(const char *) = dlsym(RTLD_DEFAULT, "mono_image_loaded");
    void *(*cls)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*method)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *(*invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    void *forms = image ? image("System.Windows.Forms") : NULL, *xplat = forms ? cls(forms, "System.Windows.Forms", "XplatUI") : NULL;
    void *setfocus = xplat ? method(xplat, "SetFocus", 1) : NULL, *args[] = { &h }, *exc = NULL;
    if (setfocus) invoke(setfocus, NULL, args, &exc);
}
HWND SetFocus(HWND h) { HWND was = focus; if (!find(h)) return NULL; focus = h; forms_focus(h); return was; }
DWORD GetWindowThreadProcessId(HWND h, DWORD *pid) { win *w = find(h); if (pid) *pid = w ? (DWORD)getpid() : 0; return w ? w->tid : 0; }

typedef BOOL (*enumproc)(HWND, LPARAM);
static int snapshot(HWND *hs, DWORD t) { int n = 0; for (int i = 0; i < nwins; i++) if (!t || wins[i].tid == t) hs[n++] = wins[i].h; return n; }
BOOL EnumThreadWindows(DWORD t, enumproc f, LPARAM lp) { HWND hs[64]; int n = snapshot(hs, t ? t : (DWORD)-1); for (int i = 0; i < n; i++) if (!f(hs[i], lp)) return FALSE; return n > 0; }
BOOL EnumChildWindows(HWND parent, enumproc f, LPARAM lp) { return FALSE; }

/* ---- window messages: nothing is sent or posted ---- */
LRESULT SendMessage(HWND h, UINT m, WPARAM w, LPARAM l) { return 0; }
LRESULT SendMessageW(HWND h, UINT m, WPARAM w, LPARAM l) { return 0; }
LRESULT SendMessageA(HWND h, UINT m, WPARAM w, LPARAM l) { return 0; }
BOOL PostMessage(HWND h, UINT m, WPARAM w, LPARAM l) { return FALSE; }
BOOL PostMessageW(HWND h, UINT m, WPARAM w, LPARAM l) { return FALSE; }
BOOL PostMessageA(HWND h, UINT m, WPARAM w, LPARAM l) { return FALSE; }
LRESULT CallWindowProcW(void *proc, HWND h, UINT m, WPARAM w, LPARAM l) { return 0; }

/* ---- hooks: none can be set ---- */
HHOOK SetWindowsHookExW(int id, void *proc, HMODULE mod, DWORD t) { return NULL; }
HHOOK SetWindowsHookExA(int id, void *proc, HMODULE mod, DWORD t) { return NULL; }
BOOL UnhookWindowsHookEx(HHOOK h) { return FALSE; }
LRESULT CallNextHookEx(HHOOK h, int code, WPARAM w, LPARAM l) { return 0; }
HANDLE SetWinEventHook(DWORD min, DWORD max, HMODULE mod, void *proc, DWORD pid, DWORD t, DWORD flags) { return NULL; }
BOOL UnhookWinEvent(HANDLE h) { return FALSE; }

/* ---- the rest of the window functions ---- */
HWND GetDesktopWindow(void) { return (HWND)0x10010; }
HWND GetParent(HWND h) { return NULL; }
HWND GetWindow(HWND h, UINT cmd) { return NULL; }
HWND SetParent(HWND child, HWND parent) { return NULL; }
intptr_t GetWindowLongW(HWND h, int i) { return 0; }
intptr_t GetWindowLongA(HWND h, int i) { return 0; }
BOOL IsWindowUnicode(HWND h) { return FALSE; }
BOOL GetWindowInfo(HWND h, void *info) { return FALSE; }
int GetScrollPos(HWND h, int bar) { return 0; }
int SetScrollPos(HWND h, int bar, int pos, BOOL redraw) { return 0; }
BOOL AdjustWindowRectEx(RECT *rc, DWORD style, BOOL menu, DWORD exstyle) { return TRUE; }
BOOL RedrawWindow(HWND h, const RECT *rc, HRGN rgn, UINT flags) { return FALSE; }
BOOL LockWindowUpdate(HWND h) { return FALSE; }
HDC GetWindowDC(HWND h) { return NULL; }
int ReleaseDC(HWND h, HDC dc) { return 0; }
BOOL ReleaseCapture(void) { return FALSE; }
BOOL GetCursorPos(POINT *p) { p->x = p->y = 0; return FALSE; }
short GetKeyState(int vk) { return 0; }
UINT GetDpiForWindow(HWND h) { return 96; }
HANDLE SetThreadDpiAwarenessContext(HANDLE ctx) { return NULL; }
HANDLE GetWindowDpiAwarenessContext(HWND h) { return NULL; }

/* ---- clipboard: WinForms keeps its own; this one cannot be opened ---- */
BOOL OpenClipboard(HWND h) { return FALSE; }
BOOL CloseClipboard(void) { return FALSE; }
BOOL EmptyClipboard(void) { return FALSE; }
UINT EnumClipboardFormats(UINT f) { return 0; }
HANDLE GetClipboardData(UINT f) { return NULL; }
HANDLE SetClipboardData(UINT f, HANDLE h) { return NULL; }
int GetClipboardFormatNameW(UINT f, WCHAR *buf, int n) { if (n > 0) buf[0] = 0; return 0; }
int GetClipboardFormatNameA(UINT f, char *buf, int n) { if (n > 0) buf[0] = 0; return 0; }
UINT RegisterClipboardFormatW(const WCHAR *name) { return 0; }
