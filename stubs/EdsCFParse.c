/* Stand-in for the custom file parser (EdsCFParse.dll): reads and writes the data blocks the
 * camera keeps for its strobe setting (.STB, also saved to and loaded from files), its user
 * picture styles (.PF2) and its lens aberration list (.LDT, with a small master list of lenses
 * of its own). Values are those of 002_EOSUtility/src/EDSDKLib/EdsCFParse.cs. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint32_t EdsError;

#define EDS_ERR_OK                      0x00000000
#define EDS_ERR_MEM_ALLOC_FAILED        0x00000003
#define EDS_ERR_NOT_SUPPORTED           0x00000007
#define EDS_ERR_FILE_IO                 0x00000020
#define EDS_ERR_FILE_NOT_FOUND          0x00000022
#define EDS_ERR_FILE_FORMAT_UNRECOGNIZED 0x00000031
#define EDS_ERR_PROPERTIES_UNAVAILABLE  0x00000050
#define EDS_ERR_INVALID_PARAMETER       0x00000060
#define EDS_ERR_INVALID_HANDLE          0x00000061

#define TYPE(a, b, c) ((uint32_t)'.' << 24 | (uint32_t)(a) << 16 | (uint32_t)(b) << 8 | (uint32_t)(c))
#define TYPE_STB TYPE('S', 'T', 'B')
#define TYPE_PF2 TYPE('P', 'F', '2')
#define TYPE_LDT TYPE('L', 'D', 'T')

enum { kEdsDataType_String = 2, kEdsDataType_UInt8 = 6, kEdsDataType_UInt32 = 9,
       kEdsDataType_ByteBlock = 14, kEdsDataType_PictureStyleDesc = 102 };
enum { kEdsFileCreateDisposition_CreateAlways = 1, kEdsFileCreateDisposition_OpenExisting = 2 };

/* Strobe: one block of STB_SIZE bytes; byte (id - 0x2000) holds item id 0x2001..0x203F, the
 * title follows. Item 0x2001 is the status the camera answers with. */
#define STB_BLOCK 0x01000115u
#define STB_BLOCK_V2 0x01000515u /* the block of the models of the second strobe controller */
#define STB_WIRELESS_BLOCK 0x01000116u
#define STB_STATUS 0x2001u
#define STB_TITLE 0x201Fu
#define STB_TITLE_AT 64
#define STB_SIZE 96

/* Picture style: the user set data (valid, size, caption, then the style's description). */
#define PF2_USERSET 0x01000103u
#define PF2_CAPTION 0x200u
#define PF2_DESC 0x115u
#define PF2_DESC_SIZE 24

/* Lens list: the camera's block is [model][count][count names of 64 bytes]. */
#define LDT_BLOCK 0x0100021Du
#define LDT_MODEL 0x01000001u
#define LDT_COUNT 0x1002u
#define LDT_INFO 0x1003u
#define LDT_MAX 0x1004u
#define LDT_NAME 0x40Du
#define FROM_MASTER 0x40000000u
#define LENS_NAME 64
#define LENS_MAX 20

typedef struct { uint32_t category, consumption; char name[LENS_NAME]; uint32_t extender; } lens_info;

/* The master list: the lenses the parser knows, each with the size of its data in the camera
 * (it has room for LENS_MAX). */
static const lens_info lenses[] = {
    { 0x02 | 0x10, 4, "Zoom 24-70mm f/2.8", 0 },
    { 0x01 | 0x10, 4, "Zoom 16-35mm f/4", 0 },
    { 0x04 | 0x10, 6, "Zoom 70-200mm f/4", 0 },
    { 0x02, 3, "50mm f/1.8", 0 },
    { 0x08, 5, "Macro 100mm f/2.8", 0 },
    { 0x01 | 0x10 | 0x40, 4, "Zoom 10-18mm f/4.5-5.6 (small sensor)", 0 },
};

typedef struct {
    uint32_t type;
    char *file;           /* where ReflectProperty writes, or NULL */
    uint32_t refs;
    uint8_t stb[STB_SIZE];
    uint8_t userset[8 + 32 + PF2_DESC_SIZE];
    uint32_t model, count;
    char names[LENS_MAX][LENS_NAME];
} parser;

#define MAX_REFS 1024
static parser *refs[MAX_REFS];

static parser *of(void *ref)
{
    uintptr_t i = (uintptr_t)ref;
    return i == 0 || i > MAX_REFS ? NULL : refs[i - 1];
}

static void *new_ref(parser *p)
{
    for (int i = 0; i < MAX_REFS; i++)
        if (refs[i] == NULL) {
            refs[i] = p;
            p->refs = 1;
            return (void *)(uintptr_t)(i + 1);
        }
    return NULL;
}

EdsError EdsCfpInitialize(void) { return EDS_ERR_OK; }
EdsError EdsCfpTerminate(void) { return EDS_ERR_OK; }

uint32_t EdsCfpRetain(void *inRef)
{
    parser *p = of(inRef);
    return p == NULL ? 0 : ++p->refs;
}

uint32_t EdsCfpRelease(void *inRef)
{
    parser *p = of(inRef);
    if (p == NULL)
        return 0;
    if (--p->refs > 0)
        return p->refs;
    refs[(uintptr_t)inRef - 1] = NULL;
    free(p->file);
    free(p);
    return 0;
}

static parser *new_parser(uint32_t type, int32_t param)
{
    if (type != TYPE_STB && type != TYPE_PF2 && type != TYPE_LDT)
        return NULL;
    parser *p = calloc(1, sizeof *p);
    if (p == NULL)
        return NULL;
    p->type = type;
    p->model = (uint32_t)param;
    return p;
}

EdsError EdsCfpCreateEmptyRef(uint32_t type, int32_t param, void **outRef)
{
    if (outRef == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    parser *p = new_parser(type, param);
    if (p == NULL)
        return EDS_ERR_NOT_SUPPORTED;
    *outRef = new_ref(p);
    if (*outRef == NULL)
        free(p);
    return *outRef == NULL ? EDS_ERR_MEM_ALLOC_FAILED : EDS_ERR_OK;
}

/* A strobe setting file: the type code, the camera model, the block. */
EdsError EdsCfpCreateRef(const char *inFileName, uint32_t inCreateDisposition, uint32_t inDesiredAccess,
                         void **outRef)
{
    (void)inDesiredAccess;
    if (outRef == NULL || inFileName == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outRef = NULL;
    parser *p = new_parser(TYPE_STB, 0);
    if (p == NULL)
        return EDS_ERR_MEM_ALLOC_FAILED;
    if (inCreateDisposition == kEdsFileCreateDisposition_OpenExisting) {
        FILE *f = fopen(inFileName, "rb");
        uint8_t head[8];
        if (f == NULL) {
            free(p);
            return EDS_ERR_FILE_NOT_FOUND;
        }
        int ok = fread(head, 1, 8, f) == 8 && fread(p->stb, 1, STB_SIZE, f) == STB_SIZE
                 && (uint32_t)(head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3]) == TYPE_STB;
        fclose(f);
        if (!ok) {
            free(p);
            return EDS_ERR_FILE_FORMAT_UNRECOGNIZED;
        }
        memcpy(&p->model, head + 4, 4);
    } else if ((p->file = strdup(inFileName)) == NULL) {
        free(p);
        return EDS_ERR_MEM_ALLOC_FAILED;
    }
    *outRef = new_ref(p);
    if (*outRef == NULL) {
        free(p->file);
        free(p);
    }
    return *outRef == NULL ? EDS_ERR_MEM_ALLOC_FAILED : EDS_ERR_OK;
}

EdsError EdsCfpReflectProperty(void *inRef)
{
    parser *p = of(inRef);
    if (p == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (p->file == NULL)
        return EDS_ERR_NOT_SUPPORTED;
    FILE *f = fopen(p->file, "wb");
    uint8_t head[8] = { TYPE_STB >> 24, (TYPE_STB >> 16) & 0xFF, (TYPE_STB >> 8) & 0xFF, TYPE_STB & 0xFF };
    memcpy(head + 4, &p->model, 4);
    int ok = f != NULL && fwrite(head, 1, 8, f) == 8 && fwrite(p->stb, 1, STB_SIZE, f) == STB_SIZE;
    if (f != NULL && fclose(f) != 0)
        ok = 0;
    return ok ? EDS_ERR_OK : EDS_ERR_FILE_IO;
}

/* ---- strobe items and the values each may take ---- */

/* The block's property for the parser's camera model, as that model's strobe controller reads it. */
static uint32_t stb_block(const parser *p)
{
    return p->model == 0x80000250u || p->model == 0x80000270u || p->model == 0x80000287u
         ? STB_BLOCK_V2 : STB_BLOCK;
}

static int stb_item(uint32_t id)
{
    return id > STB_STATUS - 1 && id < 0x2000 + STB_TITLE_AT && id != STB_TITLE;
}

/* Flash compensation steps, in eighths of a stop, a negative one as 256 less its size. */
static int steps(int stops, int32_t *out)
{
    int n = 0;
    for (int s = stops * 8; s > 0; s -= 8) {
        static const int frac[] = { 0, -3, -4, -5 };
        for (int f = 0; f < 4; f++)
            out[n++] = s + frac[f];
    }
    out[n++] = 0;
    for (int i = n - 2; i >= 0; i--)
        out[n++] = 256 - out[i];
    return n;
}

static int desc_of(uint32_t id, int32_t *out)
{
    static const int32_t outputs[] = { 0, 2, 5, 8, 10, 13, 16, 18, 21, 24, 26, 29, 32, 34, 37, 40, 42, 45,
                                       48, 50, 53, 56 };
    int from = 0, to = -1;
    switch (id) {
    case 0x2003: to = 5; break;                                   /* flash mode */
    case 0x2005: to = 8; break;                                   /* zoom */
    case 0x2006: case 0x2015: case 0x2019: case 0x201A: case 0x201B:
        return steps(3, out);
    case 0x2007: return steps(6, out);
    case 0x2008: to = 2; break;                                   /* synchro timing */
    case 0x2009: case 0x200D: case 0x2011: case 0x201E: to = 1; break;
    case 0x200A: case 0x2016: case 0x2017: case 0x2018: case 0x201D:
        memcpy(out, outputs, sizeof outputs);
        return sizeof outputs / sizeof outputs[0];
    case 0x200B: case 0x200C: from = 1; to = 100; break;          /* flash count, frequency */
    case 0x2010: to = 6; break;                                   /* wireless function */
    case 0x2012: to = 5; break;                                   /* group setting */
    case 0x2013: from = 1; to = 4; break;                         /* channel */
    case 0x2014: case 0x201C: to = 12; break;                     /* ratios */
    }
    for (int v = from; v <= to; v++)
        out[v - from] = v;
    return to < from ? 0 : to - from + 1;
}

typedef struct { int32_t form, access, numElements; int32_t propDesc[128]; } EdsPropertyDesc;

EdsError EdsCfpGetPropertyDesc(void *inRef, uint32_t inPropertyID, EdsPropertyDesc *outDesc)
{
    parser *p = of(inRef);
    if (p == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (outDesc == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    if (p->type != TYPE_STB || !stb_item(inPropertyID))
        return EDS_ERR_PROPERTIES_UNAVAILABLE;
    memset(outDesc, 0, sizeof *outDesc);
    outDesc->numElements = desc_of(inPropertyID, outDesc->propDesc);
    outDesc->access = outDesc->numElements > 0;
    return EDS_ERR_OK;
}

/* ---- properties ---- */

/* Where a property's value lives in the parser, its size and type; NULL when there is none. */
static uint8_t *locate(parser *p, uint32_t id, int32_t param, uint32_t *size, uint32_t *type, uint8_t *scratch)
{
    *type = kEdsDataType_ByteBlock;
    if (p->type == TYPE_STB) {
        if (id == stb_block(p) || id == STB_WIRELESS_BLOCK) {
            *size = STB_SIZE;
            return p->stb;
        }
        if (id == STB_TITLE) {
            *size = STB_SIZE - STB_TITLE_AT;
            *type = kEdsDataType_String;
            return p->stb + STB_TITLE_AT;
        }
        if (stb_item(id)) {
            *size = 1;
            *type = kEdsDataType_UInt8;
            return p->stb + (id - 0x2000);
        }
    } else if (p->type == TYPE_PF2) {
        uint32_t valid;
        memcpy(&valid, p->userset, 4);
        if (id == PF2_USERSET) {
            *size = sizeof p->userset;
            return p->userset;
        }
        if (valid && id == PF2_CAPTION) {
            *size = 32;
            *type = kEdsDataType_String;
            return p->userset + 8;
        }
        if (valid && id == PF2_DESC) {
            *size = PF2_DESC_SIZE;
            *type = kEdsDataType_PictureStyleDesc;
            return p->userset + 40;
        }
    } else {
        uint32_t n = sizeof lenses / sizeof lenses[0], value;
        *type = kEdsDataType_UInt32;
        *size = 4;
        switch (id) {
        case LDT_COUNT | FROM_MASTER: value = n; break;
        case LDT_COUNT: value = p->count; break;
        case LDT_MAX: value = LENS_MAX; break;
        case LDT_MODEL: value = p->model; break;
        case LDT_INFO | FROM_MASTER:
            if (param < 0 || (uint32_t)param >= n)
                return NULL;
            *size = sizeof(lens_info);
            *type = kEdsDataType_ByteBlock;
            return (uint8_t *)&lenses[param];
        case LDT_NAME:
            if (param < 0 || param >= LENS_MAX)
                return NULL;
            *size = LENS_NAME;
            *type = kEdsDataType_String;
            return (uint8_t *)p->names[param];
        case LDT_BLOCK:
            *size = 8 + p->count * LENS_NAME;
            return (uint8_t *)&p->model;
        default:
            return NULL;
        }
        memcpy(scratch, &value, 4);
        return scratch;
    }
    return NULL;
}

EdsError EdsCfpGetPropertySize(void *inRef, uint32_t inPropertyID, int32_t inParam, uint32_t *outDataType,
                               int32_t *outSize)
{
    parser *p = of(inRef);
    uint32_t size, type;
    uint8_t scratch[4];
    if (p == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (locate(p, inPropertyID, inParam, &size, &type, scratch) == NULL)
        return EDS_ERR_PROPERTIES_UNAVAILABLE;
    if (outDataType != NULL)
        *outDataType = type;
    if (outSize != NULL)
        *outSize = (int32_t)size;
    return EDS_ERR_OK;
}

/* A strobe block is read with the status given as the parameter. */
EdsError EdsCfpGetPropertyData(void *inRef, uint32_t inPropertyID, int32_t inParam, int32_t inPropertySize,
                               void *outPropertyData)
{
    parser *p = of(inRef);
    uint32_t size, type;
    uint8_t scratch[4];
    if (p == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (outPropertyData == NULL || inPropertySize < 0)
        return EDS_ERR_INVALID_PARAMETER;
    const uint8_t *data = locate(p, inPropertyID, inParam, &size, &type, scratch);
    if (data == NULL)
        return EDS_ERR_PROPERTIES_UNAVAILABLE;
    uint32_t n = (uint32_t)inPropertySize < size ? (uint32_t)inPropertySize : size;
    if (p->type == TYPE_LDT && inPropertyID == LDT_BLOCK) {
        uint8_t *out = outPropertyData;
        memcpy(out, &p->model, n < 4 ? n : 4);
        if (n >= 8)
            memcpy(out + 4, &p->count, 4);
        for (uint32_t i = 0; i < p->count && 8 + (i + 1) * LENS_NAME <= n; i++)
            memcpy(out + 8 + i * LENS_NAME, p->names[i], LENS_NAME);
    } else {
        memcpy(outPropertyData, data, n);
    }
    if (p->type == TYPE_STB && (inPropertyID == stb_block(p) || inPropertyID == STB_WIRELESS_BLOCK) && n > 1)
        ((uint8_t *)outPropertyData)[STB_STATUS - 0x2000] = (uint8_t)inParam;
    return EDS_ERR_OK;
}

static int allowed(uint32_t id, uint8_t value)
{
    int32_t values[128];
    int n = desc_of(id, values);
    for (int i = 0; i < n; i++)
        if (values[i] == value)
            return 1;
    return n == 0;
}

EdsError EdsCfpSetPropertyData(void *inRef, uint32_t inPropertyID, int32_t inParam, int32_t inPropertySize,
                               const void *inPropertyData)
{
    parser *p = of(inRef);
    uint32_t size, type;
    uint8_t scratch[4];
    const uint8_t *in = inPropertyData;
    if (p == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (in == NULL || inPropertySize <= 0)
        return EDS_ERR_INVALID_PARAMETER;
    if (p->type == TYPE_LDT && inPropertyID == LDT_BLOCK) {
        uint32_t count;
        if (inPropertySize < 8)
            return EDS_ERR_INVALID_PARAMETER;
        memcpy(&count, in + 4, 4);
        if (count > LENS_MAX || 8 + count * LENS_NAME > (uint32_t)inPropertySize)
            return EDS_ERR_FILE_FORMAT_UNRECOGNIZED;
        memcpy(&p->model, in, 4);
        p->count = count;
        memset(p->names, 0, sizeof p->names);
        for (uint32_t i = 0; i < count; i++)
            memcpy(p->names[i], in + 8 + i * LENS_NAME, LENS_NAME - 1);
        return EDS_ERR_OK;
    }
    if (p->type == TYPE_LDT && inPropertyID == LDT_MODEL) {
        /* A new list for that camera begins. */
        memcpy(&p->model, in, inPropertySize < 4 ? (size_t)inPropertySize : 4);
        p->count = 0;
        memset(p->names, 0, sizeof p->names);
        return EDS_ERR_OK;
    }
    uint8_t *data = locate(p, inPropertyID, inParam, &size, &type, scratch);
    if (data == NULL || data == scratch || (p->type == TYPE_LDT && inPropertyID == LDT_INFO))
        return EDS_ERR_PROPERTIES_UNAVAILABLE;
    if (type == kEdsDataType_UInt8 && !allowed(inPropertyID, in[0]))
        return EDS_ERR_INVALID_PARAMETER;
    uint32_t n = (uint32_t)inPropertySize < size ? (uint32_t)inPropertySize : size;
    memset(data, 0, size);
    memcpy(data, in, n);
    if (type == kEdsDataType_String)
        data[size - 1] = 0;
    if (p->type == TYPE_LDT && inPropertyID == LDT_NAME && (uint32_t)inParam >= p->count)
        p->count = (uint32_t)inParam + 1;
    return EDS_ERR_OK;
}
