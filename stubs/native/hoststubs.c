/* Stand-in for the Windows host's native calls that the program makes and Mono lacks; the program's
   config (src/App.config) maps user32 and setupapi.dll to this library.
   - user32 SendMessage: the program sends WM_SETREDRAW and EM_GET/SETEVENTMASK to its own edit boxes
     to batch their repaint; Mono's controls take no window messages from outside, so it answers 0.
   - setupapi SetupCopyOEMInfW: copies a driver's INF into the Windows driver store; this host has no
     driver store, so it answers FALSE (nothing copied). */
#include <stdint.h>

intptr_t SendMessage(void *hWnd, int32_t msg, int32_t wParam, intptr_t lParam) { return 0; }
intptr_t SendMessageW(void *hWnd, int32_t msg, int32_t wParam, intptr_t lParam) { return 0; }
intptr_t SendMessageA(void *hWnd, int32_t msg, int32_t wParam, intptr_t lParam) { return 0; }

int32_t SetupCopyOEMInfW(const uint16_t *source, void *location, int32_t mediaType, uint32_t copyStyle,
                         uint16_t *destination, uint32_t destinationSize, void *requiredSize, void *component)
{
    return 0;
}
