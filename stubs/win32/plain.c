/* Stands in for the Windows window, cursor, DC, hot-key, shell, memory and console calls that the
 * program declares (user32, gdi32, shell32, psapi, kernel32), for Mono on Linux. There is no
 * Windows desktop here, so each one is plain: it returns the value Windows returns on failure
 * (0, FALSE or NULL) and leaves out-parameters as they are. GetDeviceCaps(LOGPIXELSX) answers the
 * usual 96 dots per inch. */
#include <stdint.h>

typedef void *HANDLE;

/* user32 */
int SendMessage(HANDLE hwnd, int msg, int wparam, int lparam) { return 0; }
int PostMessage(HANDLE hwnd, int msg, int wparam, int lparam) { return 0; }
int ScreenToClient(int hwnd, void *point) { return 0; }
int ClientToScreen(int hwnd, void *point) { return 0; }
int GetWindowRect(HANDLE hwnd, void *rect) { return 0; }
HANDLE SetFocus(HANDLE hwnd) { return 0; }
int GetCursorPos(void *point) { return 0; }
int SetCursorPos(int x, int y) { return 0; }
void mouse_event(int flags, int dx, int dy, int data, HANDLE extra) { }
int ShowWindow(HANDLE hwnd, int cmd) { return 0; }
int GetWindowPlacement(HANDLE hwnd, void *placement) { return 0; }
HANDLE GetDC(HANDLE hwnd) { return 0; }
int ReleaseDC(HANDLE hwnd, HANDLE hdc) { return 0; }
int UnregisterHotKey(HANDLE hwnd, int id) { return 0; }

/* gdi32 */
int GetDeviceCaps(HANDLE hdc, int index) { return index == 88 /* LOGPIXELSX */ ? 96 : 0; }

/* shell32: a result of 32 or less is ShellExecute's failure. */
HANDLE ShellExecute(HANDLE hwnd, const char *op, const char *file, const char *args, const char *dir, int show) { return 0; }
int SHGetSpecialFolderPath(HANDLE hwnd, char *path, int csidl, int create) { return 0; }

/* kernel32 and psapi */
int SetProcessWorkingSetSize(HANDLE process, int min, int max) { return 0; }
int EmptyWorkingSet(HANDLE process) { return 0; }
int AllocConsole(void) { return 0; }
int FreeConsole(void) { return 0; }
