/*
 * Stand-in for the part of the host's renderer that loads private fonts: a library that
 * the start and the tests preload (LD_PRELOAD) under Mono.
 *
 * libgdiplus 6.1 with pango 1.50, as Debian builds them, gives each PrivateFontCollection a
 * pango font map and hands it the collection's fontconfig configuration
 * (pango_fc_font_map_set_config) while that configuration is still empty. Pango reads the
 * configuration's font list then and keeps it, so the fonts that AddMemoryFont and AddFontFile
 * add afterwards (FcConfigAppFontAddFile on that configuration) are never seen: measuring them
 * fails with FontFamilyNotFound and their text is drawn as empty boxes. This library wraps the
 * two calls and, after each font added to a configuration that a font map was given, tells
 * that font map that its configuration changed (pango_fc_font_map_config_changed), so that it
 * reads the font list again. On Windows, GDI+ sees a private font as soon as it is added.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdlib.h>

/* The font maps and the configurations they were given. */
struct mapa {
	void *config;
	void *fontmap;
	struct mapa *sig;
};

static struct mapa *mapas;

void pango_fc_font_map_set_config(void *fontmap, void *config)
{
	static void (*real)(void *, void *);
	struct mapa **m, *n;

	if (!real)
		real = (void (*)(void *, void *))dlsym(RTLD_NEXT, "pango_fc_font_map_set_config");
	real(fontmap, config);
	/* A font map or a configuration freed and made again at the same address replaces its entry. */
	for (m = &mapas; *m;) {
		if ((*m)->fontmap == fontmap || (*m)->config == config) {
			n = *m;
			*m = n->sig;
			free(n);
		} else
			m = &(*m)->sig;
	}
	if (config && (n = malloc(sizeof *n))) {
		n->config = config;
		n->fontmap = fontmap;
		n->sig = mapas;
		mapas = n;
	}
}

int FcConfigAppFontAddFile(void *config, const unsigned char *file)
{
	static int (*real)(void *, const unsigned char *);
	static void (*cambiada)(void *);
	struct mapa *m;
	int r;

	if (!real) {
		real = (int (*)(void *, const unsigned char *))dlsym(RTLD_NEXT, "FcConfigAppFontAddFile");
		cambiada = (void (*)(void *))dlsym(RTLD_NEXT, "pango_fc_font_map_config_changed");
	}
	r = real(config, file);
	if (r)
		for (m = mapas; m; m = m->sig)
			if (m->config == config)
				cambiada(m->fontmap);
	return r;
}
