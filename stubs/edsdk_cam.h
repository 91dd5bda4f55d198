/* Stand-in for the camera SDK (EDSDK.dll): what the simulated camera's parts share (camera,
 * card, images, live view, memory streams). Values are those of the C# binding
 * (002_EOSUtility/src/EDSDKLib/EDSDKApi.cs). */
#ifndef EDSDK_CAM_H
#define EDSDK_CAM_H

#include "edsdk.h"
#include <stddef.h>

#define EDS_ERR_UNIMPLEMENTED           0x00000001
#define EDS_ERR_INTERNAL_ERROR          0x00000002
#define EDS_ERR_MEM_ALLOC_FAILED        0x00000003
#define EDS_ERR_OPERATION_CANCELLED     0x00000005
#define EDS_ERR_NOT_SUPPORTED           0x00000007
#define EDS_ERR_FILE_NOT_FOUND          0x00000022
#define EDS_ERR_FILE_OPEN_ERROR         0x00000023
#define EDS_ERR_FILE_FORMAT_UNRECOGNIZED 0x00000031
#define EDS_ERR_PROPERTIES_UNAVAILABLE  0x00000050
#define EDS_ERR_PROPERTIES_MISMATCH     0x00000051
#define EDS_ERR_DEVICE_BUSY             0x00000081
#define EDS_ERR_SESSION_NOT_OPEN        0x00002003
#define EDS_ERR_OBJECT_NOTREADY         0x0000A102
#define EDS_ERR_TAKE_PICTURE_NO_CARD_NG 0x00008D06

/* Object kinds of this part (the shared header's own kinds are small numbers). */
enum { EDS_KIND_CAMERA_LIST = 100, EDS_KIND_CAMERA, EDS_KIND_VOLUME, EDS_KIND_ITEM,
       EDS_KIND_IMAGE, EDS_KIND_EVF_IMAGE, EDS_KIND_CTG_INFO };

/* Data types of properties. */
enum { kEdsDataType_String = 2, kEdsDataType_UInt32 = 9, kEdsDataType_ByteBlock = 14,
       kEdsDataType_Point = 21, kEdsDataType_Rect = 22, kEdsDataType_Time = 23,
       kEdsDataType_Int32_Array = 44, kEdsDataType_UInt32_Array = 45,
       kEdsDataType_FocusInfo = 101, kEdsDataType_PictureStyleDesc = 102 };

/* Property IDs. */
enum {
    kEdsPropID_ProductName = 0x002, kEdsPropID_OwnerName = 0x004, kEdsPropID_MakerName = 0x005,
    kEdsPropID_DateTime = 0x006, kEdsPropID_FirmwareVersion = 0x007, kEdsPropID_CFn = 0x009,
    kEdsPropID_BatteryLevel = 0x00A, kEdsPropID_SaveTo = 0x00B, kEdsPropID_MyMenu = 0x00E,
    kEdsPropID_ImageQuality = 0x100, kEdsPropID_JpegQuality = 0x101, kEdsPropID_Orientation = 0x102,
    kEdsPropID_WhiteBalance = 0x106, kEdsPropID_ColorTemperature = 0x107,
    kEdsPropID_WhiteBalanceShift = 0x108, kEdsPropID_ColorSpace = 0x10D,
    kEdsPropID_PictureStyle = 0x114, kEdsPropID_PictureStyleDesc = 0x115,
    kEdsPropID_AEMode = 0x400, kEdsPropID_DriveMode = 0x401, kEdsPropID_ISOSpeed = 0x402,
    kEdsPropID_MeteringMode = 0x403, kEdsPropID_AFMode = 0x404, kEdsPropID_Av = 0x405,
    kEdsPropID_Tv = 0x406, kEdsPropID_ExposureCompensation = 0x407,
    kEdsPropID_AvailableShots = 0x40A, kEdsPropID_LensName = 0x40D, kEdsPropID_LensStatus = 0x416,
    kEdsPropID_Artist = 0x418, kEdsPropID_Copyright = 0x419,
    kEdsPropID_WFTStatus = 0x01000021, kEdsPropID_TransferCaption = 0x01000022,
    kEdsPropID_Evf_OutputDevice = 0x500, kEdsPropID_Evf_Mode = 0x501,
    kEdsPropID_Evf_WhiteBalance = 0x502, kEdsPropID_Evf_ColorTemperature = 0x503,
    kEdsPropID_Evf_DepthOfFieldPreview = 0x504, kEdsPropID_Evf_Zoom = 0x507,
    kEdsPropID_Evf_ZoomPosition = 0x508, kEdsPropID_Evf_Histogram = 0x50A,
    kEdsPropID_Evf_ImagePosition = 0x50B, kEdsPropID_Evf_HistogramStatus = 0x50C,
    kEdsPropID_Evf_AFMode = 0x50E, kEdsPropID_Evf_CoordinateSystem = 0x540,
    kEdsPropID_Evf_ZoomRect = 0x541, kEdsPropID_FocusInfo = 0x01000111,
    kEdsPropID_Evf_MovieMode = 0x01000142, kEdsPropID_Record = 0x01000510, kEdsPropID_MovieSw = 0x01000422,
    kEdsPropID_StroboSetting = 0x01000115, kEdsPropID_StroboSettingV2 = 0x01000515, kEdsPropID_StroboWirelessSetting = 0x01000116,
    kEdsPropID_LensList = 0x0100021D, kEdsPropID_Rating = 0x01000212, kEdsPropID_MusicID = 0x01000222, kEdsPropID_MusicTitle = 0x01000221,
};

/* Events. */
enum {
    kEdsPropertyEvent_All = 0x100, kEdsPropertyEvent_PropertyChanged = 0x101,
    kEdsPropertyEvent_PropertyDescChanged = 0x102,
    kEdsObjectEvent_All = 0x200, kEdsObjectEvent_VolumeInfoChanged = 0x201,
    kEdsObjectEvent_VolumeUpdateItems = 0x202, kEdsObjectEvent_DirItemCreated = 0x204,
    kEdsObjectEvent_DirItemRemoved = 0x205, kEdsObjectEvent_DirItemInfoChanged = 0x206,
    kEdsObjectEvent_DirItemRequestTransfer = 0x208,
    kEdsObjectEvent_DirItemRequestTransferDT = 0x209,
    kEdsStateEvent_All = 0x300, kEdsStateEvent_Shutdown = 0x301,
    kEdsStateEvent_JobStatusChanged = 0x302, kEdsStateEvent_CaptureError = 0x305,
    kEdsStateEvent_BulbExposureTime = 0x310,
};

/* Commands and camera states. */
enum { kEdsCameraCommand_TakePicture = 0, kEdsCameraCommand_ExtendShutDownTimer = 1,
       kEdsCameraCommand_BulbStart = 2, kEdsCameraCommand_BulbEnd = 3,
       kEdsCameraCommand_PressShutterButton = 4, kEdsCameraCommand_DoEvfAf = 0x102,
       kEdsCameraCommand_DriveLensEvf = 0x103, kEdsCameraCommand_DoClickWBEvf = 0x104,
       kEdsCameraCommand_MovieSelectSwON = 0x107, kEdsCameraCommand_MovieSelectSwOFF = 0x108,
       kEdsCameraCommand_PassThrough = 0x1000, /* a PTP operation; the parameter points to it */
       kEdsCameraCommand_StoreCatalog = 0x1008 /* the catalog info whose reference is the parameter */ };
enum { kEdsCameraState_UILock, kEdsCameraState_UIUnLock, kEdsCameraState_EnterDirectTransfer,
       kEdsCameraState_ExitDirectTransfer };
enum { kEdsSaveTo_Camera = 1, kEdsSaveTo_Host = 2 };
enum { kEdsEvfOutputDevice_TFT = 1, kEdsEvfOutputDevice_PC = 2 };

typedef struct { int32_t x, y; } EdsPoint;
typedef struct { int32_t width, height; } EdsSize;
typedef struct { int32_t x, y, width, height; } EdsRect;
typedef struct { int32_t year, month, day, hour, minute, second, milliseconds; } EdsTime;
typedef struct {
    EdsRect imageRect;
    uint32_t pointNumber;
    struct { uint32_t valid, selected, justFocus; EdsRect rect; uint32_t reserved; } point[128];
    uint32_t executeMode;
} EdsFocusInfo;

/* A property: its value and, when it can be set, the values it may take. */
typedef struct eds_prop {
    uint32_t id;
    int32_t param;
    uint32_t type;
    uint32_t size;
    uint8_t *data;
    int32_t ndesc;        /* -1: not settable (read only) */
    int32_t desc[128];
    struct eds_prop *next;
} eds_prop;

/* Every object that has properties starts with this. */
typedef struct {
    eds_prop *props;
} eds_propset;

eds_prop *eds_prop_find(eds_propset *set, uint32_t id, int32_t param);
eds_prop *eds_prop_put(eds_propset *set, uint32_t id, int32_t param, uint32_t type,
                       const void *data, uint32_t size);
void eds_prop_put_u32(eds_propset *set, uint32_t id, int32_t param, uint32_t value);
void eds_prop_put_str(eds_propset *set, uint32_t id, int32_t param, const char *value);
uint32_t eds_prop_u32(eds_propset *set, uint32_t id, int32_t param, uint32_t fallback);
void eds_props_free(eds_propset *set);
/* The property set of an object, or NULL when its kind has none. */
eds_propset *eds_object_props(EdsBaseRef ref);

/* Memory streams (edsdk_memstream.c). */
EdsStreamRef eds_memstream_new(void *buffer, size_t size, int growable);
/* The bytes of a memory stream and its length; NULL for other streams. */
uint8_t *eds_memstream_bytes(EdsStreamRef ref, size_t *length);
/* Empties a stream: a memory stream's length, a file stream's file. */
void eds_stream_truncate(EdsStreamRef ref);
EdsError eds_stream_write(EdsStreamRef ref, const void *data, size_t size);
/* Reads a stream whole from its start; the caller frees the bytes. */
uint8_t *eds_stream_read_all(EdsStreamRef ref, size_t *length);
/* Reports progress to the stream's callback; returns nonzero when the user cancelled. */
int eds_stream_progress(EdsStreamRef ref, uint32_t percent);

/* JPEG work (edsdk_image.c). */
typedef struct { int width, height; uint8_t *rgb; } eds_bitmap;
/* Decodes a JPEG, scaled down by 1, 2, 4 or 8. */
int eds_jpeg_decode(const uint8_t *jpeg, size_t length, int scale, eds_bitmap *out);
/* Encodes RGB pixels as a JPEG with an Exif block (orientation 1, date, model, owner). */
uint8_t *eds_jpeg_encode(const eds_bitmap *bitmap, const char *model, const char *owner,
                         size_t *length);
int eds_jpeg_size(const uint8_t *jpeg, size_t length, int *width, int *height);

/* The camera (edsdk_camera.c). */
typedef struct eds_camera eds_camera;
eds_camera *eds_the_camera(void);
EdsBaseRef eds_camera_ref(void);
/* The model ID of the model the camera presents. */
uint32_t eds_camera_model_id(void);
void eds_queue_object_event(uint32_t event, EdsBaseRef ref);
void eds_queue_state_event(uint32_t event, uint32_t param);
void eds_queue_property_event(uint32_t event, uint32_t id, uint32_t param);
/* Tells the program that the shots left changed (after a shot, a format, a delete, an upload). */
void eds_shots_changed(void);
int eds_session_open(EdsBaseRef camera);

/* The card (edsdk_card.c). */
EdsError eds_card_children(EdsBaseRef ref, int *count);
EdsError eds_card_child(EdsBaseRef ref, int index, EdsBaseRef *out);
EdsBaseRef eds_card_volume(void);
uint64_t eds_card_free_bytes(void);
/* Stores a new picture in the card's image folder (or only in the camera's memory when not
 * saving to the card) under the extension given, numbered *number (the next number when 0,
 * which is then set); returns its item with one reference for the caller. */
EdsBaseRef eds_card_add_picture(const uint8_t *jpeg, size_t length, int on_card, const char *ext, int *number);
void eds_card_reset(void);
/* Writes a catalog's music order, titles and ratings back to the card's items. */
EdsError eds_card_store_ctg(EdsBaseRef ctgInfoRef);
/* Whether the person put the file of a button into the card's folder (taken away once seen). */
int eds_card_button_pressed(const char *name);
/* Queues an object event for each image of the card's image folder. */
void eds_card_queue_images(uint32_t ev);

#endif
