/* Stand-in for the camera SDK (EDSDK.dll): the simulated camera's memory card. The card is a
 * folder of files: the one named by EDSDK_CARD, else the folder "card" beside this library
 * (the build copies stubs/card there). The folder is the card's one volume; its folders and
 * files are the card's items: listed, downloaded in chunks with progress, deleted, formatted.
 * A card of 2 GB is simulated: its free space is that less the files' size. */
#define _GNU_SOURCE
#include "edsdk_cam.h"
#include <dirent.h>
#include <dlfcn.h>
#include <ftw.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

#define CARD_BYTES (2ull << 30)
#define IMAGE_FOLDER "DCIM/100IMAGE"
#define MUSIC_FOLDER "MUSIC"
#define CAMERA_MEMORY ".camera"   /* pictures held only until the host has them */

enum { kEdsObjectFormat_Unknown = 0, kEdsObjectFormat_Jpeg = 0x3801, kEdsObjectFormat_CR2 = 0xB103,
       kEdsObjectFormat_Music = 0xB401 };
enum { kEdsFileAttribute_Normal = 0, kEdsFileAttribute_ReadOnly = 1, kEdsFileAttribute_Archive = 0x20 };
enum { kEdsStorageType_SD = 2 };
enum { kEdsAccess_ReadWriteAll = 2 };

typedef struct item {
    char *path;
    EdsBaseRef ref, parent;
    int folder, transient, removed;
    uint32_t attributes, rating, music_id;
    char *title;
    uint64_t offset;      /* where the next download chunk starts */
    struct item *next;
} item;

typedef struct {
    char *root;
    EdsBaseRef ref;
    int last_number;      /* of the last picture taken */
} volume;

static volume *card;
static item *items;
static pthread_mutex_t card_lock = PTHREAD_MUTEX_INITIALIZER;

static char *card_root(void)
{
    const char *env = getenv("EDSDK_CARD");
    if (env != NULL && *env != 0)
        return strdup(env);
    Dl_info info;
    if (dladdr((void *)card_root, &info) == 0 || info.dli_fname == NULL)
        return strdup("card");
    char *root = malloc(strlen(info.dli_fname) + 8);
    if (root == NULL)
        return NULL;
    strcpy(root, info.dli_fname);
    char *slash = strrchr(root, '/');
    strcpy(slash ? slash + 1 : root, "card");
    return root;
}

static void item_destroy(void *data)
{
    item *it = data;
    if (it->transient)
        unlink(it->path);   /* a picture held only in the camera's memory goes with its last reference */
    free(it->path);
    free(it->title);
    free(it);
}

/* Forgets the card's items and volume (their references stay valid until released). */
void eds_card_reset(void)
{
    pthread_mutex_lock(&card_lock);
    item *list = items;
    volume *v = card;
    items = NULL;
    card = NULL;
    pthread_mutex_unlock(&card_lock);
    while (list != NULL) {
        item *next = list->next;
        list->removed = 1;
        EdsRelease(list->ref);
        list = next;
    }
    if (v != NULL)
        EdsRelease(v->ref);
}

static void volume_destroy(void *data)
{
    volume *v = data;
    free(v->root);
    free(v);
}

/* The card's volume, or NULL when its folder is missing; the card follows EDSDK_CARD. */
EdsBaseRef eds_card_volume(void)
{
    char *root = card_root();
    struct stat st;
    if (root == NULL)
        return NULL;
    if (card != NULL && strcmp(card->root, root) != 0)
        eds_card_reset();
    if (stat(root, &st) != 0 || !S_ISDIR(st.st_mode)) {
        free(root);
        return NULL;
    }
    pthread_mutex_lock(&card_lock);
    if (card == NULL && (card = calloc(1, sizeof *card)) != NULL) {
        card->root = root;
        root = NULL;
        card->ref = eds_object_new(EDS_KIND_VOLUME, card, volume_destroy);
    }
    EdsBaseRef ref = card == NULL ? NULL : card->ref;
    pthread_mutex_unlock(&card_lock);
    free(root);
    return ref;
}

static uint64_t used_bytes;

static int add_size(const char *path, const struct stat *st, int flag, struct FTW *ftw)
{
    (void)path;
    (void)ftw;
    if (flag == FTW_F)
        used_bytes += (uint64_t)st->st_size;
    return 0;
}

uint64_t eds_card_free_bytes(void)
{
    if (eds_card_volume() == NULL)
        return 0;
    pthread_mutex_lock(&card_lock);
    used_bytes = 0;
    nftw(card->root, add_size, 16, FTW_PHYS);
    uint64_t used = used_bytes;
    pthread_mutex_unlock(&card_lock);
    return used >= CARD_BYTES ? 0 : CARD_BYTES - used;
}

/* A file copied to the host (its archive attribute cleared) has its owner's execute permission:
 * the card keeps the mark across starts, as it keeps protection in the write permission. */
static int copied(mode_t mode)
{
    return S_ISREG(mode) && (mode & S_IXUSR) != 0;
}

/* The item for a path, made once; the caller gets a reference. */
static EdsBaseRef item_for(const char *path, EdsBaseRef parent, int transient)
{
    struct stat st;
    pthread_mutex_lock(&card_lock);
    item *it;
    for (it = items; it != NULL && strcmp(it->path, path) != 0; it = it->next)
        ;
    if (it == NULL && stat(path, &st) == 0 && (it = calloc(1, sizeof *it)) != NULL) {
        it->path = strdup(path);
        it->parent = parent;
        it->folder = S_ISDIR(st.st_mode);
        it->transient = transient;
        it->attributes = it->folder || copied(st.st_mode) ? kEdsFileAttribute_Normal : kEdsFileAttribute_Archive;
        it->ref = eds_object_new(EDS_KIND_ITEM, it, item_destroy);
        it->next = items;
        items = it;
    }
    EdsBaseRef ref = it == NULL ? NULL : it->ref;
    pthread_mutex_unlock(&card_lock);
    if (ref != NULL)
        EdsRetain(ref);
    return ref;
}

static item *item_of(EdsBaseRef ref)
{
    item *it = eds_object_data(ref, EDS_KIND_ITEM);
    return it == NULL || it->removed ? NULL : it;
}

static const char *folder_path(EdsBaseRef ref)
{
    volume *v = eds_object_data(ref, EDS_KIND_VOLUME);
    item *it = item_of(ref);
    return v != NULL ? v->root : it != NULL && it->folder ? it->path : NULL;
}

static int by_name(const struct dirent **a, const struct dirent **b)
{
    return strcmp((*a)->d_name, (*b)->d_name);
}

static int visible(const struct dirent *e)
{
    return e->d_name[0] != '.';
}

/* The names in a folder, sorted, without hidden ones. */
static int list(const char *path, struct dirent ***names)
{
    return scandir(path, names, visible, by_name);
}

EdsError eds_card_children(EdsBaseRef ref, int *count)
{
    if (eds_object_data(ref, EDS_KIND_CAMERA) != NULL) {
        *count = eds_card_volume() != NULL;
        return EDS_ERR_OK;
    }
    const char *path = folder_path(ref);
    if (path == NULL)
        return EDS_ERR_INVALID_HANDLE;
    struct dirent **names;
    int n = list(path, &names);
    if (n < 0)
        return EDS_ERR_FILE_IO;
    for (int i = 0; i < n; i++)
        free(names[i]);
    free(names);
    *count = n;
    return EDS_ERR_OK;
}

EdsError eds_card_child(EdsBaseRef ref, int index, EdsBaseRef *out)
{
    if (eds_object_data(ref, EDS_KIND_CAMERA) != NULL) {
        EdsBaseRef v = eds_card_volume();
        if (v == NULL || index != 0)
            return EDS_ERR_INVALID_PARAMETER;
        EdsRetain(v);
        *out = v;
        return EDS_ERR_OK;
    }
    const char *path = folder_path(ref);
    if (path == NULL)
        return EDS_ERR_INVALID_HANDLE;
    struct dirent **names;
    int n = list(path, &names);
    if (n < 0)
        return EDS_ERR_FILE_IO;
    char *child = NULL;
    if (index >= 0 && index < n && asprintf(&child, "%s/%s", path, names[index]->d_name) < 0)
        child = NULL;
    for (int i = 0; i < n; i++)
        free(names[i]);
    free(names);
    if (child == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *out = item_for(child, ref, 0);
    free(child);
    return *out == NULL ? EDS_ERR_FILE_IO : EDS_ERR_OK;
}

EdsError EdsGetParent(EdsBaseRef inRef, EdsBaseRef *outParentRef)
{
    if (outParentRef == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outParentRef = NULL;
    item *it = item_of(inRef);
    if (it != NULL)
        *outParentRef = it->parent;
    else if (eds_object_data(inRef, EDS_KIND_VOLUME) != NULL)
        *outParentRef = eds_camera_ref();
    else if (eds_object_data(inRef, EDS_KIND_ANY) == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (*outParentRef != NULL)
        EdsRetain(*outParentRef);
    return EDS_ERR_OK;
}

typedef struct {
    uint32_t storageType, access;
    uint64_t maxCapacity, freeSpaceInBytes;
    char szVolumeLabel[256];
} EdsVolumeInfo;

EdsError EdsGetVolumeInfo(EdsBaseRef inVolumeRef, EdsVolumeInfo *outVolumeInfo)
{
    if (eds_object_data(inVolumeRef, EDS_KIND_VOLUME) == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (outVolumeInfo == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    memset(outVolumeInfo, 0, sizeof *outVolumeInfo);
    outVolumeInfo->storageType = kEdsStorageType_SD;
    outVolumeInfo->access = kEdsAccess_ReadWriteAll;
    /* In units of 1024 bytes, whatever the field names say: the program reads them so. */
    outVolumeInfo->maxCapacity = CARD_BYTES / 1024;
    outVolumeInfo->freeSpaceInBytes = eds_card_free_bytes() / 1024;
    strcpy(outVolumeInfo->szVolumeLabel, "SD");
    return EDS_ERR_OK;
}

static int remove_entry(const char *path, const struct stat *st, int flag, struct FTW *ftw)
{
    (void)st;
    (void)flag;
    return ftw->level == 0 ? 0 : remove(path);
}

/* Empties the card and makes its image folder again. */
EdsError EdsFormatVolume(EdsBaseRef inVolumeRef)
{
    volume *v = eds_object_data(inVolumeRef, EDS_KIND_VOLUME);
    if (v == NULL)
        return EDS_ERR_INVALID_HANDLE;
    char *root = strdup(v->root), *images = NULL;
    if (root == NULL)
        return EDS_ERR_MEM_ALLOC_FAILED;
    eds_card_reset();
    int failed = nftw(root, remove_entry, 16, FTW_DEPTH | FTW_PHYS) != 0;
    if (!failed && asprintf(&images, "%s/DCIM", root) > 0)
        failed = mkdir(images, 0777) != 0;
    free(images);
    free(root);
    eds_shots_changed();
    return failed ? EDS_ERR_FILE_IO : EDS_ERR_OK;
}

typedef struct {
    uint32_t size;
    int32_t isFolder;
    uint32_t groupID, option;
    char szFileName[256];
    uint32_t format, dateTime;
} EdsDirectoryItemInfo;

static uint32_t format_of(const char *name)
{
    const char *dot = strrchr(name, '.');
    if (dot == NULL)
        return kEdsObjectFormat_Unknown;
    if (strcasecmp(dot, ".jpg") == 0 || strcasecmp(dot, ".jpeg") == 0)
        return kEdsObjectFormat_Jpeg;
    if (strcasecmp(dot, ".cr2") == 0)
        return kEdsObjectFormat_CR2;
    if (strcasecmp(dot, ".wav") == 0)
        return kEdsObjectFormat_Music;
    return kEdsObjectFormat_Unknown;
}

/* The files of one shot (the same name but for the extension, as a RAW and JPEG pair) share a
 * group, a number of their own that is never 0. */
static uint32_t group_of(const char *path)
{
    const char *dot = strrchr(path, '.');
    uint32_t group = 5381;
    for (const char *c = path; *c != 0 && c != dot; c++)
        group = group * 33 + (uint8_t)*c;
    return group != 0 ? group : 1;
}

EdsError EdsGetDirectoryItemInfo(EdsBaseRef inDirItemRef, EdsDirectoryItemInfo *outDirItemInfo)
{
    item *it = item_of(inDirItemRef);
    struct stat st;
    if (it == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (outDirItemInfo == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    if (stat(it->path, &st) != 0)
        return EDS_ERR_FILE_NOT_FOUND;
    memset(outDirItemInfo, 0, sizeof *outDirItemInfo);
    const char *name = strrchr(it->path, '/');
    name = name ? name + 1 : it->path;
    outDirItemInfo->size = it->folder ? 0 : (uint32_t)st.st_size;
    outDirItemInfo->isFolder = it->folder;
    outDirItemInfo->groupID = it->folder ? 0 : group_of(it->path);
    snprintf(outDirItemInfo->szFileName, sizeof outDirItemInfo->szFileName, "%s", name);
    outDirItemInfo->format = it->folder ? 0x3001 : format_of(name);
    outDirItemInfo->dateTime = (uint32_t)st.st_mtime;
    return EDS_ERR_OK;
}

/* A protected file has no write permission (looked at in its mode: the super-user may write
 * any file). */
static int read_only(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && (st.st_mode & S_IWUSR) == 0;
}

EdsError EdsGetAttribute(EdsBaseRef inDirItemRef, uint32_t *outFileAttribute)
{
    item *it = item_of(inDirItemRef);
    if (it == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (outFileAttribute == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outFileAttribute = it->attributes | (read_only(it->path) ? kEdsFileAttribute_ReadOnly : 0);
    return EDS_ERR_OK;
}

/* Read-only is the file's write permission; the archive flag marks a file not yet copied. The
 * camera announces the item's changed information. */
EdsError EdsSetAttribute(EdsBaseRef inDirItemRef, uint32_t inFileAttribute)
{
    item *it = item_of(inDirItemRef);
    struct stat st;
    if (it == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (stat(it->path, &st) != 0)
        return EDS_ERR_FILE_NOT_FOUND;
    mode_t mode = inFileAttribute & kEdsFileAttribute_ReadOnly ? st.st_mode & ~0222 : st.st_mode | 0200;
    if (S_ISREG(st.st_mode))
        mode = inFileAttribute & kEdsFileAttribute_Archive ? mode & ~S_IXUSR : mode | S_IXUSR;
    if (chmod(it->path, mode) != 0)
        return EDS_ERR_FILE_IO;
    it->attributes = inFileAttribute & ~kEdsFileAttribute_ReadOnly;
    eds_queue_object_event(kEdsObjectEvent_DirItemInfoChanged, it->ref);
    return EDS_ERR_OK;
}

/* Takes the item off the card's list; its references stay valid until released. */
static void item_unlist(item *it)
{
    pthread_mutex_lock(&card_lock);
    item **p;
    for (p = &items; *p != NULL && *p != it; p = &(*p)->next)
        ;
    item *listed = *p;
    if (listed != NULL)
        *p = it->next;
    pthread_mutex_unlock(&card_lock);
    if (listed != NULL)
        EdsRelease(it->ref);
}

static void item_remove(item *it)
{
    it->removed = 1;
    item_unlist(it);
}

EdsError EdsDeleteDirectoryItem(EdsBaseRef inDirItemRef)
{
    item *it = item_of(inDirItemRef);
    if (it == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (!eds_session_open(eds_camera_ref()))
        return EDS_ERR_SESSION_NOT_OPEN;
    if (read_only(it->path))
        return EDS_ERR_FILE_IO;
    if (it->folder ? nftw(it->path, remove_entry, 16, FTW_DEPTH | FTW_PHYS) != 0 || rmdir(it->path) != 0
                   : unlink(it->path) != 0)
        return EDS_ERR_FILE_IO;
    eds_queue_object_event(kEdsObjectEvent_DirItemRemoved, it->ref);
    item_remove(it);
    eds_shots_changed();
    return EDS_ERR_OK;
}

/* Copies the next inReadSize bytes of the item into the stream, reporting progress to the
 * stream's callback; once read to its end, the item is read again from its start. */
EdsError EdsDownload(EdsBaseRef inDirItemRef, uint32_t inReadSize, EdsStreamRef outStream)
{
    item *it = item_of(inDirItemRef);
    struct stat st;
    if (it == NULL || it->folder)
        return EDS_ERR_INVALID_HANDLE;
    if (eds_object_data(outStream, EDS_KIND_STREAM) == NULL)
        return EDS_ERR_INVALID_HANDLE;
    FILE *file = fopen(it->path, "rb");
    if (file == NULL || fstat(fileno(file), &st) != 0) {
        if (file != NULL)
            fclose(file);
        return EDS_ERR_FILE_NOT_FOUND;
    }
    EdsError err = fseeko(file, (off_t)it->offset, SEEK_SET) == 0 ? EDS_ERR_OK : EDS_ERR_FILE_IO;
    uint8_t chunk[65536];
    uint32_t done = 0;
    while (err == EDS_ERR_OK && done < inReadSize) {
        size_t want = inReadSize - done < sizeof chunk ? inReadSize - done : sizeof chunk;
        size_t got = fread(chunk, 1, want, file);
        if (got == 0)
            break;
        err = eds_stream_write(outStream, chunk, got);
        done += (uint32_t)got;
        it->offset += got;
        if (err == EDS_ERR_OK && st.st_size > 0
            && eds_stream_progress(outStream, (uint32_t)(it->offset * 100 / (uint64_t)st.st_size)))
            err = EDS_ERR_OPERATION_CANCELLED;
    }
    fclose(file);
    if (it->offset >= (uint64_t)st.st_size)
        it->offset = 0;
    if (err == EDS_ERR_OK && done < inReadSize)
        err = EDS_ERR_FILE_IO;
    return err;
}

EdsError EdsDownloadCancel(EdsBaseRef inDirItemRef)
{
    item *it = item_of(inDirItemRef);
    if (it == NULL)
        return EDS_ERR_INVALID_HANDLE;
    it->offset = 0;
    return EDS_ERR_OK;
}

/* Ends a download; a picture held only in the camera's memory is then gone once the host
 * releases its reference. */
EdsError EdsDownloadComplete(EdsBaseRef inDirItemRef)
{
    item *it = item_of(inDirItemRef);
    if (it == NULL)
        return EDS_ERR_INVALID_HANDLE;
    it->offset = 0;
    if (it->transient)
        item_unlist(it);
    return EDS_ERR_OK;
}

static uint8_t *read_file(const char *path, size_t *length)
{
    FILE *file = fopen(path, "rb");
    struct stat st;
    uint8_t *bytes = NULL;
    if (file != NULL && fstat(fileno(file), &st) == 0 && (bytes = malloc(st.st_size + 1)) != NULL)
        *length = fread(bytes, 1, st.st_size, file);
    if (file != NULL)
        fclose(file);
    return bytes;
}

/* A small JPEG of the picture (an eighth of its size). */
EdsError EdsDownloadThumbnail(EdsBaseRef inDirItemRef, EdsStreamRef outStream)
{
    item *it = item_of(inDirItemRef);
    if (it == NULL || it->folder)
        return EDS_ERR_INVALID_HANDLE;
    if (format_of(it->path) != kEdsObjectFormat_Jpeg)
        return EDS_ERR_NOT_SUPPORTED;
    size_t length, thumb_length;
    uint8_t *jpeg = read_file(it->path, &length);
    eds_bitmap bitmap;
    if (jpeg == NULL)
        return EDS_ERR_FILE_IO;
    int bad = eds_jpeg_decode(jpeg, length, 8, &bitmap) != 0;
    free(jpeg);
    if (bad)
        return EDS_ERR_FILE_FORMAT_UNRECOGNIZED;
    uint8_t *thumb = eds_jpeg_encode(&bitmap, NULL, NULL, &thumb_length);
    free(bitmap.rgb);
    if (thumb == NULL)
        return EDS_ERR_MEM_ALLOC_FAILED;
    EdsError err = eds_stream_write(outStream, thumb, thumb_length);
    free(thumb);
    return err;
}

/* A folder under the card's root, made when missing; the caller frees the path. */
static char *card_folder(const char *folder)
{
    if (eds_card_volume() == NULL)
        return NULL;
    char *path = malloc(strlen(card->root) + strlen(folder) + 2);
    if (path == NULL)
        return NULL;
    sprintf(path, "%s/", card->root);
    for (const char *p = folder; ; p++) {
        if (*p == '/' || *p == 0) {
            strncat(path, folder, p - folder);
            mkdir(path, 0777);
            path[strlen(card->root) + 1] = 0;
            if (*p == 0)
                break;
        }
    }
    strcat(path, folder);
    return path;
}

/* The item of a folder path under the card, with its parents made as items. */
static EdsBaseRef folder_item(const char *folder)
{
    EdsBaseRef parent = eds_card_volume(), ref = NULL;
    char *path = card_folder(folder);
    if (path == NULL)
        return NULL;
    size_t root = strlen(card->root);
    for (char *p = path + root + 1; ; p++) {
        if (*p == '/' || *p == 0) {
            char end = *p;
            *p = 0;
            ref = item_for(path, parent, 0);
            *p = end;
            if (ref == NULL || end == 0)
                break;
            EdsRelease(ref);
            parent = ref;
        }
    }
    free(path);
    return ref;
}

static int next_number(const char *folder, const char *prefix)
{
    struct dirent **names;
    int n = list(folder, &names), best = 0;
    for (int i = 0; i < n; i++) {
        int number;
        if (strncmp(names[i]->d_name, prefix, strlen(prefix)) == 0
            && sscanf(names[i]->d_name + strlen(prefix), "%d", &number) == 1 && number > best)
            best = number;
        free(names[i]);
    }
    if (n >= 0)
        free(names);
    return best + 1;
}

EdsBaseRef eds_card_add_picture(const uint8_t *jpeg, size_t length, int on_card, const char *ext, int *number)
{
    EdsBaseRef folder = on_card ? folder_item(IMAGE_FOLDER) : eds_card_volume();
    char *dir = card_folder(on_card ? IMAGE_FOLDER : CAMERA_MEMORY), *path = NULL;
    EdsBaseRef ref = NULL;
    if (folder != NULL && dir != NULL && *number == 0) {
        /* The camera counts on from the card's last picture, also for one that goes only to the
         * host: a picture that has left its memory keeps its number. */
        char *images = card_folder(IMAGE_FOLDER);
        int next = next_number(images, "IMG_"), movies = next_number(images, "MVI_");
        free(images);
        next = movies > next ? movies : next;
        *number = card->last_number = next > card->last_number ? next : card->last_number + 1;
    }
    if (folder != NULL && dir != NULL
        && asprintf(&path, "%s/%s_%04d%s", dir, strcmp(ext, ".MOV") == 0 ? "MVI" : "IMG", *number, ext) > 0) {
        FILE *file = fopen(path, "wb");
        int ok = file != NULL && fwrite(jpeg, 1, length, file) == length;
        if (file != NULL && fclose(file) != 0)
            ok = 0;
        ref = ok ? item_for(path, folder, !on_card) : NULL;
    }
    if (on_card && folder != NULL)
        EdsRelease(folder);
    free(path);
    free(dir);
    return ref;
}

/* A file the person at this machine puts into the card's folder to act on the camera (its
 * name starts with a dot, so the card does not list it); taken away once seen. */
int eds_card_button_pressed(const char *name)
{
    char *root = card_root(), *path = NULL;
    int pressed = root != NULL && asprintf(&path, "%s/%s", root, name) > 0 && unlink(path) == 0;
    free(path);
    free(root);
    return pressed;
}

/* Queues an object event for each image of the card's image folder. */
void eds_card_queue_images(uint32_t ev)
{
    EdsBaseRef folder = folder_item(IMAGE_FOLDER);
    char *dir = card_folder(IMAGE_FOLDER), *path;
    struct dirent **names;
    int n = folder != NULL && dir != NULL ? list(dir, &names) : -1;
    for (int i = 0; i < n; i++) {
        if (asprintf(&path, "%s/%s", dir, names[i]->d_name) > 0) {
            EdsBaseRef ref = item_for(path, folder, 0);
            if (ref != NULL) {
                eds_queue_object_event(ev, ref);
                EdsRelease(ref);
            }
            free(path);
        }
        free(names[i]);
    }
    if (n >= 0)
        free(names);
    if (folder != NULL)
        EdsRelease(folder);
    free(dir);
}

/* ---- background music ---- */

typedef struct { uint32_t registFileNum, maxFileSize; } DS_MusicInfo_DataSet;

EdsError EdsGetMusicInfo(EdsBaseRef inCameraRef, int32_t inSize, DS_MusicInfo_DataSet *outMusicInfo,
                         EdsBaseRef *outMusicDirRef)
{
    if (!eds_session_open(inCameraRef))
        return EDS_ERR_SESSION_NOT_OPEN;
    if (outMusicInfo == NULL || outMusicDirRef == NULL || inSize < (int32_t)sizeof *outMusicInfo)
        return EDS_ERR_INVALID_PARAMETER;
    outMusicInfo->registFileNum = 20;
    outMusicInfo->maxFileSize = 0xFFFFFFFF;
    *outMusicDirRef = folder_item(MUSIC_FOLDER);
    return *outMusicDirRef == NULL ? EDS_ERR_FILE_IO : EDS_ERR_OK;
}

/* A new, empty file of the card (music goes to its music folder). */
EdsError EdsCreateDirectoryItemRef(EdsBaseRef inCameraRef, uint32_t inFormat, int32_t inSize,
                                   int32_t inParam, EdsBaseRef *outDirItemRef)
{
    (void)inSize;
    (void)inParam;
    if (outDirItemRef == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outDirItemRef = NULL;
    if (!eds_session_open(inCameraRef))
        return EDS_ERR_SESSION_NOT_OPEN;
    if (inFormat != kEdsObjectFormat_Music)
        return EDS_ERR_NOT_SUPPORTED;
    EdsBaseRef folder = folder_item(MUSIC_FOLDER);
    char *dir = card_folder(MUSIC_FOLDER), *path = NULL;
    if (folder != NULL && dir != NULL
        && asprintf(&path, "%s/BGM_%03d.WAV", dir, next_number(dir, "BGM_")) > 0) {
        FILE *file = fopen(path, "wb");
        if (file != NULL) {
            fclose(file);
            *outDirItemRef = item_for(path, folder, 0);
        }
    }
    if (folder != NULL)
        EdsRelease(folder);
    free(dir);
    free(path);
    return *outDirItemRef == NULL ? EDS_ERR_FILE_IO : EDS_ERR_OK;
}

/* Appends the next inWriteSize bytes of the stream to the item; all ones cancels the upload
 * and takes the item off the card. Once the stream is all sent, the camera announces the new
 * item (whole, with its size). */
EdsError EdsUpload(EdsStreamRef inStreamRef, uint32_t inWriteSize, EdsBaseRef inDirItemRef,
                   EdsProgressCallback inProgressFunc, void *inContext)
{
    item *it = item_of(inDirItemRef);
    eds_stream *stream = eds_object_data(inStreamRef, EDS_KIND_STREAM);
    if (it == NULL || stream == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (inWriteSize == 0xFFFFFFFF) {
        unlink(it->path);
        item_remove(it);
        return EDS_ERR_OPERATION_CANCELLED;
    }
    FILE *file = fopen(it->path, "ab");
    if (file == NULL)
        return EDS_ERR_FILE_IO;
    uint8_t chunk[65536];
    uint32_t done = 0;
    EdsError err = EDS_ERR_OK;
    while (err == EDS_ERR_OK && done < inWriteSize) {
        size_t want = inWriteSize - done < sizeof chunk ? inWriteSize - done : sizeof chunk;
        size_t got = fread(chunk, 1, want, stream->file);
        if (got == 0 || fwrite(chunk, 1, got, file) != got)
            err = EDS_ERR_FILE_IO;
        done += (uint32_t)got;
        int cancel = 0;
        if (err == EDS_ERR_OK && inProgressFunc != NULL)
            inProgressFunc((uint32_t)((uint64_t)done * 100 / inWriteSize), inContext, &cancel);
        if (cancel)
            err = EDS_ERR_OPERATION_CANCELLED;
    }
    if (fclose(file) != 0 && err == EDS_ERR_OK)
        err = EDS_ERR_FILE_IO;
    if (err == EDS_ERR_OK)
        eds_shots_changed();
    struct stat st;
    if (err == EDS_ERR_OK && fstat(fileno(stream->file), &st) == 0 && ftell(stream->file) >= st.st_size)
        eds_queue_object_event(kEdsObjectEvent_DirItemCreated, it->ref);
    return err;
}

/* ---- catalog information (rating; music order and title) ---- */

typedef struct { eds_propset props; } ctg_info;

static void ctg_destroy(void *data)
{
    eds_props_free(data);
    free(data);
}

EdsError EdsCreateCtgInfoRef(EdsBaseRef *outCtgInfoRef)
{
    if (outCtgInfoRef == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    ctg_info *ctg = calloc(1, sizeof *ctg);
    *outCtgInfoRef = ctg == NULL ? NULL : eds_object_new(EDS_KIND_CTG_INFO, ctg, ctg_destroy);
    if (ctg != NULL && *outCtgInfoRef == NULL)
        free(ctg);
    return *outCtgInfoRef == NULL ? EDS_ERR_MEM_ALLOC_FAILED : EDS_ERR_OK;
}

/* Fills the catalog with the information of the files in a folder, each under its item's
 * reference as the parameter. */
EdsError EdsDownloadCtgInfo(EdsBaseRef inDirItemRef, int32_t inParam, EdsBaseRef outCtgInfoRef)
{
    (void)inParam;
    eds_propset *set = eds_object_data(outCtgInfoRef, EDS_KIND_CTG_INFO);
    int count = 0;
    if (set == NULL || folder_path(inDirItemRef) == NULL)
        return EDS_ERR_INVALID_HANDLE;
    EdsError err = eds_card_children(inDirItemRef, &count);
    for (int i = 0; err == EDS_ERR_OK && i < count; i++) {
        EdsBaseRef child;
        if ((err = eds_card_child(inDirItemRef, i, &child)) != EDS_ERR_OK)
            break;
        item *it = item_of(child);
        int32_t key = (int32_t)(intptr_t)child;
        eds_prop_put_u32(set, kEdsPropID_Rating, key, it->rating);
        if (format_of(it->path) == kEdsObjectFormat_Music) {
            const char *name = strrchr(it->path, '/') + 1;
            eds_prop_put_u32(set, kEdsPropID_MusicID, key, it->music_id ? it->music_id : (uint32_t)i + 1);
            eds_prop_put_str(set, kEdsPropID_MusicTitle, key, it->title ? it->title : name);
        }
        EdsRelease(child);
    }
    return err;
}

/* Writes a catalog's music order, titles and ratings back to the card's items. */
EdsError eds_card_store_ctg(EdsBaseRef ctgInfoRef)
{
    eds_propset *set = eds_object_data(ctgInfoRef, EDS_KIND_CTG_INFO);
    if (set == NULL)
        return EDS_ERR_INVALID_HANDLE;
    for (eds_prop *p = set->props; p != NULL; p = p->next) {
        item *it = item_of((EdsBaseRef)(intptr_t)p->param);
        uint32_t value = 0;
        if (it == NULL)
            continue;
        if (p->size >= 4)
            memcpy(&value, p->data, 4);
        if (p->id == kEdsPropID_MusicID)
            it->music_id = value;
        else if (p->id == kEdsPropID_Rating)
            it->rating = value;
        else if (p->id == kEdsPropID_MusicTitle) {
            free(it->title);
            it->title = strndup((const char *)p->data, p->size);
        }
    }
    return EDS_ERR_OK;
}
