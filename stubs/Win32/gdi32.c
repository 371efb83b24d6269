/* Stand-in for gdi32.dll: no device contexts or regions exist here (WinForms draws through its own Graphics), so
   creation answers NULL, combination ERROR (0), deletion FALSE. */
#include "win32.h"
HRGN CreateRectRgn(int x1, int y1, int x2, int y2) { return NULL; }
int CombineRgn(HRGN d, HRGN a, HRGN b, int mode) { return 0; }
BOOL DeleteObject(HGDIOBJ o) { return FALSE; }
