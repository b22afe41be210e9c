/* Stand-in for the Windows desktop call user32.dll SystemParametersInfo: there is no
   Windows desktop here, so it reports the wallpaper path it was given and returns success. */
#include <stdio.h>

int SystemParametersInfo(int uAction, int uParam, const char *lpvParam, int fuWinIni)
{
	fprintf(stderr, "SystemParametersInfo(%d, %d, \"%s\", %d)\n", uAction, uParam, lpvParam, fuWinIni);
	return 1;
}
