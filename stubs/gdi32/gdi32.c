/*
 * Stand-in for the font registration of Windows GDI (gdi32.dll), which these machines lack.
 * Under Mono, gdi32 maps to libgdiplus, which has no AddFontMemResourceEx; the program's
 * DALRELIO.exe.config maps gdi32.dll to this library instead. GDI+ already holds the font
 * (PrivateFontCollection.AddMemoryFont), and Mono's text measuring goes through GDI+, so
 * registering it for GDI as well needs nothing more here: the call reports the one font it
 * was given and returns a handle that is not null, as the Windows call does on success.
 */
#include <stdint.h>

void *AddFontMemResourceEx(void *pbFont, uint32_t cbFont, void *pdv, uint32_t *pcFonts)
{
	if (pbFont == 0 || cbFont == 0)
		return 0;
	if (pcFonts)
		*pcFonts = 1;
	return pbFont;
}
