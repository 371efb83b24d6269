/* Stand-in for winspool.drv: no printer drivers here; DocumentProperties reports nothing (0: no buffer size, no OK). */
#include "win32.h"
int DocumentPropertiesW(HWND w, HANDLE printer, const WCHAR *device, void *out, void *in, DWORD mode) { return 0; }
int DocumentPropertiesA(HWND w, HANDLE printer, const char *device, void *out, void *in, DWORD mode) { return 0; }
