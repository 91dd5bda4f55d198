/* Stand-in for the Windows API calls (user32, kernel32, gdi32) that the programs reach and that
 * Mono does not provide. The programs' .exe.config files map those libraries here. Only the
 * called functions are exported. There is no window manager under Mono: a window brought to the
 * front is reported as done. */
#include <stdint.h>

int SetForegroundWindow(intptr_t hWnd)
{
    (void)hWnd;
    return 1;
}
