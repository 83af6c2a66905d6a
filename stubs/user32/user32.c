/*
 * Stands in for Windows' user32.dll and the gdi32.dll functions that 011_NorneniaUI (Nornenia.UI)
 * calls, on Linux, where there is no user32 and Mono's libgdiplus lacks these exports.
 * Mono maps "user32" and "gdi32" to this library through Nornenia.UI.dll.config.
 * There is no Win32 window manager behind Mono's X11 windows, so every function answers
 * failure, zero or a null handle, which the callers already handle (they skip the
 * non-client painting and the system-menu additions).
 */
#include <stdint.h>

typedef void *HANDLE;
typedef int BOOL;

/* user32 */
BOOL GetWindowRect(HANDLE hWnd, void *lpRect) { return 0; }
HANDLE GetWindowDC(HANDLE hWnd) { return 0; }
int ReleaseDC(HANDLE hWnd, HANDLE hDC) { return 0; }
BOOL TrackMouseEvent(void *lpEventTrack) { return 0; }
HANDLE FindWindow(const uint16_t *lpClassName, const uint16_t *lpWindowName) { return 0; }
BOOL IsWindow(HANDLE hWnd) { return 0; }
BOOL ShowWindow(HANDLE hWnd, int nCmdShow) { return 0; }
BOOL MoveWindow(HANDLE hWnd, int x, int y, int nWidth, int nHeight, BOOL bRepaint) { return 0; }
BOOL RedrawWindow(HANDLE hWnd, void *lprcUpdate, HANDLE hrgnUpdate, unsigned int flags) { return 0; }
HANDLE GetSystemMenu(HANDLE hWnd, BOOL bRevert) { return 0; }
int CheckMenuItem(HANDLE hMenu, int uIDCheckItem, unsigned int uCheck) { return -1; }
BOOL InsertMenu(HANDLE hMenu, int uPosition, unsigned int uFlags, int uIDNewItem, const uint16_t *lpNewItem) { return 0; }
BOOL SetWindowPos(HANDLE hWnd, HANDLE hWndInsertAfter, int x, int y, int cx, int cy, unsigned int uFlags) { return 0; }

/* gdi32 */
HANDLE CreateCompatibleDC(HANDLE hdc) { return 0; }
HANDLE CreateCompatibleBitmap(HANDLE hdc, int nWidth, int nHeight) { return 0; }
HANDLE SelectObject(HANDLE hdc, HANDLE hgdiobj) { return 0; }
BOOL BitBlt(HANDLE hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, HANDLE hdcSrc, int nXSrc, int nYSrc, unsigned int dwRop) { return 0; }
BOOL DeleteObject(HANDLE hObject) { return 0; }
BOOL DeleteDC(HANDLE hdc) { return 0; }
int ExcludeClipRect(HANDLE hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect) { return 0; }
