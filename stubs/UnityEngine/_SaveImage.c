/* A plain stand-in for the iOS device's native _SaveImage, which is linked only into iOS builds:
   it copies the image at path into a folder CameraRoll in the working folder. Returns 1 when it
   was copied, 0 when the image can't be read or the copy can't be written. */
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

int _SaveImage(const char *path)
{
	FILE *in = fopen(path, "rb");
	if (!in)
		return 0;
	const char *name = strrchr(path, '/');
	char target[4096];
	snprintf(target, sizeof target, "CameraRoll/%s", name ? name + 1 : path);
	mkdir("CameraRoll", 0755);
	FILE *out = fopen(target, "wb");
	if (!out) {
		fclose(in);
		return 0;
	}
	char buffer[8192];
	size_t count;
	while ((count = fread(buffer, 1, sizeof buffer, in)) > 0)
		fwrite(buffer, 1, count, out);
	fclose(in);
	return fclose(out) == 0;
}
