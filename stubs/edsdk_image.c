/* Stand-in for the camera SDK (EDSDK.dll): image references. A JPEG read from a stream is
 * decoded with libjpeg at full, preview (1/4) or thumbnail (1/8) size; its Exif block gives the
 * image's properties (orientation, date, model, owner, ISO, body number), and a changed
 * orientation is written back to the file. Also the JPEG coding the camera's pictures use. */
#include "edsdk_cam.h"
#include <jpeglib.h>
#include <setjmp.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define PRODUCT_NAME "Simulated Camera"

enum { kEdsImageSrc_FullView, kEdsImageSrc_Thumbnail, kEdsImageSrc_Preview };
enum { kEdsTargetImageType_RGB = 9, kEdsTargetImageType_BGR = 12 };
enum { TAG_MODEL = 0x0110, TAG_ORIENTATION = 0x0112, TAG_DATETIME = 0x0132, TAG_ARTIST = 0x013B,
       TAG_EXIF = 0x8769, TAG_ISO = 0x8827, TAG_DATETIME_ORIGINAL = 0x9003, TAG_SERIAL = 0xA431 };

/* ---- libjpeg ---- */

typedef struct {
    struct jpeg_error_mgr base;
    jmp_buf jump;
} jpeg_error;

static void on_jpeg_error(j_common_ptr info)
{
    longjmp(((jpeg_error *)info->err)->jump, 1);
}

int eds_jpeg_decode(const uint8_t *jpeg, size_t length, int scale, eds_bitmap *out)
{
    struct jpeg_decompress_struct info;
    jpeg_error error;
    out->rgb = NULL;
    info.err = jpeg_std_error(&error.base);
    error.base.error_exit = on_jpeg_error;
    if (setjmp(error.jump)) {
        jpeg_destroy_decompress(&info);
        free(out->rgb);
        out->rgb = NULL;
        return -1;
    }
    jpeg_create_decompress(&info);
    jpeg_mem_src(&info, (unsigned char *)jpeg, (unsigned long)length);
    jpeg_read_header(&info, TRUE);
    info.scale_num = 1;
    info.scale_denom = scale;
    info.out_color_space = JCS_RGB;
    jpeg_start_decompress(&info);
    out->width = (int)info.output_width;
    out->height = (int)info.output_height;
    out->rgb = malloc((size_t)out->width * out->height * 3);
    if (out->rgb == NULL)
        longjmp(error.jump, 1);
    while (info.output_scanline < info.output_height) {
        JSAMPROW row = out->rgb + (size_t)info.output_scanline * out->width * 3;
        jpeg_read_scanlines(&info, &row, 1);
    }
    jpeg_finish_decompress(&info);
    jpeg_destroy_decompress(&info);
    return 0;
}

int eds_jpeg_size(const uint8_t *jpeg, size_t length, int *width, int *height)
{
    struct jpeg_decompress_struct info;
    jpeg_error error;
    info.err = jpeg_std_error(&error.base);
    error.base.error_exit = on_jpeg_error;
    if (setjmp(error.jump)) {
        jpeg_destroy_decompress(&info);
        return -1;
    }
    jpeg_create_decompress(&info);
    jpeg_mem_src(&info, (unsigned char *)jpeg, (unsigned long)length);
    jpeg_read_header(&info, TRUE);
    *width = (int)info.image_width;
    *height = (int)info.image_height;
    jpeg_destroy_decompress(&info);
    return 0;
}

/* ---- Exif ---- */

typedef struct {
    uint32_t orientation, iso, serial;
    char model[64], owner[64], date[20];
    long orientation_at;  /* offset of the orientation value in the JPEG, or -1 */
} exif;

static uint32_t get16(const uint8_t *p, int le)
{
    return le ? p[0] | p[1] << 8 : p[0] << 8 | p[1];
}

static uint32_t get32(const uint8_t *p, int le)
{
    return le ? get16(p, 1) | get16(p + 2, 1) << 16 : get16(p, 0) << 16 | get16(p + 2, 0);
}

static void ascii(const uint8_t *tiff, size_t size, const uint8_t *entry, int le, char *out, size_t max)
{
    uint32_t count = get32(entry + 4, le), at = count <= 4 ? (uint32_t)(entry + 8 - tiff) : get32(entry + 8, le);
    if (at >= size || count == 0)
        return;
    if (count > size - at)
        count = (uint32_t)(size - at);
    if (count >= max)
        count = (uint32_t)max - 1;
    memcpy(out, tiff + at, count);
    out[count] = 0;
}

static void read_ifd(const uint8_t *tiff, size_t size, uint32_t at, int le, exif *e, long base, int depth)
{
    if (at + 2 > size || depth > 2)
        return;
    uint32_t n = get16(tiff + at, le);
    for (uint32_t i = 0; i < n && at + 2 + (i + 1) * 12 <= size; i++) {
        const uint8_t *entry = tiff + at + 2 + i * 12;
        uint32_t tag = get16(entry, le), type = get16(entry + 2, le);
        uint32_t value = type == 3 ? get16(entry + 8, le) : get32(entry + 8, le);
        switch (tag) {
        case TAG_ORIENTATION:
            e->orientation = value;
            e->orientation_at = base + (long)(entry + 8 - tiff);
            break;
        case TAG_ISO: e->iso = value; break;
        case TAG_EXIF: read_ifd(tiff, size, value, le, e, base, depth + 1); break;
        case TAG_MODEL: ascii(tiff, size, entry, le, e->model, sizeof e->model); break;
        case TAG_ARTIST: ascii(tiff, size, entry, le, e->owner, sizeof e->owner); break;
        case TAG_DATETIME:
        case TAG_DATETIME_ORIGINAL: ascii(tiff, size, entry, le, e->date, sizeof e->date); break;
        case TAG_SERIAL: {
            char serial[32] = "";
            ascii(tiff, size, entry, le, serial, sizeof serial);
            e->serial = (uint32_t)strtoul(serial, NULL, 10);
            break;
        }
        }
    }
}

/* The Exif block of a JPEG: where its APP1 segment starts and ends, 0 when there is none. */
static size_t find_exif(const uint8_t *jpeg, size_t length, size_t *end)
{
    size_t at = 2;
    while (at + 4 <= length && jpeg[at] == 0xFF && jpeg[at + 1] != 0xDA) {
        size_t segment = jpeg[at + 2] << 8 | jpeg[at + 3];
        if (jpeg[at + 1] == 0xE1 && at + 10 <= length && memcmp(jpeg + at + 4, "Exif\0\0", 6) == 0) {
            *end = at + 2 + segment;
            return at;
        }
        at += 2 + segment;
    }
    return 0;
}

static void read_exif(const uint8_t *jpeg, size_t length, exif *e)
{
    size_t end, at = find_exif(jpeg, length, &end);
    memset(e, 0, sizeof *e);
    e->orientation = 1;
    e->orientation_at = -1;
    if (at == 0 || end > length)
        return;
    const uint8_t *tiff = jpeg + at + 10;
    size_t size = end - (at + 10);
    if (size < 8)
        return;
    int le = tiff[0] == 'I';
    read_ifd(tiff, size, get32(tiff + 4, le), le, e, (long)(at + 10), 0);
}

/* An APP1 segment with the Exif block of e (little-endian TIFF). */
static size_t write_exif(const exif *e, uint8_t *out)
{
    struct { uint16_t tag, type; uint32_t count; const void *data; uint32_t value; } ifd0[5], sub[3];
    char serial[16];
    snprintf(serial, sizeof serial, "%010u", e->serial);
    int n0 = 0, n1 = 0;
    ifd0[n0++] = (typeof(ifd0[0])){ TAG_MODEL, 2, (uint32_t)strlen(e->model) + 1, e->model, 0 };
    ifd0[n0++] = (typeof(ifd0[0])){ TAG_ORIENTATION, 3, 1, NULL, e->orientation };
    ifd0[n0++] = (typeof(ifd0[0])){ TAG_DATETIME, 2, 20, e->date, 0 };
    ifd0[n0++] = (typeof(ifd0[0])){ TAG_ARTIST, 2, (uint32_t)strlen(e->owner) + 1, e->owner, 0 };
    ifd0[n0++] = (typeof(ifd0[0])){ TAG_EXIF, 4, 1, NULL, 0 };
    sub[n1++] = (typeof(sub[0])){ TAG_ISO, 3, 1, NULL, e->iso };
    sub[n1++] = (typeof(sub[0])){ TAG_DATETIME_ORIGINAL, 2, 20, e->date, 0 };
    sub[n1++] = (typeof(sub[0])){ TAG_SERIAL, 2, (uint32_t)strlen(serial) + 1, serial, 0 };
    uint8_t *tiff = out + 10;
    uint32_t ifd1_at = 8 + 2 + n0 * 12 + 4, data_at = ifd1_at + 2 + n1 * 12 + 4;
    memcpy(out + 4, "Exif\0\0II*\0\x08\0\0\0", 14);
    ifd0[4].value = ifd1_at;
    for (int pass = 0; pass < 2; pass++) {
        typeof(ifd0[0]) *list = pass ? sub : ifd0;
        int n = pass ? n1 : n0;
        uint8_t *p = tiff + (pass ? ifd1_at : 8);
        p[0] = (uint8_t)n;
        p[1] = 0;
        p += 2;
        for (int i = 0; i < n; i++, p += 12) {
            uint32_t value = list[i].value;
            if (list[i].data != NULL) {
                memset(tiff + data_at, 0, list[i].count);
                memcpy(tiff + data_at, list[i].data, strnlen(list[i].data, list[i].count - 1));
                value = data_at;
                data_at += (list[i].count + 1) & ~1u;
            }
            uint8_t entry[12] = { (uint8_t)list[i].tag, (uint8_t)(list[i].tag >> 8), (uint8_t)list[i].type, 0,
                                  (uint8_t)list[i].count, (uint8_t)(list[i].count >> 8), 0, 0,
                                  (uint8_t)value, (uint8_t)(value >> 8), (uint8_t)(value >> 16), (uint8_t)(value >> 24) };
            memcpy(p, entry, 12);
        }
        memset(p, 0, 4);
    }
    size_t segment = 2 + 6 + data_at;
    out[0] = 0xFF;
    out[1] = 0xE1;
    out[2] = (uint8_t)(segment >> 8);
    out[3] = (uint8_t)segment;
    return 2 + segment;
}

uint8_t *eds_jpeg_encode(const eds_bitmap *bitmap, const char *model, const char *owner, size_t *length)
{
    struct jpeg_compress_struct info;
    jpeg_error error;
    unsigned char *out = NULL;
    unsigned long size = 0;
    info.err = jpeg_std_error(&error.base);
    error.base.error_exit = on_jpeg_error;
    if (setjmp(error.jump)) {
        jpeg_destroy_compress(&info);
        free(out);
        return NULL;
    }
    jpeg_create_compress(&info);
    jpeg_mem_dest(&info, &out, &size);
    info.image_width = (JDIMENSION)bitmap->width;
    info.image_height = (JDIMENSION)bitmap->height;
    info.input_components = 3;
    info.in_color_space = JCS_RGB;
    jpeg_set_defaults(&info);
    jpeg_set_quality(&info, 85, TRUE);
    info.write_JFIF_header = model == NULL;
    jpeg_start_compress(&info, TRUE);
    if (model != NULL) {
        exif e = { 1, 100, 1, "", "", "", -1 };
        time_t now = time(NULL);
        struct tm tm;
        localtime_r(&now, &tm);
        strftime(e.date, sizeof e.date, "%Y:%m:%d %H:%M:%S", &tm);
        snprintf(e.model, sizeof e.model, "%s", model);
        snprintf(e.owner, sizeof e.owner, "%s", owner ? owner : "");
        uint8_t app1[1024];
        size_t n = write_exif(&e, app1);
        jpeg_write_marker(&info, JPEG_APP0 + 1, app1 + 4, (unsigned int)(n - 4));
    }
    while (info.next_scanline < info.image_height) {
        JSAMPROW row = bitmap->rgb + (size_t)info.next_scanline * bitmap->width * 3;
        jpeg_write_scanlines(&info, &row, 1);
    }
    jpeg_finish_compress(&info);
    jpeg_destroy_compress(&info);
    *length = size;
    return out;
}

/* ---- image references ---- */

typedef struct {
    eds_propset props;
    EdsStreamRef stream;
    uint8_t *jpeg;
    size_t length;
    int width, height;
    exif exif;
} image;

static void image_destroy(void *data)
{
    image *im = data;
    EdsRelease(im->stream);
    eds_props_free(&im->props);
    free(im->jpeg);
    free(im);
}

EdsError EdsCreateImageRef(EdsStreamRef inStreamRef, EdsBaseRef *outImageRef)
{
    if (outImageRef == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outImageRef = NULL;
    if (eds_object_data(inStreamRef, EDS_KIND_STREAM) == NULL)
        return EDS_ERR_INVALID_HANDLE;
    image *im = calloc(1, sizeof *im);
    if (im == NULL)
        return EDS_ERR_MEM_ALLOC_FAILED;
    im->jpeg = eds_stream_read_all(inStreamRef, &im->length);
    if (im->jpeg == NULL || eds_jpeg_size(im->jpeg, im->length, &im->width, &im->height) != 0) {
        free(im->jpeg);
        free(im);
        return EDS_ERR_FILE_FORMAT_UNRECOGNIZED;
    }
    EdsRetain(inStreamRef);
    im->stream = inStreamRef;
    read_exif(im->jpeg, im->length, &im->exif);
    eds_propset *set = &im->props;
    eds_prop_put_u32(set, kEdsPropID_Orientation, 0, im->exif.orientation);
    EdsTime t = { 0 };
    if (sscanf(im->exif.date, "%d:%d:%d %d:%d:%d", &t.year, &t.month, &t.day, &t.hour, &t.minute, &t.second) == 6)
        eds_prop_put(set, kEdsPropID_DateTime, 0, kEdsDataType_Time, &t, sizeof t);
    if (im->exif.model[0] != 0)
        eds_prop_put_str(set, kEdsPropID_ProductName, 0, im->exif.model);
    if (strcmp(im->exif.model, PRODUCT_NAME) == 0) {
        eds_prop_put_u32(set, 0x01000001, 0, eds_camera_model_id());
        eds_prop_put_u32(set, 0x003, 0, im->exif.serial);
        eds_prop_put_str(set, kEdsPropID_OwnerName, 0, im->exif.owner);
    }
    if (im->exif.iso != 0)
        eds_prop_put_u32(set, kEdsPropID_ISOSpeed, 0, im->exif.iso);
    *outImageRef = eds_object_new(EDS_KIND_IMAGE, im, image_destroy);
    if (*outImageRef == NULL) {
        image_destroy(im);
        return EDS_ERR_MEM_ALLOC_FAILED;
    }
    return EDS_ERR_OK;
}

static int scale_of(uint32_t source)
{
    return source == kEdsImageSrc_FullView ? 1 : source == kEdsImageSrc_Thumbnail ? 8
         : source == kEdsImageSrc_Preview ? 4 : 0;
}

typedef struct {
    uint32_t width, height, numOfComponents, componentDepth;
    EdsRect effectiveRect;
    uint32_t reserved1, reserved2;
} EdsImageInfo;

EdsError EdsGetImageInfo(EdsBaseRef inImageRef, uint32_t inImageSource, EdsImageInfo *outImageInfo)
{
    image *im = eds_object_data(inImageRef, EDS_KIND_IMAGE);
    int scale = scale_of(inImageSource);
    if (im == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (outImageInfo == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    if (scale == 0)
        return EDS_ERR_NOT_SUPPORTED;
    memset(outImageInfo, 0, sizeof *outImageInfo);
    outImageInfo->width = (uint32_t)(im->width + scale - 1) / scale;
    outImageInfo->height = (uint32_t)(im->height + scale - 1) / scale;
    outImageInfo->numOfComponents = 3;
    outImageInfo->componentDepth = 8;
    outImageInfo->effectiveRect = (EdsRect){ 0, 0, (int32_t)outImageInfo->width, (int32_t)outImageInfo->height };
    return EDS_ERR_OK;
}

/* The part inSrcRect of the image, scaled to inDstSize, as 24-bit rows padded to 4 bytes. */
EdsError EdsGetImage(EdsBaseRef inImageRef, uint32_t inImageSource, uint32_t inImageType,
                     EdsRect inSrcRect, EdsSize inDstSize, EdsStreamRef outStreamRef)
{
    image *im = eds_object_data(inImageRef, EDS_KIND_IMAGE);
    int scale = scale_of(inImageSource);
    if (im == NULL || eds_object_data(outStreamRef, EDS_KIND_STREAM) == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (scale == 0 || (inImageType != kEdsTargetImageType_BGR && inImageType != kEdsTargetImageType_RGB))
        return EDS_ERR_NOT_SUPPORTED;
    if (inDstSize.width <= 0 || inDstSize.height <= 0 || inSrcRect.width <= 0 || inSrcRect.height <= 0)
        return EDS_ERR_INVALID_PARAMETER;
    eds_bitmap bitmap;
    if (eds_jpeg_decode(im->jpeg, im->length, scale, &bitmap) != 0)
        return EDS_ERR_FILE_FORMAT_UNRECOGNIZED;
    if (inSrcRect.x < 0 || inSrcRect.y < 0 || inSrcRect.x + inSrcRect.width > bitmap.width
        || inSrcRect.y + inSrcRect.height > bitmap.height) {
        free(bitmap.rgb);
        return EDS_ERR_INVALID_PARAMETER;
    }
    size_t stride = ((size_t)inDstSize.width * 3 + 3) & ~(size_t)3;
    uint8_t *row = calloc(1, stride);
    EdsError err = row == NULL ? EDS_ERR_MEM_ALLOC_FAILED : EDS_ERR_OK;
    int bgr = inImageType == kEdsTargetImageType_BGR;
    for (int y = 0; err == EDS_ERR_OK && y < inDstSize.height; y++) {
        int sy = inSrcRect.y + (int)((int64_t)y * inSrcRect.height / inDstSize.height);
        for (int x = 0; x < inDstSize.width; x++) {
            int sx = inSrcRect.x + (int)((int64_t)x * inSrcRect.width / inDstSize.width);
            const uint8_t *px = bitmap.rgb + ((size_t)sy * bitmap.width + sx) * 3;
            row[x * 3] = px[bgr ? 2 : 0];
            row[x * 3 + 1] = px[1];
            row[x * 3 + 2] = px[bgr ? 0 : 2];
        }
        err = eds_stream_write(outStreamRef, row, stride);
    }
    free(row);
    free(bitmap.rgb);
    return err;
}

/* Decoding is done on each request; there is nothing to keep. */
EdsError EdsCacheImage(EdsBaseRef inImageRef, int32_t inUseCache)
{
    (void)inUseCache;
    return eds_object_data(inImageRef, EDS_KIND_IMAGE) == NULL ? EDS_ERR_INVALID_HANDLE : EDS_ERR_OK;
}

/* Writes the image's orientation back to its file: in place when the Exif block has one,
 * else with a new Exif block. */
EdsError EdsReflectImageProperty(EdsBaseRef inImageRef)
{
    image *im = eds_object_data(inImageRef, EDS_KIND_IMAGE);
    if (im == NULL)
        return EDS_ERR_INVALID_HANDLE;
    uint32_t orientation = eds_prop_u32(&im->props, kEdsPropID_Orientation, 0, 1);
    eds_stream *stream = eds_object_data(im->stream, EDS_KIND_STREAM);
    if (im->exif.orientation_at >= 0) {
        int le = im->jpeg[find_exif(im->jpeg, im->length, &(size_t){ 0 }) + 10] == 'I';
        uint8_t value[2] = { (uint8_t)(le ? orientation : orientation >> 8), (uint8_t)(le ? orientation >> 8 : orientation) };
        memcpy(im->jpeg + im->exif.orientation_at, value, 2);
        if (fseek(stream->file, im->exif.orientation_at, SEEK_SET) != 0)
            return EDS_ERR_FILE_IO;
        return eds_stream_write(im->stream, value, 2);
    }
    size_t end, at = find_exif(im->jpeg, im->length, &end);
    if (at == 0)
        at = end = 2;
    exif e = im->exif;
    e.orientation = orientation;
    uint8_t app1[1024];
    size_t n = write_exif(&e, app1);
    size_t length = im->length - (end - at) + n;
    uint8_t *jpeg = malloc(length);
    if (jpeg == NULL)
        return EDS_ERR_MEM_ALLOC_FAILED;
    memcpy(jpeg, im->jpeg, at);
    memcpy(jpeg + at, app1, n);
    memcpy(jpeg + at + n, im->jpeg + end, im->length - end);
    eds_stream_truncate(im->stream);
    EdsError err = eds_stream_write(im->stream, jpeg, length);
    if (err != EDS_ERR_OK) {
        free(jpeg);
        return err;
    }
    free(im->jpeg);
    im->jpeg = jpeg;
    im->length = length;
    read_exif(jpeg, length, &im->exif);
    return EDS_ERR_OK;
}
