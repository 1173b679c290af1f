/*
 * Stand-in for Windows' user32.dll, which Linux lacks: only GetGestureInfo and
 * CloseGestureInfoHandle, the calls of Windows' touch API that the gesture controls of part 004
 * make. Windows fills the caller's GESTUREINFO from the gesture handle in WM_GESTURE's LParam;
 * here the handle is a pointer to a filled GESTUREINFO, and the caller's cbSize bytes of it are
 * copied.
 * Built by 004_DaldaRex/src/DaldaRex.csproj as libuser32.so, which Mono loads for "user32.dll".
 */
#include <string.h>

int GetGestureInfo(const void *hGestureInfo, void *pGestureInfo)
{
    /* cbSize is the first field of GESTUREINFO. */
    unsigned int size = *(const unsigned int *)pGestureInfo;
    memcpy(pGestureInfo, hGestureInfo, size);
    return 1;
}

/* The memory behind the handle belongs to whoever sent the message, so closing frees nothing;
 * as on Windows, a null handle fails. */
int CloseGestureInfoHandle(const void *hGestureInfo)
{
    return hGestureInfo != 0;
}
