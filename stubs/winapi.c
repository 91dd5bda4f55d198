/* Stand-in for the Windows API calls (user32, kernel32, gdi32) that the programs reach and that
 * Mono does not provide. The programs' .exe.config files map those libraries here. Only the
 * called functions are exported. There is no window manager under Mono: a window brought to the
 * front is reported as done. */
#include <stdint.h>

int SetForegroundWindow(intptr_t hWnd)
{
    (void)hWnd;
    return 1;
}

/* kernel32: temporary file names and free disk space, as the download and capacity code of
 * EOS Utility calls them. Paths arrive as UTF-8. */
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <string.h>
#include <sys/statvfs.h>
#include <unistd.h>

/* Creates <path>/<prefix (3 chars)><hex>.tmp, a new empty file, and returns its number (0 on
 * failure). A given number other than 0 only names the file. */
unsigned int GetTempFileName(const char *path, const char *prefix, unsigned int unique, char *out)
{
    unsigned int n = unique ? unique : ((unsigned int)getpid() & 0xFFFF);
    for (int tries = 0; tries < 0x10000; tries++, n = (n + 1) & 0xFFFF) {
        if (n == 0)
            continue;
        snprintf(out, 260, "%s%s%.3s%X.tmp", path, (*path && path[strlen(path) - 1] == '/') ? "" : "/", prefix, n);
        if (unique)
            return unique;
        int fd = open(out, O_CREAT | O_EXCL | O_WRONLY, 0644);
        if (fd >= 0) {
            close(fd);
            return n;
        }
        if (errno != EEXIST)
            break;
    }
    out[0] = 0;
    return 0;
}

int GetDiskFreeSpace(const char *root, int *sectorsPerCluster, int *bytesPerSector, int *freeClusters, int *totalClusters)
{
    struct statvfs st;
    if (statvfs(root, &st) != 0)
        return 0;
    *sectorsPerCluster = 1;
    *bytesPerSector = (int)st.f_frsize;
    *freeClusters = st.f_bavail > 0x7FFFFFFF ? 0x7FFFFFFF : (int)st.f_bavail;
    *totalClusters = st.f_blocks > 0x7FFFFFFF ? 0x7FFFFFFF : (int)st.f_blocks;
    return 1;
}

int GetDiskFreeSpaceExA(const char *dir, long long *freeBytesAvailable, long long *totalBytes, long long *totalFreeBytes)
{
    struct statvfs st;
    if (statvfs(dir, &st) != 0)
        return 0;
    *freeBytesAvailable = (long long)st.f_bavail * st.f_frsize;
    *totalBytes = (long long)st.f_blocks * st.f_frsize;
    *totalFreeBytes = (long long)st.f_bfree * st.f_frsize;
    return 1;
}

/* kernel32: the kind of drive a folder lies on (NULL: the current folder), from its file
 * system. */
#include <sys/vfs.h>

enum { DRIVE_NO_ROOT_DIR = 1, DRIVE_REMOVABLE, DRIVE_FIXED, DRIVE_REMOTE, DRIVE_CDROM, DRIVE_RAMDISK };

int GetDriveType(const char *root)
{
    struct statfs st;
    if (statfs(root != NULL && *root ? root : ".", &st) != 0)
        return DRIVE_NO_ROOT_DIR;
    switch ((unsigned long)st.f_type) {
    case 0x6969: case 0xFF534D42: case 0x517B: case 0xFE534D42:   /* NFS, CIFS, SMB, SMB2 */
        return DRIVE_REMOTE;
    case 0x9660: case 0x15013346:                                 /* ISO 9660, UDF */
        return DRIVE_CDROM;
    case 0x01021994: case 0x858458F6:                             /* tmpfs, ramfs */
        return DRIVE_RAMDISK;
    case 0x4D44: case 0x2011BAB0:                                 /* FAT, exFAT */
        return DRIVE_REMOVABLE;
    default:
        return DRIVE_FIXED;
    }
}

/* kernel32: the program opens only mailslots, to hand messages to a linked application that
 * reads them. No such application runs here, so there is no mailslot to open: the call fails as
 * for a missing file (INVALID_HANDLE_VALUE). */
intptr_t CreateFile(const uint16_t *name, unsigned int access, unsigned int share, void *security,
                    unsigned int disposition, unsigned int flags, void *template_file)
{
    (void)name;
    (void)access;
    (void)share;
    (void)security;
    (void)disposition;
    (void)flags;
    (void)template_file;
    errno = ENOENT;
    return -1;
}

/* user32: the programs' windows get their messages from Mono's own queue, so the Windows queue
 * these calls look at is always empty. */
int PeekMessage(void *msg, intptr_t hwnd, unsigned int min, unsigned int max, unsigned int remove)
{
    (void)msg;
    (void)hwnd;
    (void)min;
    (void)max;
    (void)remove;
    return 0;
}

int TranslateMessage(const void *msg)
{
    (void)msg;
    return 0;
}

intptr_t DispatchMessage(const void *msg)
{
    (void)msg;
    return 0;
}

/* user32: a system icon (warning: a yellow triangle; others: a blue disc) as a GDI+ icon, which
 * Mono's Icon.FromHandle takes. */
#include <dlfcn.h>
#include <stdlib.h>

intptr_t LoadIcon(intptr_t instance, intptr_t id)
{
    static uint32_t pixels[32 * 32];
    void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
    int (*from_scan0)(int, int, int, int, void *, void **) =
        gdiplus ? (int (*)(int, int, int, int, void *, void **))dlsym(gdiplus, "GdipCreateBitmapFromScan0") : NULL;
    int (*to_icon)(void *, intptr_t *) =
        gdiplus ? (int (*)(void *, intptr_t *))dlsym(gdiplus, "GdipCreateHICONFromBitmap") : NULL;
    void *bitmap = NULL;
    intptr_t icon = 0;
    if (instance != 0 || from_scan0 == NULL || to_icon == NULL)
        return 0;
    for (int y = 0; y < 32; y++)
        for (int x = 0; x < 32; x++) {
            int inside = id == 32515 ? y >= 2 && y <= 29 && abs(2 * x - 31) <= y - 1
                                     : (x - 16) * (x - 16) + (y - 16) * (y - 16) <= 14 * 14;
            pixels[y * 32 + x] = !inside ? 0 : id == 32515 ? 0xFFFFCC00 : 0xFF2060C0;
        }
    if (from_scan0(32, 32, 32 * 4, 0x0026200A /* 32 bpp ARGB */, pixels, &bitmap) == 0)
        to_icon(bitmap, &icon);
    return icon;
}

/* user32 and gdi32: there is one screen and it has no colour profile. */
intptr_t GetDC(intptr_t hwnd)
{
    (void)hwnd;
    return 1;
}

int ReleaseDC(intptr_t hwnd, intptr_t dc)
{
    (void)hwnd;
    (void)dc;
    return 1;
}

int GetICMProfile(intptr_t dc, int *size, char *name)
{
    (void)dc;
    (void)size;
    (void)name;
    return 0;
}

/* user32: there is no desktop whose wallpaper could change; the call reports success. */
int SystemParametersInfo(int action, int param, const void *value, int flags)
{
    (void)action;
    (void)param;
    (void)value;
    (void)flags;
    return 1;
}
