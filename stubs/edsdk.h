/* Stand-in for the camera SDK (EDSDK.dll, built as libEDSDK.so from every edsdk_*.c file):
 * the header its parts and the EdsSecurity stand-in share. Every SDK object (stream, device,
 * camera, ...) sits in one table with a kind, a reference count and a destroy callback. Its
 * reference is the table slot as a small number (1, 2, ...) cast to a pointer: callers on Mono
 * may cast a reference to int, which would cut off a real address. */
#ifndef EDSDK_H
#define EDSDK_H

#include <stdint.h>
#include <stdio.h>

typedef uint32_t EdsError;
typedef void *EdsBaseRef;
typedef EdsBaseRef EdsStreamRef;

#define EDS_ERR_OK                  0x00000000
#define EDS_ERR_FILE_IO             0x00000020
#define EDS_ERR_INVALID_PARAMETER   0x00000060
#define EDS_ERR_INVALID_HANDLE      0x00000061

/* Values of the SDK's enumerations, as the C# bindings declare them. */
enum { kEdsFileCreateDisposition_CreateNew, kEdsFileCreateDisposition_CreateAlways,
       kEdsFileCreateDisposition_OpenExisting, kEdsFileCreateDisposition_OpenAlways,
       kEdsFileCreateDisposition_TruncateExisting };
enum { kEdsAccess_Read, kEdsAccess_Write, kEdsAccess_ReadWrite };
enum { kEdsProgressOption_NoReport, kEdsProgressOption_Done, kEdsProgressOption_Periodically };

/* ref bool arrives from Mono as an int pointer. */
typedef uint32_t (*EdsProgressCallback)(uint32_t percent, void *context, int *cancel);

/* Object kinds; other parts add theirs here. */
enum { EDS_KIND_ANY, EDS_KIND_STREAM, EDS_KIND_SECURITY_DEVICE };

typedef void (*eds_destroy_fn)(void *data);

/* Puts data in the table with one reference; NULL when the table is full. */
EdsBaseRef eds_object_new(int kind, void *data, eds_destroy_fn destroy);
/* The data of a live object of that kind (EDS_KIND_ANY: any kind), else NULL. */
void *eds_object_data(EdsBaseRef ref, int kind);

/* A stream reads and writes through a stdio file. */
typedef struct { FILE *file; } eds_stream;

uint32_t EdsRetain(EdsBaseRef inRef);
uint32_t EdsRelease(EdsBaseRef inRef);
EdsError EdsCreateFileStream(const char *inFileName, uint32_t inCreateDisposition,
                             uint32_t inDesiredAccess, EdsStreamRef *outStream);
EdsError EdsRead(EdsStreamRef inStreamRef, uint64_t inReadSize, void *outBuffer,
                 uint64_t *outReadSize);
EdsError EdsWrite(EdsStreamRef inStreamRef, uint64_t inWriteSize, const void *inBuffer,
                  uint64_t *outWrittenSize);

#endif
