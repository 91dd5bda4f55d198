/* Stand-in for the camera SDK (EDSDK.dll): the object table every part shares, reference
 * counting for any object, and file streams read and written through stdio (named by Windows
 * paths, '\' or '/' between folders). */
#include "edsdk.h"
#include <pthread.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    int kind;             /* EDS_KIND_ANY marks a free slot */
    uint32_t refs;
    void *data;
    eds_destroy_fn destroy;
} eds_object;

static eds_object *objects;
static uintptr_t object_count;
static pthread_mutex_t table_lock = PTHREAD_MUTEX_INITIALIZER;

EdsBaseRef eds_object_new(int kind, void *data, eds_destroy_fn destroy)
{
    uintptr_t slot;
    pthread_mutex_lock(&table_lock);
    for (slot = 0; slot < object_count && objects[slot].kind != EDS_KIND_ANY; slot++)
        ;
    if (slot == object_count) {
        eds_object *grown = realloc(objects, (object_count + 64) * sizeof *objects);
        if (grown == NULL || object_count + 64 > INT32_MAX) {
            pthread_mutex_unlock(&table_lock);
            return NULL;
        }
        objects = grown;
        for (uintptr_t i = object_count; i < object_count + 64; i++)
            objects[i].kind = EDS_KIND_ANY;
        object_count += 64;
    }
    objects[slot] = (eds_object){ kind, 1, data, destroy };
    pthread_mutex_unlock(&table_lock);
    return (EdsBaseRef)(slot + 1);
}

/* The slot of a live object, or -1. Call with the lock held. */
static intptr_t slot_of(EdsBaseRef ref, int kind)
{
    uintptr_t slot = (uintptr_t)ref - 1;
    if (ref == NULL || slot >= object_count || objects[slot].kind == EDS_KIND_ANY)
        return -1;
    if (kind != EDS_KIND_ANY && objects[slot].kind != kind)
        return -1;
    return (intptr_t)slot;
}

void *eds_object_data(EdsBaseRef ref, int kind)
{
    pthread_mutex_lock(&table_lock);
    intptr_t slot = slot_of(ref, kind);
    void *data = slot < 0 ? NULL : objects[slot].data;
    pthread_mutex_unlock(&table_lock);
    return data;
}

uint32_t EdsRetain(EdsBaseRef inRef)
{
    pthread_mutex_lock(&table_lock);
    intptr_t slot = slot_of(inRef, EDS_KIND_ANY);
    uint32_t refs = slot < 0 ? 0 : ++objects[slot].refs;
    pthread_mutex_unlock(&table_lock);
    return refs;
}

/* Returns the references left; the last one destroys the object and frees its slot. */
uint32_t EdsRelease(EdsBaseRef inRef)
{
    void *data = NULL;
    eds_destroy_fn destroy = NULL;
    pthread_mutex_lock(&table_lock);
    intptr_t slot = slot_of(inRef, EDS_KIND_ANY);
    uint32_t refs = slot < 0 ? 0 : --objects[slot].refs;
    if (slot >= 0 && refs == 0) {
        data = objects[slot].data;
        destroy = objects[slot].destroy;
        objects[slot].kind = EDS_KIND_ANY;
    }
    pthread_mutex_unlock(&table_lock);
    if (destroy != NULL)
        destroy(data);
    return refs;
}

static void stream_destroy(void *data)
{
    eds_stream *stream = data;
    fclose(stream->file);
    free(stream);
}

EdsError EdsCreateFileStream(const char *inFileName, uint32_t inCreateDisposition,
                             uint32_t inDesiredAccess, EdsStreamRef *outStream)
{
    if (outStream == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outStream = NULL;
    if (inFileName == NULL || inDesiredAccess > kEdsAccess_ReadWrite)
        return EDS_ERR_INVALID_PARAMETER;
    /* The name is a Windows path: '\' separates its folders. */
    char name[strlen(inFileName) + 1];
    for (size_t i = 0; i < sizeof name; i++)
        name[i] = inFileName[i] == '\\' ? '/' : inFileName[i];
    FILE *existing = fopen(name, "rb");
    if (existing != NULL)
        fclose(existing);
    const char *mode;
    switch (inCreateDisposition) {
    case kEdsFileCreateDisposition_CreateNew:
        if (existing != NULL)
            return EDS_ERR_FILE_IO;
        mode = "w+b";
        break;
    case kEdsFileCreateDisposition_CreateAlways:
        mode = "w+b";
        break;
    case kEdsFileCreateDisposition_OpenExisting:
        if (existing == NULL)
            return EDS_ERR_FILE_IO;
        mode = inDesiredAccess == kEdsAccess_Read ? "rb" : "r+b";
        break;
    case kEdsFileCreateDisposition_OpenAlways:
        mode = existing != NULL ? (inDesiredAccess == kEdsAccess_Read ? "rb" : "r+b") : "w+b";
        break;
    case kEdsFileCreateDisposition_TruncateExisting:
        if (existing == NULL)
            return EDS_ERR_FILE_IO;
        mode = "w+b";
        break;
    default:
        return EDS_ERR_INVALID_PARAMETER;
    }
    eds_stream *stream = malloc(sizeof *stream);
    if (stream == NULL)
        return EDS_ERR_FILE_IO;
    stream->file = fopen(name, mode);
    if (stream->file == NULL) {
        free(stream);
        return EDS_ERR_FILE_IO;
    }
    *outStream = eds_object_new(EDS_KIND_STREAM, stream, stream_destroy);
    if (*outStream == NULL) {
        stream_destroy(stream);
        return EDS_ERR_FILE_IO;
    }
    return EDS_ERR_OK;
}

EdsError EdsRead(EdsStreamRef inStreamRef, uint64_t inReadSize, void *outBuffer,
                 uint64_t *outReadSize)
{
    eds_stream *stream = eds_object_data(inStreamRef, EDS_KIND_STREAM);
    if (stream == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (outBuffer == NULL || outReadSize == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outReadSize = fread(outBuffer, 1, inReadSize, stream->file);
    return ferror(stream->file) ? EDS_ERR_FILE_IO : EDS_ERR_OK;
}

EdsError EdsWrite(EdsStreamRef inStreamRef, uint64_t inWriteSize, const void *inBuffer,
                  uint64_t *outWrittenSize)
{
    eds_stream *stream = eds_object_data(inStreamRef, EDS_KIND_STREAM);
    if (stream == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (inBuffer == NULL || outWrittenSize == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outWrittenSize = fwrite(inBuffer, 1, inWriteSize, stream->file);
    return *outWrittenSize == inWriteSize && fflush(stream->file) == 0 ? EDS_ERR_OK : EDS_ERR_FILE_IO;
}
