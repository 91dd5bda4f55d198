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
