/* Stand-in for kernel32.dll: process/thread ids from Linux; global memory from calloc, the handle being the block
   itself (GlobalLock gives it back), and only blocks made here are sized or freed; libraries are never loaded (NULL). */
#include "win32.h"
typedef struct blk { struct blk *next; SIZE_T n; } blk;
static blk *blocks;
static blk **find(HGLOBAL h) { blk **p = &blocks; while (*p && (void *)(*p + 1) != h) p = &(*p)->next; return p; }
DWORD GetCurrentThreadId(void) { return (DWORD)syscall(SYS_gettid); }
DWORD GetCurrentProcessId(void) { return (DWORD)getpid(); }
HMODULE LoadLibraryA(const char *name) { return NULL; }
HMODULE LoadLibraryW(const WCHAR *name) { return NULL; }
HGLOBAL GlobalAlloc(UINT flags, SIZE_T n) { blk *b = calloc(1, sizeof(blk) + n); if (!b) return NULL; b->n = n; b->next = blocks; blocks = b; return b + 1; }
HGLOBAL GlobalFree(HGLOBAL h) { blk **p = find(h), *b = *p; if (!b) return h; *p = b->next; free(b); return NULL; }
LPVOID GlobalLock(HGLOBAL h) { return h; }
BOOL GlobalUnlock(HGLOBAL h) { return FALSE; }
SIZE_T GlobalSize(HGLOBAL h) { blk *b = *find(h); return b ? b->n : 0; }
