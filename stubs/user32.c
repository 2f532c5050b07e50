/* Stand-in for USER32.DLL off Windows: only SetForegroundWindow, which PuttyLauncher and
 * WinSCPLauncher call after starting a program. There is no window manager to ask, so it
 * only reports whether a window handle was given. */
int SetForegroundWindow(void *hWnd)
{
    return hWnd != 0;
}
