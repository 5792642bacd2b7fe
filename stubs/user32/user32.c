/* Stand-in for the four user32 calls of src/Main.cs, for Mono on Linux. It answers as Windows does
   for a window with no extended style; no animation is drawn. Built into the program's output
   folder as libuser32.so (src/ManuManage.csproj); src/App.config maps user32 to it. */

int GetWindowLong(void *hWnd, int nIndex) { return 0; }

int SetWindowLong(void *hWnd, int nIndex, int dwNewLong) { return 0; }

int AnimateWindow(void *hWnd, int dwTime, int dwFlags) { return 1; }

int ShowScrollBar(void *hWnd, int wBar, int bShow) { return 1; }
