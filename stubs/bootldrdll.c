/*
 * Stand-in for the vendor's native boot loader, bootldrdll.dll, whose ShowLoader writes a firmware
 * file to a unit. Built to libbootldrdll.so, which Mono finds for "bootldrdll.dll" through
 * LD_LIBRARY_PATH. It writes nothing to a unit: it prints what it was asked and the size of the
 * file in bytes, or that the file cannot be read.
 */
#include <stdio.h>

void ShowLoader(int handle, int port, int baud, const char *appname, const char *filename)
{
    FILE *file = fopen(filename, "rb");
    char buffer[4096];
    size_t size = 0, length;

    printf("ShowLoader: handle %d, port %d, baud rate %d, application %s, file %s\n", handle, port, baud, appname, filename);
    while (file != NULL && (length = fread(buffer, 1, sizeof buffer, file)) > 0)
        size += length;
    if (file == NULL || ferror(file))
        printf("ShowLoader: %s cannot be read\n", filename);
    else
        printf("ShowLoader: %zu bytes\n", size);
    if (file != NULL)
        fclose(file);
    fflush(stdout);
}
