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
 *
 * libgdiplus lists a collection's families (FcFontList) in the order of a hash of each font's
 * file, and AddMemoryFont writes each font to a file of a random name, so the order of
 * PrivateFontCollection.Families changed from one start to the next. This library gives the
 * list of a configuration that a font map was given back in the order its fonts were added.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>

/* The font maps and the configurations they were given. */
struct mapa {
	void *config;
	void *fontmap;
	struct mapa *sig;
};

static struct mapa *mapas;

/* The font files added to those configurations, newest first. */
struct fichero {
	void *config;
	char *nombre;
	struct fichero *sig;
};

static struct fichero *ficheros;

/* fontconfig's FcFontSet. */
struct conjunto {
	int nfont;
	int sfont;
	void **fonts;
};

void pango_fc_font_map_set_config(void *fontmap, void *config)
{
	static void (*real)(void *, void *);
	struct mapa **m, *n;
	struct fichero **f, *g;

	if (!real)
		real = (void (*)(void *, void *))dlsym(RTLD_NEXT, "pango_fc_font_map_set_config");
	real(fontmap, config);
	/* The configuration is new, or made again at the same address: the files listed for it are gone. */
	for (f = &ficheros; *f;) {
		if ((*f)->config == config) {
			g = *f;
			*f = g->sig;
			free(g->nombre);
			free(g);
		} else
			f = &(*f)->sig;
	}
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
	struct fichero *f;
	int r;

	if (!real) {
		real = (int (*)(void *, const unsigned char *))dlsym(RTLD_NEXT, "FcConfigAppFontAddFile");
		cambiada = (void (*)(void *))dlsym(RTLD_NEXT, "pango_fc_font_map_config_changed");
	}
	r = real(config, file);
	if (r)
		for (m = mapas; m; m = m->sig)
			if (m->config == config) {
				if ((f = malloc(sizeof *f))) {
					f->config = config;
					f->nombre = strdup((const char *)file);
					f->sig = ficheros;
					ficheros = f;
				}
				cambiada(m->fontmap);
			}
	return r;
}

/* How many files were added to the configuration after the font's file: the oldest file ranks highest. */
static int posterior(void *config, void *font)
{
	static int (*cadena)(void *, const char *, int, unsigned char **);
	unsigned char *nombre;
	struct fichero *f;
	int n = 0;

	if (!cadena)
		cadena = (int (*)(void *, const char *, int, unsigned char **))dlsym(RTLD_NEXT, "FcPatternGetString");
	if (cadena(font, "file", 0, &nombre) != 0)
		return -1;
	for (f = ficheros; f; f = f->sig) {
		if (f->config == config && f->nombre && !strcmp(f->nombre, (const char *)nombre))
			return n;
		if (f->config == config)
			n++;
	}
	return -1;
}

struct conjunto *FcFontList(void *config, void *pattern, void *objects)
{
	static struct conjunto *(*real)(void *, void *, void *);
	struct conjunto *c;
	struct mapa *m;
	void *font;
	int i, j;

	if (!real)
		real = (struct conjunto *(*)(void *, void *, void *))dlsym(RTLD_NEXT, "FcFontList");
	c = real(config, pattern, objects);
	for (m = mapas; m && m->config != config; m = m->sig)
		;
	/* The oldest first: a stable insertion sort, as a collection holds a few fonts. */
	if (c && config && m)
		for (i = 1; i < c->nfont; i++) {
			font = c->fonts[i];
			for (j = i; j > 0 && posterior(config, c->fonts[j - 1]) < posterior(config, font); j--)
				c->fonts[j] = c->fonts[j - 1];
			c->fonts[j] = font;
		}
	return c;
}
