/* Stand-in for the Windows API (shared part): the types the per-DLL stand-ins (user32.c, gdi32.c, …) use.
   Windows handles are pointers, BOOL is int, WCHAR is UTF-16 (what Mono passes for CharSet.Unicode; Ansi/Auto
   strings arrive as UTF-8 char*).  Each function answers plainly: 0/FALSE where Windows would report nothing done. */
#ifndef WIN32_STANDIN_H
#define WIN32_STANDIN_H
#include <stdint.h>
#include <string.h>
#include <stdlib.h>
#include <unistd.h>
#include <sys/syscall.h>
typedef void *HANDLE, *HWND, *HDC, *HGDIOBJ, *HRGN, *HMODULE, *HHOOK, *HGLOBAL, *LPVOID;
typedef int BOOL;
typedef uint32_t UINT, DWORD;
typedef intptr_t LPARAM, LRESULT;
typedef uintptr_t WPARAM, SIZE_T;
typedef uint16_t WCHAR;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int x, y; } POINT;
#define TRUE 1
#define FALSE 0
#endif
