/*
 * Stand-in for the one user32.dll call that ScreenHelper makes, EnumDisplaySettings. Mono finds
 * it as libuser32.so beside the exe. It fills PelsWidth and PelsHeight of the DevMode it is handed
 * (bytes 108 and 112 of ScreenHelper.DevMode) with the size of the X display.
 */
#include <X11/Xlib.h>
#include <string.h>

int EnumDisplaySettings(const char *deviceName, int modeNum, unsigned char *devMode)
{
    Display *display = XOpenDisplay(NULL);
    if (display == NULL) return 0;
    int width = DisplayWidth(display, DefaultScreen(display));
    int height = DisplayHeight(display, DefaultScreen(display));
    XCloseDisplay(display);
    memcpy(devMode + 108, &width, sizeof width);
    memcpy(devMode + 112, &height, sizeof height);
    return 1;
}
