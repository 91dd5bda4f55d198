/* Stand-in for the camera SDK (EDSDK.dll): memory streams, and the stream calls that work on
 * any stream (length, position, seek, copy, progress callbacks). A memory stream is a stdio
 * stream over a buffer (fopencookie), so the shared file-stream calls read and write it too. */
#define _GNU_SOURCE
#include "edsdk_cam.h"
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <unistd.h>
#include <wchar.h>

enum { kEdsSeek_Cur, kEdsSeek_Begin, kEdsSeek_End };

typedef struct memstream {
    FILE *file;           /* first, as in a file stream */
    uint8_t *buffer;
    size_t length, capacity, position;
    int growable;         /* the stream owns and grows its buffer */
    struct memstream *next;
} memstream;

static memstream *memstreams;
static pthread_mutex_t memstreams_lock = PTHREAD_MUTEX_INITIALIZER;

static void forget_progress(EdsBaseRef ref);

static ssize_t mem_read(void *cookie, char *buf, size_t size)
{
    memstream *m = cookie;
    size_t n = m->position < m->length ? m->length - m->position : 0;
    if (n > size)
        n = size;
    memcpy(buf, m->buffer + m->position, n);
    m->position += n;
    return (ssize_t)n;
}

static ssize_t mem_write(void *cookie, const char *buf, size_t size)
{
    memstream *m = cookie;
    if (m->position + size > m->capacity) {
        if (!m->growable) {
            size = m->position < m->capacity ? m->capacity - m->position : 0;
        } else {
            size_t capacity = m->capacity < 4096 ? 4096 : m->capacity;
            while (capacity < m->position + size)
                capacity *= 2;
            uint8_t *grown = realloc(m->buffer, capacity);
            if (grown == NULL)
                return -1;
            memset(grown + m->capacity, 0, capacity - m->capacity);
            m->buffer = grown;
            m->capacity = capacity;
        }
    }
    memcpy(m->buffer + m->position, buf, size);
    m->position += size;
    if (m->position > m->length)
        m->length = m->position;
    return (ssize_t)size;
}

static int mem_seek(void *cookie, off64_t *offset, int whence)
{
    memstream *m = cookie;
    off64_t base = whence == SEEK_SET ? 0 : whence == SEEK_CUR ? (off64_t)m->position : (off64_t)m->length;
    if (base + *offset < 0)
        return -1;
    m->position = (size_t)(base + *offset);
    *offset = (off64_t)m->position;
    return 0;
}

static int mem_close(void *cookie)
{
    (void)cookie;
    return 0;
}

static void memstream_destroy(void *data)
{
    memstream *m = data, **p;
    pthread_mutex_lock(&memstreams_lock);
    for (p = &memstreams; *p != NULL; p = &(*p)->next)
        if (*p == m) {
            *p = m->next;
            break;
        }
    pthread_mutex_unlock(&memstreams_lock);
    fclose(m->file);
    if (m->growable)
        free(m->buffer);
    free(m);
}

EdsStreamRef eds_memstream_new(void *buffer, size_t size, int growable)
{
    memstream *m = calloc(1, sizeof *m);
    if (m == NULL)
        return NULL;
    m->growable = growable;
    m->capacity = size;
    m->length = size;             /* a stream made with a size holds that many bytes from the start */
    m->buffer = growable ? calloc(size ? size : 1, 1) : buffer;
    cookie_io_functions_t io = { mem_read, mem_write, mem_seek, mem_close };
    m->file = m->buffer == NULL ? NULL : fopencookie(m, "r+", io);
    if (m->file == NULL) {
        if (growable)
            free(m->buffer);
        free(m);
        return NULL;
    }
    setvbuf(m->file, NULL, _IONBF, 0);
    EdsStreamRef ref = eds_object_new(EDS_KIND_STREAM, m, memstream_destroy);
    if (ref == NULL) {
        fclose(m->file);
        if (growable)
            free(m->buffer);
        free(m);
        return NULL;
    }
    forget_progress(ref);
    pthread_mutex_lock(&memstreams_lock);
    m->next = memstreams;
    memstreams = m;
    pthread_mutex_unlock(&memstreams_lock);
    return ref;
}

static memstream *memstream_of(EdsStreamRef ref)
{
    void *data = eds_object_data(ref, EDS_KIND_STREAM);
    memstream *m;
    pthread_mutex_lock(&memstreams_lock);
    for (m = memstreams; m != NULL && (void *)m != data; m = m->next)
        ;
    pthread_mutex_unlock(&memstreams_lock);
    return m;
}

uint8_t *eds_memstream_bytes(EdsStreamRef ref, size_t *length)
{
    memstream *m = memstream_of(ref);
    if (m == NULL)
        return NULL;
    *length = m->length;
    return m->buffer;
}

static FILE *file_of(EdsStreamRef ref)
{
    eds_stream *stream = eds_object_data(ref, EDS_KIND_STREAM);
    return stream == NULL ? NULL : stream->file;
}

void eds_stream_truncate(EdsStreamRef ref)
{
    memstream *m = memstream_of(ref);
    FILE *file = file_of(ref);
    if (m != NULL) {
        m->length = m->position = 0;
    } else if (file != NULL) {
        fflush(file);
        if (ftruncate(fileno(file), 0) == 0)
            rewind(file);
    }
}

EdsError eds_stream_write(EdsStreamRef ref, const void *data, size_t size)
{
    FILE *file = file_of(ref);
    if (file == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (fwrite(data, 1, size, file) != size || fflush(file) != 0)
        return EDS_ERR_FILE_IO;
    return EDS_ERR_OK;
}

uint8_t *eds_stream_read_all(EdsStreamRef ref, size_t *length)
{
    FILE *file = file_of(ref);
    if (file == NULL)
        return NULL;
    size_t capacity = 65536, n = 0, got;
    uint8_t *bytes = malloc(capacity);
    fflush(file);
    rewind(file);
    while (bytes != NULL && (got = fread(bytes + n, 1, capacity - n, file)) > 0) {
        n += got;
        if (n == capacity) {
            uint8_t *grown = realloc(bytes, capacity * 2);
            if (grown == NULL)
                free(bytes);
            bytes = grown;
            capacity *= 2;
        }
    }
    *length = n;
    return bytes;
}

EdsError EdsCreateMemoryStream(uint32_t inBufferSize, EdsStreamRef *outStream)
{
    if (outStream == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outStream = eds_memstream_new(NULL, inBufferSize, 1);
    return *outStream == NULL ? EDS_ERR_MEM_ALLOC_FAILED : EDS_ERR_OK;
}

EdsError EdsCreateMemoryStreamFromPointer(void *inUserBuffer, uint32_t inBufferSize,
                                          EdsStreamRef *outStream)
{
    if (outStream == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outStream = NULL;
    if (inUserBuffer == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outStream = eds_memstream_new(inUserBuffer, inBufferSize, 0);
    return *outStream == NULL ? EDS_ERR_MEM_ALLOC_FAILED : EDS_ERR_OK;
}

/* A file stream whose name comes as UTF-16. */
EdsError EdsCreateFileStreamEx(const uint16_t *inFileName, uint32_t inCreateDisposition,
                               uint32_t inDesiredAccess, EdsStreamRef *outStream)
{
    if (inFileName == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    size_t n = 0;
    while (inFileName[n] != 0)
        n++;
    char *name = malloc(n * 3 + 1), *p = name;
    if (name == NULL)
        return EDS_ERR_MEM_ALLOC_FAILED;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = inFileName[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) {
            c = 0x10000 + ((c - 0xD800) << 10) + (inFileName[++i] - 0xDC00);
        }
        if (c < 0x80) {
            *p++ = (char)c;
        } else if (c < 0x800) {
            *p++ = (char)(0xC0 | c >> 6);
            *p++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *p++ = (char)(0xE0 | c >> 12);
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else {
            *p++ = (char)(0xF0 | c >> 18);
            *p++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p = 0;
    EdsError err = EdsCreateFileStream(name, inCreateDisposition, inDesiredAccess, outStream);
    free(name);
    return err;
}

EdsError EdsGetPointer(EdsStreamRef inStream, void **outPointer)
{
    if (outPointer == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    memstream *m = memstream_of(inStream);
    *outPointer = m == NULL ? NULL : m->buffer;
    return m == NULL ? EDS_ERR_INVALID_HANDLE : EDS_ERR_OK;
}

EdsError EdsGetLength(EdsStreamRef inStreamRef, uint32_t *outLength)
{
    FILE *file = file_of(inStreamRef);
    if (file == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (outLength == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    off_t position = ftello(file);
    if (fseeko(file, 0, SEEK_END) != 0)
        return EDS_ERR_FILE_IO;
    *outLength = (uint32_t)ftello(file);
    fseeko(file, position, SEEK_SET);
    return EDS_ERR_OK;
}

EdsError EdsGetPosition(EdsStreamRef inStreamRef, uint32_t *outPosition)
{
    FILE *file = file_of(inStreamRef);
    if (file == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (outPosition == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outPosition = (uint32_t)ftello(file);
    return EDS_ERR_OK;
}

EdsError EdsSeek(EdsStreamRef inStreamRef, int32_t inSeekOffset, uint32_t inSeekOrigin)
{
    FILE *file = file_of(inStreamRef);
    if (file == NULL)
        return EDS_ERR_INVALID_HANDLE;
    int whence = inSeekOrigin == kEdsSeek_Cur ? SEEK_CUR
               : inSeekOrigin == kEdsSeek_Begin ? SEEK_SET
               : inSeekOrigin == kEdsSeek_End ? SEEK_END : -1;
    if (whence < 0)
        return EDS_ERR_INVALID_PARAMETER;
    return fseeko(file, inSeekOffset, whence) == 0 ? EDS_ERR_OK : EDS_ERR_FILE_IO;
}

/* Progress callbacks, by stream. A stream's reference is reused once the stream is gone, so a
 * callback is kept with what tells its stream from a later one: the stream's file (device and
 * inode), or for a memory stream nothing, as a new memory stream drops the callback. */
typedef struct progress {
    EdsBaseRef ref;
    dev_t dev;
    ino_t ino;
    EdsProgressCallback callback;
    uint32_t option;
    void *context;
    struct progress *next;
} progress;

static progress *progresses;

static void identify(EdsBaseRef ref, dev_t *dev, ino_t *ino)
{
    FILE *file = file_of(ref);
    struct stat st;
    *dev = 0;
    *ino = 0;
    if (file != NULL && fileno(file) >= 0 && fstat(fileno(file), &st) == 0) {
        *dev = st.st_dev;
        *ino = st.st_ino;
    }
}

static void forget_progress(EdsBaseRef ref)
{
    pthread_mutex_lock(&memstreams_lock);
    for (progress *p = progresses; p != NULL; p = p->next)
        if (p->ref == ref)
            p->callback = NULL;
    pthread_mutex_unlock(&memstreams_lock);
}

EdsError EdsSetProgressCallback(EdsBaseRef inRef, EdsProgressCallback inProgressFunc,
                                uint32_t inProgressOption, void *inContext)
{
    if (eds_object_data(inRef, EDS_KIND_ANY) == NULL)
        return EDS_ERR_INVALID_HANDLE;
    pthread_mutex_lock(&memstreams_lock);
    progress *p;
    for (p = progresses; p != NULL && p->ref != inRef; p = p->next)
        ;
    if (p == NULL && (p = calloc(1, sizeof *p)) != NULL) {
        p->ref = inRef;
        p->next = progresses;
        progresses = p;
    }
    if (p != NULL) {
        identify(inRef, &p->dev, &p->ino);
        p->callback = inProgressFunc;
        p->option = inProgressOption;
        p->context = inContext;
    }
    pthread_mutex_unlock(&memstreams_lock);
    return p == NULL ? EDS_ERR_MEM_ALLOC_FAILED : EDS_ERR_OK;
}

int eds_stream_progress(EdsStreamRef ref, uint32_t percent)
{
    EdsProgressCallback callback = NULL;
    void *context = NULL;
    dev_t dev;
    ino_t ino;
    identify(ref, &dev, &ino);
    pthread_mutex_lock(&memstreams_lock);
    for (progress *p = progresses; p != NULL; p = p->next)
        if (p->ref == ref && p->dev == dev && p->ino == ino && p->option != kEdsProgressOption_NoReport
            && (p->option == kEdsProgressOption_Periodically || percent == 100)) {
            callback = p->callback;
            context = p->context;
        }
    pthread_mutex_unlock(&memstreams_lock);
    int cancel = 0;
    if (callback != NULL)
        callback(percent, context, &cancel);
    return cancel;
}

EdsError EdsCopyData(EdsStreamRef inStreamRef, uint32_t inWriteSize, EdsStreamRef outStreamRef)
{
    FILE *in = file_of(inStreamRef), *out = file_of(outStreamRef);
    if (in == NULL || out == NULL)
        return EDS_ERR_INVALID_HANDLE;
    uint8_t chunk[65536];
    uint32_t done = 0;
    while (done < inWriteSize) {
        size_t want = inWriteSize - done < sizeof chunk ? inWriteSize - done : sizeof chunk;
        size_t got = fread(chunk, 1, want, in);
        if (got == 0)
            return EDS_ERR_FILE_IO;
        if (fwrite(chunk, 1, got, out) != got)
            return EDS_ERR_FILE_IO;
        done += got;
        if (eds_stream_progress(inStreamRef, (uint32_t)((uint64_t)done * 100 / inWriteSize)))
            return EDS_ERR_OPERATION_CANCELLED;
    }
    return fflush(out) == 0 ? EDS_ERR_OK : EDS_ERR_FILE_IO;
}
