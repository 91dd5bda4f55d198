/* Stand-in for the audio file converter (EdsAFC.dll): opens a PCM WAVE file, tells its sample
 * rate, sample size and channels, and writes it converted to the rate, size and channels that
 * were set (linear resampling, channels mixed down or copied up). File names come as UTF-16. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint32_t EdsError;

#define EDS_ERR_OK                      0x00000000
#define EDS_ERR_MEM_ALLOC_FAILED        0x00000003
#define EDS_ERR_FILE_IO                 0x00000020
#define EDS_ERR_FILE_NOT_FOUND          0x00000022
#define EDS_ERR_FILE_OPEN_ERROR         0x00000023
#define EDS_ERR_FILE_FORMAT_UNRECOGNIZED 0x00000031
#define EDS_ERR_PROPERTIES_UNAVAILABLE  0x00000050
#define EDS_ERR_INVALID_PARAMETER       0x00000060
#define EDS_ERR_INVALID_HANDLE          0x00000061

enum { PROP_FREQUENCY = 0x8000, PROP_BIT = 0x8001, PROP_CHANNEL = 0x8002 };
enum { kEdsDataType_UInt32 = 9 };

typedef struct {
    char *path;
    uint32_t rate, bits, channels;        /* the file's */
    uint32_t out[3];                      /* what Convert writes: rate, bits, channels */
    long data_at;
    uint32_t data_size;
} wave;

#define MAX_REFS 256
static wave *refs[MAX_REFS];

static wave *of(void *ref)
{
    uintptr_t i = (uintptr_t)ref;
    return i == 0 || i > MAX_REFS ? NULL : refs[i - 1];
}

static char *utf8(const uint16_t *s)
{
    size_t n = 0;
    while (s[n] != 0)
        n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; out != NULL && i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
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
    if (out != NULL)
        *p = 0;
    return out;
}

static void put(uint8_t *p, uint32_t v, int n)
{
    for (int i = 0; i < n; i++)
        p[i] = (uint8_t)(v >> (8 * i));
}

static uint32_t le32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

/* Reads the format and finds the samples of a PCM WAVE file. */
static EdsError parse(FILE *f, wave *w)
{
    uint8_t head[12], chunk[8], fmt[16];
    if (fread(head, 1, 12, f) != 12 || memcmp(head, "RIFF", 4) != 0 || memcmp(head + 8, "WAVE", 4) != 0)
        return EDS_ERR_FILE_FORMAT_UNRECOGNIZED;
    int have_fmt = 0;
    while (fread(chunk, 1, 8, f) == 8) {
        uint32_t size = le32(chunk + 4);
        if (memcmp(chunk, "fmt ", 4) == 0 && size >= 16) {
            if (fread(fmt, 1, 16, f) != 16)
                break;
            if ((fmt[0] | fmt[1] << 8) != 1)
                return EDS_ERR_FILE_FORMAT_UNRECOGNIZED;   /* not PCM */
            w->channels = fmt[2] | fmt[3] << 8;
            w->rate = le32(fmt + 4);
            w->bits = fmt[14] | fmt[15] << 8;
            have_fmt = 1;
            fseek(f, (long)(size - 16 + (size & 1)), SEEK_CUR);
        } else if (memcmp(chunk, "data", 4) == 0) {
            w->data_at = ftell(f);
            w->data_size = size;
            break;
        } else {
            fseek(f, (long)(size + (size & 1)), SEEK_CUR);
        }
    }
    if (!have_fmt || w->data_at == 0 || w->channels < 1 || w->channels > 2
        || (w->bits != 8 && w->bits != 16) || w->rate == 0)
        return EDS_ERR_FILE_FORMAT_UNRECOGNIZED;
    return EDS_ERR_OK;
}

EdsError EdsAfcInitialize(void) { return EDS_ERR_OK; }
EdsError EdsAfcTerminate(void) { return EDS_ERR_OK; }

EdsError EdsAfcCreateRef(const uint16_t *inFileName, uint32_t inCreateDisposition, uint32_t inDesiredAccess,
                         void **outRef)
{
    (void)inCreateDisposition;
    (void)inDesiredAccess;
    if (inFileName == NULL || outRef == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outRef = NULL;
    wave *w = calloc(1, sizeof *w);
    if (w == NULL || (w->path = utf8(inFileName)) == NULL) {
        free(w);
        return EDS_ERR_MEM_ALLOC_FAILED;
    }
    FILE *f = fopen(w->path, "rb");
    EdsError err = f == NULL ? EDS_ERR_FILE_NOT_FOUND : parse(f, w);
    if (f != NULL)
        fclose(f);
    for (int i = 0; err == EDS_ERR_OK && i < MAX_REFS; i++)
        if (refs[i] == NULL) {
            refs[i] = w;
            *outRef = (void *)(uintptr_t)(i + 1);
            break;
        }
    if (err == EDS_ERR_OK && *outRef == NULL)
        err = EDS_ERR_MEM_ALLOC_FAILED;
    if (err != EDS_ERR_OK) {
        free(w->path);
        free(w);
        return err;
    }
    w->out[0] = w->rate;
    w->out[1] = w->bits;
    w->out[2] = w->channels;
    return EDS_ERR_OK;
}

EdsError EdsAfcRelease(void *inRef)
{
    wave *w = of(inRef);
    if (w == NULL)
        return EDS_ERR_INVALID_HANDLE;
    refs[(uintptr_t)inRef - 1] = NULL;
    free(w->path);
    free(w);
    return EDS_ERR_OK;
}

static uint32_t *prop(wave *w, uint32_t id)
{
    return id >= PROP_FREQUENCY && id <= PROP_CHANNEL ? &w->out[id - PROP_FREQUENCY] : NULL;
}

EdsError EdsAfcGetPropertySize(void *inRef, uint32_t inPropertyID, int32_t inParam, uint32_t *outDataType,
                               int32_t *outSize)
{
    (void)inParam;
    wave *w = of(inRef);
    if (w == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (prop(w, inPropertyID) == NULL)
        return EDS_ERR_PROPERTIES_UNAVAILABLE;
    if (outDataType != NULL)
        *outDataType = kEdsDataType_UInt32;
    if (outSize != NULL)
        *outSize = 4;
    return EDS_ERR_OK;
}

EdsError EdsAfcGetPropertyData(void *inRef, uint32_t inPropertyID, int32_t inParam, int32_t inPropertySize,
                               void *outPropertyData)
{
    (void)inParam;
    wave *w = of(inRef);
    uint32_t *value;
    if (w == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if ((value = prop(w, inPropertyID)) == NULL)
        return EDS_ERR_PROPERTIES_UNAVAILABLE;
    if (outPropertyData == NULL || inPropertySize < 1)
        return EDS_ERR_INVALID_PARAMETER;
    memcpy(outPropertyData, value, inPropertySize < 4 ? (size_t)inPropertySize : 4);
    return EDS_ERR_OK;
}

EdsError EdsAfcSetPropertyData(void *inRef, uint32_t inPropertyID, int32_t inParam, int32_t inPropertySize,
                               const void *inPropertyData)
{
    (void)inParam;
    wave *w = of(inRef);
    uint32_t *value, v = 0;
    if (w == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if ((value = prop(w, inPropertyID)) == NULL)
        return EDS_ERR_PROPERTIES_UNAVAILABLE;
    if (inPropertyData == NULL || inPropertySize < 1)
        return EDS_ERR_INVALID_PARAMETER;
    memcpy(&v, inPropertyData, inPropertySize < 4 ? (size_t)inPropertySize : 4);
    if ((inPropertyID == PROP_BIT && v != 8 && v != 16) || (inPropertyID == PROP_CHANNEL && v != 1 && v != 2)
        || (inPropertyID == PROP_FREQUENCY && (v < 1000 || v > 192000)))
        return EDS_ERR_INVALID_PARAMETER;
    *value = v;
    return EDS_ERR_OK;
}

/* One sample of the source as a value from -32768 to 32767. */
static int32_t sample(const uint8_t *data, const wave *w, uint32_t frame, uint32_t channel)
{
    uint32_t c = channel < w->channels ? channel : w->channels - 1;
    const uint8_t *p = data + ((size_t)frame * w->channels + c) * (w->bits / 8);
    return w->bits == 8 ? ((int32_t)p[0] - 128) << 8 : (int16_t)(p[0] | p[1] << 8);
}

EdsError EdsAfcConvert(void *inRef, const uint16_t *inSaveFileName)
{
    wave *w = of(inRef);
    if (w == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (inSaveFileName == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    uint8_t *data = malloc(w->data_size + 1);
    FILE *in = fopen(w->path, "rb");
    size_t got = 0;
    if (in != NULL && data != NULL && fseek(in, w->data_at, SEEK_SET) == 0)
        got = fread(data, 1, w->data_size, in);
    if (in != NULL)
        fclose(in);
    if (data == NULL)
        return EDS_ERR_MEM_ALLOC_FAILED;
    if (in == NULL) {
        free(data);
        return EDS_ERR_FILE_NOT_FOUND;
    }
    uint32_t frames = (uint32_t)(got / (w->channels * (w->bits / 8)));
    uint32_t rate = w->out[0], bits = w->out[1], channels = w->out[2];
    uint32_t out_frames = (uint32_t)((uint64_t)frames * rate / w->rate);
    uint32_t size = out_frames * channels * (bits / 8);
    char *name = utf8(inSaveFileName);
    FILE *out = name == NULL ? NULL : fopen(name, "wb");
    free(name);
    if (out == NULL) {
        free(data);
        return EDS_ERR_FILE_OPEN_ERROR;
    }
    uint8_t head[44];
    memcpy(head, "RIFF", 4);
    put(head + 4, 36 + size, 4);
    memcpy(head + 8, "WAVEfmt ", 8);
    put(head + 16, 16, 4);
    put(head + 20, 1, 2);                               /* PCM */
    put(head + 22, channels, 2);
    put(head + 24, rate, 4);
    put(head + 28, rate * channels * bits / 8, 4);
    put(head + 32, channels * bits / 8, 2);
    put(head + 34, bits, 2);
    memcpy(head + 36, "data", 4);
    put(head + 40, size, 4);
    int ok = fwrite(head, 1, 44, out) == 44;
    for (uint32_t i = 0; ok && i < out_frames; i++) {
        /* The source position of this frame, between two source frames. */
        uint64_t at = (uint64_t)i * w->rate * 256 / rate;
        uint32_t f0 = (uint32_t)(at >> 8), f1 = f0 + 1 < frames ? f0 + 1 : f0, t = (uint32_t)(at & 255);
        for (uint32_t c = 0; ok && c < channels; c++) {
            int32_t v;
            if (channels == 1 && w->channels == 2) {
                int32_t a = (sample(data, w, f0, 0) + sample(data, w, f0, 1)) / 2;
                int32_t b = (sample(data, w, f1, 0) + sample(data, w, f1, 1)) / 2;
                v = a + (b - a) * (int32_t)t / 256;
            } else {
                int32_t a = sample(data, w, f0, c), b = sample(data, w, f1, c);
                v = a + (b - a) * (int32_t)t / 256;
            }
            uint8_t s[2] = { (uint8_t)v, (uint8_t)(v >> 8) };
            if (bits == 8)
                s[0] = (uint8_t)((v >> 8) + 128);
            ok = fwrite(s, 1, bits / 8, out) == bits / 8;
        }
    }
    if (fclose(out) != 0)
        ok = 0;
    free(data);
    return ok ? EDS_ERR_OK : EDS_ERR_FILE_IO;
}
