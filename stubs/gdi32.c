/* Stand-in for gdi32.dll's GetDeviceCaps, which Mono does not provide (it maps gdi32 to libgdiplus).
   Only LOGPIXELSX (88) and LOGPIXELSY (90) are asked for: the DPI of the X display, read through libX11,
   or 96 where no display can be opened. */
#include <dlfcn.h>
#include <stdlib.h>

int GetDeviceCaps(void *hdc, int nIndex)
{
	void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
	int nDpi = 96;
	(void)hdc;
	if (x11 != NULL)
	{
		void *(*pOpen)(const char *) = dlsym(x11, "XOpenDisplay");
		int (*pScreen)(void *) = dlsym(x11, "XDefaultScreen");
		int (*pPixels)(void *, int) = dlsym(x11, nIndex == 90 ? "XDisplayHeight" : "XDisplayWidth");
		int (*pMm)(void *, int) = dlsym(x11, nIndex == 90 ? "XDisplayHeightMM" : "XDisplayWidthMM");
		int (*pClose)(void *) = dlsym(x11, "XCloseDisplay");
		void *display = (pOpen != NULL) ? pOpen(getenv("DISPLAY")) : NULL;
		if (display != NULL)
		{
			int nScreen = pScreen(display);
			int nMm = pMm(display, nScreen);
			if (nMm > 0)
				nDpi = (int)(pPixels(display, nScreen) * 25.4 / nMm + 0.5);
			pClose(display);
		}
		dlclose(x11);
	}
	return (nIndex == 88 || nIndex == 90) ? nDpi : 0;
}
