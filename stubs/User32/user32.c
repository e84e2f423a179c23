/* Stands in for Windows' user32 under Mono: the one call the program makes (BaseForm's ShowScrollBar). */

/*
 * Hides or shows a window's own scroll bars. Mono draws every window itself and gives it no
 * native scroll bars, so there is nothing to hide: the call succeeds (non-zero), as it does
 * on Windows for a window without them.
 */
int ShowScrollBar(void *hWnd, int wBar, int bShow)
{
    return 1;
}
