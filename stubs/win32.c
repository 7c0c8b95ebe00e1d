/* Stand-in for the Win32 calls the program makes (KERNEL32 Sleep, SetFileAttributesA, DeleteFileA,
   GetModuleHandleA; USER32 LoadImageA; GDI32 DeleteObject), for Mono on Linux through the dllmap in
   src/app.config. Paths may hold backslashes. The program's bitmap resources are not here: LoadImageA
   gives a blank bitmap, made through libgdiplus, whose bitmaps Mono's Image.FromHbitmap takes. */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

static char *unix_path(const char *p)
{
	char *s = strdup(p), *c;
	for (c = s; *c; c++)
		if (*c == '\\')
			*c = '/';
	return s;
}

void Sleep(unsigned ms) { usleep(ms * 1000u); }

int SetFileAttributesA(const char *path, unsigned attr)
{
	char *p = unix_path(path);
	int ok = chmod(p, (attr & 1) ? 0444 : 0644) == 0;
	free(p);
	return ok;
}

int DeleteFileA(const char *path)
{
	char *p = unix_path(path);
	int ok = unlink(p) == 0;
	free(p);
	return ok;
}

void *GetModuleHandleA(const char *name) { return (void *)1; }

static void *gdiplus(const char *fn)
{
	static void *lib;
	if (!lib)
		lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
	return lib ? dlsym(lib, fn) : NULL;
}

void *LoadImageA(void *module, intptr_t id, unsigned type, int cx, int cy, unsigned flags)
{
	int (*create)(int, int, int, int, void *, void **) = gdiplus("GdipCreateBitmapFromScan0");
	void *bitmap = NULL;
	if (create)
		create(cx ? cx : 16, cy ? cy : 16, 0, 0x26200A /* 32bpp ARGB */, NULL, &bitmap);
	return bitmap;
}

int DeleteObject(void *object)
{
	int (*dispose)(void *) = gdiplus("GdipDisposeImage");
	return dispose && dispose(object) == 0;
}
