/* Stand-in for the camera SDK (EDSDK.dll): a simulated camera. One camera sits in the camera
 * list; it needs an open session; it keeps a table of properties (value and allowed values), and
 * setting one raises a property event; it takes pictures onto its card (edsdk_card.c) and sends
 * them to the host when saving there; it gives live view frames rendered from a test scene.
 * Events wait in a queue until the program calls EdsGetEvent, which calls its handlers. It
 * first looks for a person switching the camera off or pressing its direct-transfer button
 * (files in the card's folder, see SWITCH_OFF): off sends the shutdown state event, the button
 * asks the host to take each image of the card. */
#include "edsdk_cam.h"
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define PRODUCT_NAME "Simulated Camera"
#define SENSOR_W 1920
#define SENSOR_H 1280
#define EVF_W 640
#define EVF_H 427
#define TV_BULB 0x0C
#define AE_BULB 4
#define PICTURE_BYTES 200000 /* what a picture takes on the card, for the shots left */
#define SWITCH_OFF ".off"     /* files of the camera's switch and button in the card's folder */
#define DIRECT_TRANSFER_BUTTON ".direct-transfer"

/* The models the camera can present: EDSDK_MODEL names one by its model ID (0x80000NNN for
 * KNNN), read when the SDK is initialized; unset or not listed, it is the first. Each reports
 * its device sub type (2: the program leaves the firmware update out for it). */
typedef struct { uint32_t id, sub_type; } camera_model;
static const camera_model models[] = {
    { 0x80000250u, 2 },
    { 0x80000169u, 1 },   /* JPEG quality, firmware, direct transfer, live view */
    { 0x80000234u, 1 },   /* card format, firmware, direct transfer */
    { 0x80000252u, 1 },   /* direct transfer, refused at once while busy */
    { 0x80000261u, 1 },   /* firmware, direct transfer, live view; no aspect setting */
};

typedef uint32_t (*EdsPropertyEventHandler)(uint32_t event, uint32_t id, uint32_t param, void *context);
typedef uint32_t (*EdsObjectEventHandler)(uint32_t event, EdsBaseRef ref, void *context);
typedef uint32_t (*EdsStateEventHandler)(uint32_t event, uint32_t param, void *context);

typedef struct { uint32_t filter; void *handler; void *context; } handler_slot;

typedef struct event {
    int type;             /* 0 property, 1 object, 2 state */
    uint32_t event, a, b;
    EdsBaseRef ref;
    struct event *next;
} event;

struct eds_camera {
    eds_propset props;    /* first, as in every object with properties */
    EdsBaseRef ref;
    const camera_model *model;
    uint8_t *firmware;    /* a firmware file while it arrives */
    int session;
    int ui_locked, direct_transfer;
    handler_slot on_property, on_object, on_state;
    event *events, *last_event;
    time_t bulb_start, bulb_told;
    int bulb;
    time_t record_start;  /* while a movie is recorded */
    uint32_t before_movie[3]; /* AE mode, live view mode and output before the movie switch */
    uint32_t frame;
    int64_t host_free;    /* the host's free space (EdsSetCapacity), less the shots sent since */
};

typedef struct {
    eds_propset props;
    EdsStreamRef stream;
} evf_image;

static eds_camera *camera;
static void record(uint32_t value);
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* ---- properties ---- */

eds_prop *eds_prop_find(eds_propset *set, uint32_t id, int32_t param)
{
    for (eds_prop *p = set->props; p != NULL; p = p->next)
        if (p->id == id && p->param == param)
            return p;
    return NULL;
}

eds_prop *eds_prop_put(eds_propset *set, uint32_t id, int32_t param, uint32_t type,
                       const void *data, uint32_t size)
{
    eds_prop *p = eds_prop_find(set, id, param);
    if (p == NULL) {
        p = calloc(1, sizeof *p);
        if (p == NULL)
            return NULL;
        p->id = id;
        p->param = param;
        p->ndesc = -1;
        p->next = set->props;
        set->props = p;
    }
    uint8_t *copy = malloc(size ? size : 1);
    if (copy == NULL)
        return NULL;
    memcpy(copy, data, size);
    free(p->data);
    p->data = copy;
    p->size = size;
    p->type = type;
    return p;
}

void eds_prop_put_u32(eds_propset *set, uint32_t id, int32_t param, uint32_t value)
{
    eds_prop_put(set, id, param, kEdsDataType_UInt32, &value, sizeof value);
}

void eds_prop_put_str(eds_propset *set, uint32_t id, int32_t param, const char *value)
{
    eds_prop_put(set, id, param, kEdsDataType_String, value, (uint32_t)strlen(value) + 1);
}

uint32_t eds_prop_u32(eds_propset *set, uint32_t id, int32_t param, uint32_t fallback)
{
    eds_prop *p = eds_prop_find(set, id, param);
    uint32_t value = fallback;
    if (p != NULL && p->size >= sizeof value)
        memcpy(&value, p->data, sizeof value);
    return value;
}

void eds_props_free(eds_propset *set)
{
    while (set->props != NULL) {
        eds_prop *next = set->props->next;
        free(set->props->data);
        free(set->props);
        set->props = next;
    }
}

eds_propset *eds_object_props(EdsBaseRef ref)
{
    static const int kinds[] = { EDS_KIND_CAMERA, EDS_KIND_IMAGE, EDS_KIND_EVF_IMAGE, EDS_KIND_CTG_INFO };
    for (size_t i = 0; i < sizeof kinds / sizeof kinds[0]; i++) {
        void *data = eds_object_data(ref, kinds[i]);
        if (data != NULL)
            return data;
    }
    return NULL;
}

/* A settable 32-bit property with its allowed values. */
static void settable(uint32_t id, uint32_t value, const int32_t *values, int n)
{
    eds_prop_put_u32(&camera->props, id, 0, value);
    eds_prop *p = eds_prop_find(&camera->props, id, 0);
    p->ndesc = n;
    memcpy(p->desc, values, n * sizeof *values);
}

#define SETTABLE(id, value, ...) do { static const int32_t v[] = { __VA_ARGS__ }; \
    settable(id, value, v, sizeof v / sizeof v[0]); } while (0)

static void set_block(uint32_t id, int32_t param, uint32_t type, const void *data, uint32_t size)
{
    eds_prop_put(&camera->props, id, param, type, data, size)->ndesc = 0;
}

/* The property of the flash setting block: the one the strobe controller of the camera's model
 * reads (0x01000515 for the models of its second version, else 0x01000115). */
static uint32_t strobe_block(void)
{
    uint32_t model = camera->model->id;
    return model == 0x80000250u || model == 0x80000270u || model == 0x80000287u
         ? kEdsPropID_StroboSettingV2 : kEdsPropID_StroboSetting;
}

static void now(EdsTime *t)
{
    time_t s = time(NULL);
    struct tm tm;
    localtime_r(&s, &tm);
    *t = (EdsTime){ tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec, 0 };
}

static void camera_init(void)
{
    eds_propset *set = &camera->props;
    EdsTime t;
    now(&t);
    eds_prop_put_str(set, kEdsPropID_ProductName, 0, PRODUCT_NAME);
    eds_prop_put_str(set, kEdsPropID_MakerName, 0, "Simulated");
    eds_prop_put_str(set, kEdsPropID_FirmwareVersion, 0, "1.0.0");
    eds_prop_put_u32(set, kEdsPropID_BatteryLevel, 0, 100);
    eds_prop_put_u32(set, 0x01000001, 0, camera->model->id);
    eds_prop_put_u32(set, kEdsPropID_LensStatus, 0, 1);
    set_block(kEdsPropID_OwnerName, 0, kEdsDataType_String, "", 1);
    set_block(kEdsPropID_Artist, 0, kEdsDataType_String, "", 1);
    set_block(kEdsPropID_Copyright, 0, kEdsDataType_String, "", 1);
    set_block(kEdsPropID_TransferCaption, 0, kEdsDataType_String, "", 1);
    set_block(kEdsPropID_DateTime, 0, kEdsDataType_Time, &t, sizeof t);
    SETTABLE(kEdsPropID_SaveTo, kEdsSaveTo_Camera, 1, 2, 3);
    SETTABLE(kEdsPropID_ImageQuality, 0x00130f0f, 0x0064ff0f, 0x0164ff0f, 0x0264ff0f, 0x00130f0f, 0x00640013);
    for (int32_t size = 0; size <= 6; size++) {
        static const int32_t q[] = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        eds_prop_put_u32(set, kEdsPropID_JpegQuality, size, 8);
        eds_prop *p = eds_prop_find(set, kEdsPropID_JpegQuality, size);
        p->ndesc = 10;
        memcpy(p->desc, q, sizeof q);
    }
    SETTABLE(kEdsPropID_WhiteBalance, 0, 0, 1, 2, 3, 4, 5, 6, 8, 9, 10, 11, 12, 20, 21);
    SETTABLE(kEdsPropID_ColorTemperature, 5200, 2500, 3000, 3500, 4000, 4500, 5000, 5200, 5500,
             6000, 6500, 7000, 8000, 9000, 10000);
    int32_t shift[2] = { 0, 0 };
    set_block(kEdsPropID_WhiteBalanceShift, 0, kEdsDataType_Int32_Array, shift, sizeof shift);
    SETTABLE(kEdsPropID_ColorSpace, 1, 1, 2);
    SETTABLE(kEdsPropID_PictureStyle, 0x81, 0x81, 0x82, 0x83, 0x84, 0x85, 0x86, 0x87, 0x21, 0x22, 0x23);
    static const int32_t styles[] = { 0x81, 0x82, 0x83, 0x84, 0x85, 0x86, 0x87, 0x21, 0x22, 0x23 };
    for (size_t i = 0; i < sizeof styles / sizeof styles[0]; i++) {
        int32_t desc[6] = { 0, 3, 0, 0, 0, 0 };
        set_block(kEdsPropID_PictureStyleDesc, styles[i], kEdsDataType_PictureStyleDesc, desc, sizeof desc);
        if (styles[i] < 0x80)
            set_block(kEdsPropID_PictureStyle, styles[i], kEdsDataType_UInt32, &styles[0], 4);
    }
    SETTABLE(kEdsPropID_AEMode, 0, 0, 1, 2, 3, 4, 20);
    SETTABLE(kEdsPropID_DriveMode, 0, 0, 1, 4, 5, 0x13, 0x10, 0x11, 0x07);
    SETTABLE(kEdsPropID_ISOSpeed, 0x48, 0, 0x48, 0x50, 0x58, 0x60, 0x68, 0x70);
    SETTABLE(kEdsPropID_MeteringMode, 3, 1, 3, 4, 5);
    SETTABLE(kEdsPropID_AFMode, 0, 0, 1, 2, 3);
    SETTABLE(kEdsPropID_Av, 0x30, 0x20, 0x23, 0x25, 0x28, 0x2B, 0x2D, 0x30, 0x33, 0x35, 0x38);
    SETTABLE(kEdsPropID_Tv, 0x60, TV_BULB, 0x50, 0x58, 0x60, 0x68, 0x70, 0x78, 0x80);
    SETTABLE(kEdsPropID_ExposureCompensation, 0, 0x18, 0x15, 0x13, 0x10, 0x0D, 0x0B, 0x08, 0x05, 0x03,
             0x00, 0xFD, 0xFB, 0xF8, 0xF5, 0xF3, 0xF0, 0xED, 0xEB, 0xE8);
    SETTABLE(kEdsPropID_Evf_OutputDevice, 0, 0, 1, 2, 3);
    SETTABLE(kEdsPropID_Evf_Mode, 1, 0, 1, 2);
    SETTABLE(0x01000513, 0, 0, 1);   /* live view type: exposure simulation off, on */
    SETTABLE(kEdsPropID_Evf_WhiteBalance, 0, 0, 1, 2, 3, 4, 5, 6, 8, 9, 10, 11, 12, 20, 21);
    SETTABLE(kEdsPropID_Evf_ColorTemperature, 5200, 2500, 3000, 4000, 5000, 5200, 5500, 6500, 8000, 10000);
    SETTABLE(kEdsPropID_Evf_DepthOfFieldPreview, 0, 0, 1);
    SETTABLE(kEdsPropID_Evf_Zoom, 1, 1, 5, 10);
    SETTABLE(kEdsPropID_Evf_AFMode, 0, 0, 1, 2, 3);
    SETTABLE(kEdsPropID_Record, 0, 0, 4);
    eds_prop_put_u32(set, kEdsPropID_MovieSw, 0, 0);
    EdsPoint centre = { SENSOR_W / 2, SENSOR_H / 2 };
    set_block(kEdsPropID_Evf_ZoomPosition, 0, kEdsDataType_Point, &centre, sizeof centre);
    /* The strobe block of the custom file parser: item 0x20nn at byte nn (1: status). */
    uint8_t strobe[96] = { 0 };
    strobe[0x0B] = strobe[0x0C] = strobe[0x13] = 1;
    set_block(strobe_block(), 0, kEdsDataType_ByteBlock, strobe, sizeof strobe);
    set_block(kEdsPropID_StroboWirelessSetting, 0, kEdsDataType_ByteBlock, strobe, sizeof strobe);
    /* User sets (valid, size, caption, data): white balance 1-5, picture styles User1-3. */
    uint8_t userset[8 + 32 + 24] = { 0 };
    for (int32_t i = 1; i <= 5; i++)
        set_block(0x01000101, i, kEdsDataType_ByteBlock, userset, 8 + 32 + 12);
    set_block(0x01000104, 1, kEdsDataType_ByteBlock, userset, 8 + 32 + 12);
    set_block(0x01000506, 0, kEdsDataType_ByteBlock, userset, 8 + 32 + 12);
    for (int32_t i = 0x21; i <= 0x23; i++)
        set_block(0x01000203, i, kEdsDataType_ByteBlock, userset, sizeof userset);
    /* The quick AF focus info the live view windows read by number: no focus points. */
    static const EdsFocusInfo no_focus;
    set_block(0x104, 0, kEdsDataType_FocusInfo, &no_focus, sizeof no_focus);
    /* Settings the program reads and writes by number, that the camera only keeps. */
    static const uint32_t plain[] = { 0x40B, 0x40E, 0x01000021, 0x01000040, 0x01000041,
        0x0100020D, 0x01000210, 0x01000211, 0x01000415, 0x0100041C, 0x01000434, 0x01000505,
        0x0100050D, 0x01000131, 0x01000511, 0x01000512, 0x01000514, 0x01000516 };
    for (size_t i = 0; i < sizeof plain / sizeof plain[0]; i++)
        set_block(plain[i], 0, kEdsDataType_UInt32, "\0\0\0", 4);
    /* My menu: six slots of the items registered, ending in -1, and the items it can hold. */
    int32_t my_menu[6] = { -1, -1, -1, -1, -1, -1 };
    set_block(kEdsPropID_MyMenu, 0, kEdsDataType_Int32_Array, my_menu, sizeof my_menu);
    static const int32_t menu_items[] = { 0x0000, 0x0003, 0x0004, 0x0005, 0x0013, 0x00010000,
                                          0x00010002, 0x00020000, 0x00020002, 0x00020014 };
    eds_prop *menu = eds_prop_find(set, kEdsPropID_MyMenu, 0);
    menu->ndesc = sizeof menu_items / sizeof menu_items[0];
    memcpy(menu->desc, menu_items, sizeof menu_items);
    /* The lens on the camera and the lenses registered for aberration correction. */
    eds_prop_put_str(set, kEdsPropID_LensName, 0, "Zoom 24-70mm f/2.8");
    uint32_t lens_list[2] = { camera->model->id, 0 };
    set_block(kEdsPropID_LensList, 0, kEdsDataType_ByteBlock, lens_list, sizeof lens_list);
}

/* Every custom function (CFn) reads as 0 until it is set; custom white balance data (one block
 * for each white balance) is empty until it is set. */
static eds_prop *camera_prop(uint32_t id, int32_t param)
{
    eds_prop *p = eds_prop_find(&camera->props, id, param);
    if (p == NULL && (id == kEdsPropID_CFn || id == 0x01000201 || id == 0x01000204)) {
        p = eds_prop_put(&camera->props, id, param,
                         id == kEdsPropID_CFn ? kEdsDataType_UInt32 : kEdsDataType_ByteBlock, "\0\0\0", 4);
        if (p != NULL)
            p->ndesc = 0;
    }
    return p;
}

static const camera_model *chosen_model(void)
{
    const char *setting = getenv("EDSDK_MODEL");
    uint32_t id = setting == NULL ? 0 : (uint32_t)strtoul(setting, NULL, 0);
    for (size_t i = 0; i < sizeof models / sizeof models[0]; i++)
        if (models[i].id == id)
            return &models[i];
    return &models[0];
}

eds_camera *eds_the_camera(void)
{
    pthread_mutex_lock(&lock);
    if (camera == NULL && (camera = calloc(1, sizeof *camera)) != NULL) {
        camera->ref = eds_object_new(EDS_KIND_CAMERA, camera, NULL);
        camera->model = chosen_model();
        camera_init();
    }
    pthread_mutex_unlock(&lock);
    return camera;
}

EdsBaseRef eds_camera_ref(void)
{
    return eds_the_camera() == NULL ? NULL : camera->ref;
}

uint32_t eds_camera_model_id(void)
{
    return eds_the_camera() == NULL ? 0 : camera->model->id;
}

int eds_session_open(EdsBaseRef ref)
{
    eds_camera *c = eds_object_data(ref, EDS_KIND_CAMERA);
    return c != NULL && c->session;
}

/* ---- events ---- */

static void queue(int type, uint32_t ev, uint32_t a, uint32_t b, EdsBaseRef ref)
{
    event *e = calloc(1, sizeof *e);
    if (e == NULL)
        return;
    *e = (event){ type, ev, a, b, ref, NULL };
    pthread_mutex_lock(&lock);
    if (camera->last_event != NULL)
        camera->last_event->next = e;
    else
        camera->events = e;
    camera->last_event = e;
    pthread_mutex_unlock(&lock);
}

void eds_queue_property_event(uint32_t ev, uint32_t id, uint32_t param)
{
    queue(0, ev, id, param, NULL);
}

/* The shots left changed with the card's free space. */
void eds_shots_changed(void)
{
    if (camera != NULL)
        eds_queue_property_event(kEdsPropertyEvent_PropertyChanged, kEdsPropID_AvailableShots, 0);
}

/* The handler gets its own reference to the object. */
void eds_queue_object_event(uint32_t ev, EdsBaseRef ref)
{
    EdsRetain(ref);
    queue(1, ev, 0, 0, ref);
}

void eds_queue_state_event(uint32_t ev, uint32_t param)
{
    queue(2, ev, param, 0, NULL);
}

EdsError EdsGetEvent(void)
{
    if (camera == NULL)
        return EDS_ERR_OK;
    /* An open bulb tells its exposure time each second. */
    time_t now = time(NULL);
    if (camera->bulb && now > camera->bulb_told) {
        camera->bulb_told = now;
        eds_queue_state_event(kEdsStateEvent_BulbExposureTime, (uint32_t)(now - camera->bulb_start));
    }
    if (camera->session && eds_card_button_pressed(SWITCH_OFF)) {
        camera->session = 0;
        eds_queue_state_event(kEdsStateEvent_Shutdown, 0);
    }
    if (camera->session && eds_card_button_pressed(DIRECT_TRANSFER_BUTTON))
        eds_card_queue_images(kEdsObjectEvent_DirItemRequestTransferDT);
    for (;;) {
        pthread_mutex_lock(&lock);
        event *e = camera->events;
        if (e != NULL && (camera->events = e->next) == NULL)
            camera->last_event = NULL;
        handler_slot slot = e == NULL ? (handler_slot){ 0 }
                          : e->type == 0 ? camera->on_property
                          : e->type == 1 ? camera->on_object : camera->on_state;
        pthread_mutex_unlock(&lock);
        if (e == NULL)
            return EDS_ERR_OK;
        int wanted = slot.handler != NULL && (slot.filter == e->event || (slot.filter & 0xFF) == 0);
        if (wanted && e->type == 0)
            ((EdsPropertyEventHandler)slot.handler)(e->event, e->a, e->b, slot.context);
        else if (wanted && e->type == 1)
            ((EdsObjectEventHandler)slot.handler)(e->event, e->ref, slot.context);
        else if (wanted)
            ((EdsStateEventHandler)slot.handler)(e->event, e->a, slot.context);
        else if (e->ref != NULL)
            EdsRelease(e->ref);
        free(e);
    }
}

static EdsError set_handler(EdsBaseRef ref, handler_slot *slot, uint32_t ev, void *handler, void *context)
{
    if (eds_object_data(ref, EDS_KIND_CAMERA) == NULL)
        return EDS_ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    *slot = (handler_slot){ ev, handler, context };
    pthread_mutex_unlock(&lock);
    return EDS_ERR_OK;
}

EdsError EdsSetPropertyEventHandler(EdsBaseRef inCameraRef, uint32_t inEvent,
                                    EdsPropertyEventHandler inHandler, void *inContext)
{
    return set_handler(inCameraRef, &camera->on_property, inEvent, (void *)inHandler, inContext);
}

EdsError EdsSetObjectEventHandler(EdsBaseRef inCameraRef, uint32_t inEvent,
                                  EdsObjectEventHandler inHandler, void *inContext)
{
    return set_handler(inCameraRef, &camera->on_object, inEvent, (void *)inHandler, inContext);
}

EdsError EdsSetCameraStateEventHandler(EdsBaseRef inCameraRef, uint32_t inEvent,
                                       EdsStateEventHandler inHandler, void *inContext)
{
    return set_handler(inCameraRef, &camera->on_state, inEvent, (void *)inHandler, inContext);
}

/* The one camera is always connected: no camera is ever added. */
EdsError EdsSetCameraAddedHandler(void *inHandler, void *inContext)
{
    (void)inHandler;
    (void)inContext;
    return EDS_ERR_OK;
}

/* ---- SDK, camera list, session ---- */

/* When EDSDK_MODEL names another model, that camera is the one connected now. */
EdsError EdsInitializeSDK(void)
{
    if (eds_the_camera() == NULL)
        return EDS_ERR_MEM_ALLOC_FAILED;
    pthread_mutex_lock(&lock);
    if (camera->model != chosen_model()) {
        eds_props_free(&camera->props);
        camera->model = chosen_model();
        camera_init();
    }
    pthread_mutex_unlock(&lock);
    return EDS_ERR_OK;
}

EdsError EdsTerminateSDK(void)
{
    if (camera != NULL)
        camera->session = 0;
    return EDS_ERR_OK;
}

EdsError EdsGetCameraList(EdsBaseRef *outCameraListRef)
{
    if (outCameraListRef == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outCameraListRef = eds_the_camera() == NULL ? NULL
                      : eds_object_new(EDS_KIND_CAMERA_LIST, camera, NULL);
    return *outCameraListRef == NULL ? EDS_ERR_MEM_ALLOC_FAILED : EDS_ERR_OK;
}

EdsError EdsGetChildCount(EdsBaseRef inRef, int32_t *outCount)
{
    if (outCount == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    if (eds_object_data(inRef, EDS_KIND_CAMERA_LIST) != NULL) {
        /* EDSDK_NO_CAMERA set: the camera is not connected, the list is empty. */
        *outCount = getenv("EDSDK_NO_CAMERA") == NULL;
        return EDS_ERR_OK;
    }
    int count = 0;
    EdsError err = eds_card_children(inRef, &count);
    *outCount = count;
    return err;
}

EdsError EdsGetChildAtIndex(EdsBaseRef inRef, int32_t inIndex, EdsBaseRef *outRef)
{
    if (outRef == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outRef = NULL;
    if (eds_object_data(inRef, EDS_KIND_CAMERA_LIST) != NULL) {
        if (inIndex != 0)
            return EDS_ERR_INVALID_PARAMETER;
        EdsRetain(camera->ref);
        *outRef = camera->ref;
        return EDS_ERR_OK;
    }
    return eds_card_child(inRef, inIndex, outRef);
}

typedef struct {
    char szPortName[256];
    char szDeviceDescription[256];
    uint32_t deviceSubType;
    uint32_t reserved;
} EdsDeviceInfo;

EdsError EdsGetDeviceInfo(EdsBaseRef inCameraRef, EdsDeviceInfo *outDeviceInfo)
{
    if (eds_object_data(inCameraRef, EDS_KIND_CAMERA) == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (outDeviceInfo == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    memset(outDeviceInfo, 0, sizeof *outDeviceInfo);
    strcpy(outDeviceInfo->szPortName, "usb:sim,001");
    strcpy(outDeviceInfo->szDeviceDescription, PRODUCT_NAME);
    outDeviceInfo->deviceSubType = camera->model->sub_type;
    return EDS_ERR_OK;
}

EdsError EdsOpenSession(EdsBaseRef inCameraRef)
{
    eds_camera *c = eds_object_data(inCameraRef, EDS_KIND_CAMERA);
    if (c == NULL)
        return EDS_ERR_INVALID_HANDLE;
    c->session = 1;
    return EDS_ERR_OK;
}

EdsError EdsCloseSession(EdsBaseRef inCameraRef)
{
    eds_camera *c = eds_object_data(inCameraRef, EDS_KIND_CAMERA);
    if (c == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (!c->session)
        return EDS_ERR_SESSION_NOT_OPEN;
    c->session = c->ui_locked = c->direct_transfer = 0;
    return EDS_ERR_OK;
}

/* ---- properties through the SDK calls ---- */

static EdsError find_prop(EdsBaseRef ref, uint32_t id, int32_t param, eds_prop **out)
{
    eds_propset *set = eds_object_props(ref);
    if (set == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (set == &camera->props) {
        if (!camera->session)
            return EDS_ERR_SESSION_NOT_OPEN;
        if (id == kEdsPropID_AvailableShots)
            eds_prop_put_u32(set, id, 0, eds_prop_u32(set, kEdsPropID_SaveTo, 0, kEdsSaveTo_Camera) == kEdsSaveTo_Host
                             ? (uint32_t)(camera->host_free > 0 ? camera->host_free / PICTURE_BYTES : 0)
                             : (uint32_t)(eds_card_free_bytes() / PICTURE_BYTES));
        /* A wireless file transmitter is attached while EDSDK_WFT is set. */
        if (id == kEdsPropID_WFTStatus)
            eds_prop_put_u32(set, id, 0, getenv("EDSDK_WFT") != NULL);
        *out = camera_prop(id, param);
    } else {
        *out = eds_prop_find(set, id, param);
    }
    return *out == NULL ? EDS_ERR_PROPERTIES_UNAVAILABLE : EDS_ERR_OK;
}

EdsError EdsGetPropertySize(EdsBaseRef inRef, uint32_t inPropertyID, int32_t inParam,
                            uint32_t *outDataType, int32_t *outSize)
{
    eds_prop *p;
    pthread_mutex_lock(&lock);
    EdsError err = find_prop(inRef, inPropertyID, inParam, &p);
    if (err == EDS_ERR_OK) {
        if (outDataType != NULL)
            *outDataType = p->type;
        if (outSize != NULL)
            *outSize = (int32_t)p->size;
    }
    pthread_mutex_unlock(&lock);
    return err;
}

EdsError EdsGetPropertyData(EdsBaseRef inRef, uint32_t inPropertyID, int32_t inParam,
                            int32_t inPropertySize, void *outPropertyData)
{
    eds_prop *p;
    if (outPropertyData == NULL || inPropertySize < 0)
        return EDS_ERR_INVALID_PARAMETER;
    pthread_mutex_lock(&lock);
    EdsError err = find_prop(inRef, inPropertyID, inParam, &p);
    if (err == EDS_ERR_OK) {
        uint32_t n = (uint32_t)inPropertySize < p->size ? (uint32_t)inPropertySize : p->size;
        memcpy(outPropertyData, p->data, n);
        memset((uint8_t *)outPropertyData + n, 0, inPropertySize - n);
    }
    pthread_mutex_unlock(&lock);
    return err;
}

/* The camera answers a strobe setting block at once. A block that enters or leaves the setting
 * (status byte, item 0x2001, the second: 2 or 4) takes only its target flash (item 0x201E); one
 * that sets it (3) is kept whole. The block answered has the status OK, or for the block of the
 * second strobe controller's models "not defined" (0xFF), which that controller reads as the
 * flash having answered. */
EdsError EdsSetPropertyData(EdsBaseRef inRef, uint32_t inPropertyID, int32_t inParam,
                            int32_t inPropertySize, const void *inPropertyData)
{
    eds_prop *p;
    if (inPropertyData == NULL || inPropertySize <= 0)
        return EDS_ERR_INVALID_PARAMETER;
    pthread_mutex_lock(&lock);
    eds_propset *set = eds_object_props(inRef);
    EdsError err = find_prop(inRef, inPropertyID, inParam, &p);
    if (err == EDS_ERR_PROPERTIES_UNAVAILABLE && set != NULL && set != &camera->props) {
        /* Images, live view images and catalog info take any property. */
        p = eds_prop_put(set, inPropertyID, inParam,
                         inPropertySize == 4 ? kEdsDataType_UInt32 : kEdsDataType_ByteBlock,
                         inPropertyData, (uint32_t)inPropertySize);
        err = p == NULL ? EDS_ERR_MEM_ALLOC_FAILED : EDS_ERR_OK;
        pthread_mutex_unlock(&lock);
        return err;
    }
    if (err == EDS_ERR_OK && set == &camera->props) {
        if (p->ndesc < 0)
            err = EDS_ERR_NOT_SUPPORTED;
        else if (p->ndesc > 0) {
            /* A number is one of the allowed values; a list (my menu) holds them or -1. */
            int n = p->type == kEdsDataType_Int32_Array ? inPropertySize / 4 : 1;
            for (int k = 0; k < n && err == EDS_ERR_OK; k++) {
                int32_t value;
                memcpy(&value, (const int32_t *)inPropertyData + k, sizeof value);
                err = n > 1 && value == -1 ? EDS_ERR_OK : EDS_ERR_INVALID_PARAMETER;
                for (int i = 0; i < p->ndesc; i++)
                    if (p->desc[i] == value)
                        err = EDS_ERR_OK;
            }
        }
    }
    if (err == EDS_ERR_OK) {
        uint32_t size = p->type == kEdsDataType_String || p->type == kEdsDataType_ByteBlock
                      || p->type == kEdsDataType_Int32_Array ? (uint32_t)inPropertySize : p->size;
        uint8_t *data = calloc(1, size + 1);
        if (data == NULL) {
            err = EDS_ERR_MEM_ALLOC_FAILED;
        } else {
            memcpy(data, inPropertyData, (uint32_t)inPropertySize < size ? (uint32_t)inPropertySize : size);
            if ((inPropertyID == strobe_block() || inPropertyID == kEdsPropID_StroboWirelessSetting) && size > 0x1E) {
                uint8_t target = data[0x1E];
                if (data[1] != 3 && p->size == size)
                    memcpy(data, p->data, size);
                data[0x1E] = target;
                data[1] = inPropertyID == kEdsPropID_StroboSettingV2 ? 0xFF : 0;
            }
            free(p->data);
            p->data = data;
            p->size = size;
        }
    }
    pthread_mutex_unlock(&lock);
    if (err == EDS_ERR_OK && set == &camera->props)
        eds_queue_property_event(kEdsPropertyEvent_PropertyChanged, inPropertyID, (uint32_t)inParam);
    if (err == EDS_ERR_OK && set == &camera->props && inPropertyID == kEdsPropID_Record)
        record(eds_prop_u32(&camera->props, kEdsPropID_Record, 0, 0));
    return err;
}

typedef struct {
    int32_t form, access, numElements;
    int32_t propDesc[128];
} EdsPropertyDesc;

EdsError EdsGetPropertyDesc(EdsBaseRef inRef, uint32_t inPropertyID, EdsPropertyDesc *outDesc)
{
    eds_prop *p;
    if (outDesc == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    pthread_mutex_lock(&lock);
    EdsError err = find_prop(inRef, inPropertyID, 0, &p);
    if (err == EDS_ERR_OK) {
        memset(outDesc, 0, sizeof *outDesc);
        outDesc->access = p->ndesc < 0 ? 0 : 1;
        outDesc->numElements = p->ndesc < 0 ? 0 : p->ndesc;
        memcpy(outDesc->propDesc, p->desc, outDesc->numElements * sizeof(int32_t));
    }
    pthread_mutex_unlock(&lock);
    return err;
}

/* ---- shooting ---- */

/* The test scene at a point of the sensor: a colour gradient with a grid, and a bar that moves
 * from frame to frame. */
static void scene(int x, int y, uint32_t frame, uint8_t *rgb)
{
    int grid = (x % 160 < 4) || (y % 160 < 4);
    int bar = ((x + (int)frame * 24) % SENSOR_W) < 60;
    rgb[0] = grid ? 255 : (uint8_t)(x * 255 / SENSOR_W);
    rgb[1] = grid ? 255 : (uint8_t)(y * 255 / SENSOR_H);
    rgb[2] = bar ? 255 : (uint8_t)(128 + (x + y) % 64);
}

/* Renders the part of the scene in rect into a bitmap of the given size. */
static int render(EdsRect rect, int width, int height, uint32_t frame, eds_bitmap *out)
{
    out->width = width;
    out->height = height;
    out->rgb = malloc((size_t)width * height * 3);
    if (out->rgb == NULL)
        return -1;
    for (int y = 0; y < height; y++)
        for (int x = 0; x < width; x++)
            scene(rect.x + x * rect.width / width, rect.y + y * rect.height / height, frame,
                  out->rgb + ((size_t)y * width + x) * 3);
    return 0;
}

static EdsError take_picture(void)
{
    uint32_t save_to = eds_prop_u32(&camera->props, kEdsPropID_SaveTo, 0, kEdsSaveTo_Camera);
    eds_bitmap bitmap;
    EdsRect all = { 0, 0, SENSOR_W, SENSOR_H };
    if (render(all, SENSOR_W / 2, SENSOR_H / 2, camera->frame++, &bitmap) != 0)
        return EDS_ERR_MEM_ALLOC_FAILED;
    eds_prop *owner = eds_prop_find(&camera->props, kEdsPropID_OwnerName, 0);
    size_t length;
    uint8_t *jpeg = eds_jpeg_encode(&bitmap, PRODUCT_NAME, owner ? (char *)owner->data : "", &length);
    free(bitmap.rgb);
    if (jpeg == NULL)
        return EDS_ERR_MEM_ALLOC_FAILED;
    int on_card = (save_to & kEdsSaveTo_Camera) != 0;
    if (on_card && eds_card_volume() == NULL) {
        free(jpeg);
        return EDS_ERR_TAKE_PICTURE_NO_CARD_NG;
    }
    /* The image quality's two parts (image type in bits 20-23 and 4-7) name the pictures of
     * the shot: JPEG (1) and RAW (6); the RAW is the same JPEG under the RAW name. */
    uint32_t quality = eds_prop_u32(&camera->props, kEdsPropID_ImageQuality, 0, 0);
    int number = 0;
    EdsError err = EDS_ERR_OK;
    for (uint32_t type = 1; type <= 6; type += 5) {
        if (((quality >> 20) & 0xF) != type && ((quality >> 4) & 0xF) != type)
            continue;
        EdsBaseRef item = eds_card_add_picture(jpeg, length, on_card, type == 1 ? ".JPG" : ".CR2", &number);
        if (item == NULL) {
            err = EDS_ERR_FILE_IO;
            break;
        }
        if (on_card)
            eds_queue_object_event(kEdsObjectEvent_DirItemCreated, item);
        if (save_to & kEdsSaveTo_Host) {
            eds_queue_object_event(kEdsObjectEvent_DirItemRequestTransfer, item);
            camera->host_free -= PICTURE_BYTES;
        }
        EdsRelease(item);
    }
    free(jpeg);
    if (on_card && number != 0)
        eds_queue_object_event(kEdsObjectEvent_VolumeInfoChanged, eds_card_volume());
    eds_shots_changed();
    return err;
}

static EdsError bulb(int start)
{
    if (start) {
        camera->bulb = 1;
        camera->bulb_start = camera->bulb_told = time(NULL);
        eds_queue_state_event(kEdsStateEvent_JobStatusChanged, 1);
        return EDS_ERR_OK;
    }
    if (!camera->bulb)
        return EDS_ERR_INVALID_PARAMETER;
    camera->bulb = 0;
    eds_queue_state_event(kEdsStateEvent_BulbExposureTime, (uint32_t)(time(NULL) - camera->bulb_start));
    eds_queue_state_event(kEdsStateEvent_JobStatusChanged, 0);
    return take_picture();
}

static int live_view_on(void)
{
    return (eds_prop_u32(&camera->props, kEdsPropID_Evf_OutputDevice, 0, 0) & kEdsEvfOutputDevice_PC) != 0;
}

/* The live view area of the sensor: all of it, or at 5x and 10x a part around the zoom
 * position. */
static EdsRect zoom_rect(void)
{
    uint32_t zoom = eds_prop_u32(&camera->props, kEdsPropID_Evf_Zoom, 0, 1);
    EdsPoint at = { SENSOR_W / 2, SENSOR_H / 2 };
    eds_prop *p = eds_prop_find(&camera->props, kEdsPropID_Evf_ZoomPosition, 0);
    if (p != NULL && p->size >= sizeof at)
        memcpy(&at, p->data, sizeof at);
    if (zoom <= 1)
        return (EdsRect){ 0, 0, SENSOR_W, SENSOR_H };
    EdsRect r = { 0, 0, SENSOR_W / (int)zoom, SENSOR_H / (int)zoom };
    r.x = at.x < 0 ? 0 : at.x + r.width > SENSOR_W ? SENSOR_W - r.width : at.x;
    r.y = at.y < 0 ? 0 : at.y + r.height > SENSOR_H ? SENSOR_H - r.height : at.y;
    return r;
}

/* The movie switch: on, the camera is in its movie mode (AE mode 20, live view mode 2, live
 * view on its own screen as well); off, back in the modes it had. */
static EdsError movie_switch(int on)
{
    static const uint32_t ids[3] = { kEdsPropID_AEMode, kEdsPropID_Evf_Mode, kEdsPropID_Evf_OutputDevice };
    if (eds_prop_u32(&camera->props, kEdsPropID_MovieSw, 0, 0) == (uint32_t)on)
        return EDS_ERR_OK;
    eds_prop_put_u32(&camera->props, kEdsPropID_MovieSw, 0, (uint32_t)on);
    eds_queue_property_event(kEdsPropertyEvent_PropertyChanged, kEdsPropID_MovieSw, 0);
    for (int i = 0; i < 3; i++) {
        uint32_t value = eds_prop_u32(&camera->props, ids[i], 0, 0);
        if (on)
            camera->before_movie[i] = value;
        value = i == 0 ? (on ? 20 : camera->before_movie[0]) : i == 1 ? (on ? 2 : camera->before_movie[1])
              : on ? value | kEdsEvfOutputDevice_TFT : (value & ~kEdsEvfOutputDevice_TFT) | (camera->before_movie[2] & kEdsEvfOutputDevice_TFT);
        eds_prop_put_u32(&camera->props, ids[i], 0, value);
        eds_queue_property_event(kEdsPropertyEvent_PropertyChanged, ids[i], 0);
    }
    return EDS_ERR_OK;
}

/* Record 4 starts a movie, 0 ends it: the camera puts it on its card as MVI_nnnn.MOV, the
 * live view scene once a second recorded, as JPEGs one after the other (Motion JPEG). */
static void record(uint32_t value)
{
    if (value != 0 || camera->record_start == 0) {
        if (value != 0 && camera->record_start == 0)
            camera->record_start = time(NULL);
        return;
    }
    int seconds = (int)(time(NULL) - camera->record_start);
    camera->record_start = 0;
    uint8_t *movie = NULL;
    size_t size = 0;
    for (int i = 0; i < (seconds > 0 ? seconds : 1); i++) {
        eds_bitmap bitmap;
        size_t length;
        uint8_t *jpeg = NULL, *grown = NULL;
        if (render(zoom_rect(), EVF_W, EVF_H, camera->frame++, &bitmap) == 0) {
            jpeg = eds_jpeg_encode(&bitmap, NULL, NULL, &length);
            free(bitmap.rgb);
        }
        if (jpeg != NULL && (grown = realloc(movie, size + length)) != NULL) {
            memcpy(grown + size, jpeg, length);
            movie = grown;
            size += length;
        }
        free(jpeg);
    }
    int number = 0;
    EdsBaseRef item = movie == NULL ? NULL : eds_card_add_picture(movie, size, 1, ".MOV", &number);
    free(movie);
    if (item != NULL) {
        eds_queue_object_event(kEdsObjectEvent_DirItemCreated, item);
        eds_queue_object_event(kEdsObjectEvent_VolumeInfoChanged, eds_card_volume());
        EdsRelease(item);
        eds_shots_changed();
    }
}

/* Click white balance: the colour of the scene at a point of the live view becomes the
 * white balance coefficients. */
static EdsError click_wb(int32_t param)
{
    EdsRect r = zoom_rect();
    int x = param & 0xFFFF, y = (param >> 16) & 0xFFFF;
    uint8_t rgb[3];
    scene(r.x + x * r.width / EVF_W, r.y + y * r.height / EVF_H, camera->frame, rgb);
    uint8_t data[8 + 32 + 12] = { 1, 0, 0, 0, 12 };
    for (int i = 0; i < 3; i++) {
        uint32_t gain = 1024u * 255u / (rgb[i] ? rgb[i] : 1);
        memcpy(data + 40 + i * 4, &gain, 4);
    }
    set_block(0x01000506, 0, kEdsDataType_ByteBlock, data, sizeof data);
    eds_queue_property_event(kEdsPropertyEvent_PropertyChanged, 0x01000506, 0);
    return EDS_ERR_OK;
}

/* A PTP operation passed through (laid out as EdsPassThrough.PassThrough of the binding). */
#pragma pack(push, 2)
typedef struct {
    uint32_t inOperationCode, inParams[4], inNumParams, inNextPhase, inWriteDataSize;
    const uint8_t *inWriteData;
    uint32_t outResponseCode, outParams[4], outReadDataSize;
    uint8_t *outReadData;
} EdsPassThrough;
#pragma pack(pop)

/* Firmware update (operation 0x911F with data): the file arrives in parts, each after a 32-byte
 * name, its size and the part's place as parameters. Once whole, a file whose header names this
 * model (its first 4 bytes) gives the camera the firmware version of its header (16 bytes at 16). */
static EdsError pass_through(EdsPassThrough *op)
{
    if (op->inOperationCode != 0x911F || op->inNextPhase != 2 || op->inWriteDataSize < 32)
        return EDS_ERR_NOT_SUPPORTED;
    uint32_t size = op->inParams[0], at = op->inParams[1], n = op->inWriteDataSize - 32;
    if (at == 0) {
        free(camera->firmware);
        camera->firmware = malloc(size ? size : 1);
    }
    op->outResponseCode = 0x2002;   /* general error */
    if (camera->firmware == NULL || size < 32 || n > size - at)
        return EDS_ERR_OK;
    memcpy(camera->firmware + at, op->inWriteData + 32, n);
    op->outResponseCode = 0x2001;   /* OK */
    if (at + n < size)
        return EDS_ERR_OK;
    uint32_t id;
    memcpy(&id, camera->firmware, sizeof id);
    if (id == camera->model->id) {
        char version[17] = { 0 };
        memcpy(version, camera->firmware + 16, 16);
        pthread_mutex_lock(&lock);
        eds_prop_put_str(&camera->props, kEdsPropID_FirmwareVersion, 0, version);
        pthread_mutex_unlock(&lock);
        eds_queue_property_event(kEdsPropertyEvent_PropertyChanged, kEdsPropID_FirmwareVersion, 0);
    } else {
        op->outResponseCode = 0x2002;
    }
    free(camera->firmware);
    camera->firmware = NULL;
    return EDS_ERR_OK;
}

/* The parameter is a number, or a pointer for a pass-through operation. */
EdsError EdsSendCommand(EdsBaseRef inCameraRef, uint32_t inCommand, intptr_t inArgument)
{
    int32_t inParam = (int32_t)inArgument;
    eds_camera *c = eds_object_data(inCameraRef, EDS_KIND_CAMERA);
    if (c == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (!c->session)
        return EDS_ERR_SESSION_NOT_OPEN;
    int bulb_mode = eds_prop_u32(&c->props, kEdsPropID_AEMode, 0, 0) == AE_BULB;
    switch (inCommand) {
    case kEdsCameraCommand_TakePicture:
        return bulb_mode ? EDS_ERR_INVALID_PARAMETER : take_picture();
    case kEdsCameraCommand_ExtendShutDownTimer:
        return EDS_ERR_OK;
    case kEdsCameraCommand_BulbStart:
    case kEdsCameraCommand_BulbEnd:
        return bulb(inCommand == kEdsCameraCommand_BulbStart);
    case kEdsCameraCommand_PressShutterButton:
        if ((inParam & 0xFF) == 3)
            return bulb_mode ? bulb(1) : take_picture();
        if ((inParam & 0xFF) == 0 && c->bulb)
            return bulb(0);
        return EDS_ERR_OK;
    case kEdsCameraCommand_DoEvfAf:
    case kEdsCameraCommand_DriveLensEvf:
        return live_view_on() ? EDS_ERR_OK : EDS_ERR_OBJECT_NOTREADY;
    case kEdsCameraCommand_DoClickWBEvf:
        return live_view_on() ? click_wb(inParam) : EDS_ERR_OBJECT_NOTREADY;
    case kEdsCameraCommand_MovieSelectSwON:
    case kEdsCameraCommand_MovieSelectSwOFF:
        return movie_switch(inCommand == kEdsCameraCommand_MovieSelectSwON);
    case kEdsCameraCommand_StoreCatalog:
        return eds_card_store_ctg((EdsBaseRef)(intptr_t)inParam);
    case kEdsCameraCommand_PassThrough:
        return pass_through((EdsPassThrough *)inArgument);
    default:
        return EDS_ERR_NOT_SUPPORTED;
    }
}

EdsError EdsSendStatusCommand(EdsBaseRef inCameraRef, uint32_t inCameraState, int32_t inParam)
{
    (void)inParam;
    eds_camera *c = eds_object_data(inCameraRef, EDS_KIND_CAMERA);
    if (c == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (!c->session)
        return EDS_ERR_SESSION_NOT_OPEN;
    switch (inCameraState) {
    case kEdsCameraState_UILock:
    case kEdsCameraState_UIUnLock:
        c->ui_locked = inCameraState == kEdsCameraState_UILock;
        return EDS_ERR_OK;
    case kEdsCameraState_EnterDirectTransfer:
    case kEdsCameraState_ExitDirectTransfer:
        /* Not with the mode dial on movie. */
        if (inCameraState == kEdsCameraState_EnterDirectTransfer && eds_prop_u32(&c->props, kEdsPropID_AEMode, 0, 0) == 20)
            return EDS_ERR_DEVICE_BUSY;
        c->direct_transfer = inCameraState == kEdsCameraState_EnterDirectTransfer;
        return EDS_ERR_OK;
    default:
        return EDS_ERR_INVALID_PARAMETER;
    }
}

typedef struct { int32_t numberOfFreeClusters, bytesPerSector, reset; } EdsCapacity;

/* The host's free space, for pictures saved there: the whole of it on a reset, else a correction
 * of what the camera counted off for the shots it sent. */
EdsError EdsSetCapacity(EdsBaseRef inCameraRef, EdsCapacity inCapacity)
{
    eds_camera *c = eds_object_data(inCameraRef, EDS_KIND_CAMERA);
    if (c == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (!c->session)
        return EDS_ERR_SESSION_NOT_OPEN;
    eds_prop_put(&c->props, 0x7FFF0001, 0, kEdsDataType_ByteBlock, &inCapacity, sizeof inCapacity);
    c->host_free = (inCapacity.reset ? 0 : c->host_free)
                   + (int64_t)inCapacity.numberOfFreeClusters * inCapacity.bytesPerSector;
    eds_shots_changed();
    return EDS_ERR_OK;
}

/* ---- live view ---- */

static void evf_destroy(void *data)
{
    evf_image *evf = data;
    EdsRelease(evf->stream);
    eds_props_free(&evf->props);
    free(evf);
}

EdsError EdsCreateEvfImageRef(EdsStreamRef inStreamRef, EdsBaseRef *outEvfImageRef)
{
    if (outEvfImageRef == NULL)
        return EDS_ERR_INVALID_PARAMETER;
    *outEvfImageRef = NULL;
    if (eds_object_data(inStreamRef, EDS_KIND_STREAM) == NULL)
        return EDS_ERR_INVALID_HANDLE;
    evf_image *evf = calloc(1, sizeof *evf);
    if (evf == NULL)
        return EDS_ERR_MEM_ALLOC_FAILED;
    EdsRetain(inStreamRef);
    evf->stream = inStreamRef;
    *outEvfImageRef = eds_object_new(EDS_KIND_EVF_IMAGE, evf, evf_destroy);
    if (*outEvfImageRef == NULL) {
        evf_destroy(evf);
        return EDS_ERR_MEM_ALLOC_FAILED;
    }
    return EDS_ERR_OK;
}

/* Renders the next frame as a JPEG into the live view image's stream, with the frame's
 * properties: zoom, zoom position and rectangle, histogram (Y, R, G, B, 256 values each). */
EdsError EdsDownloadEvfImage(EdsBaseRef inCameraRef, EdsBaseRef inEvfImageRef)
{
    eds_camera *c = eds_object_data(inCameraRef, EDS_KIND_CAMERA);
    evf_image *evf = eds_object_data(inEvfImageRef, EDS_KIND_EVF_IMAGE);
    if (c == NULL || evf == NULL)
        return EDS_ERR_INVALID_HANDLE;
    if (!c->session)
        return EDS_ERR_SESSION_NOT_OPEN;
    pthread_mutex_lock(&lock);
    int on = live_view_on();
    EdsRect rect = zoom_rect();
    uint32_t zoom = eds_prop_u32(&c->props, kEdsPropID_Evf_Zoom, 0, 1);
    uint32_t frame = c->frame++;
    pthread_mutex_unlock(&lock);
    if (!on)
        return EDS_ERR_OBJECT_NOTREADY;
    eds_bitmap bitmap;
    if (render(rect, EVF_W, EVF_H, frame, &bitmap) != 0)
        return EDS_ERR_MEM_ALLOC_FAILED;
    int32_t histogram[4 * 256] = { 0 };
    for (size_t i = 0; i < (size_t)EVF_W * EVF_H; i++) {
        const uint8_t *px = bitmap.rgb + i * 3;
        histogram[(px[0] * 299 + px[1] * 587 + px[2] * 114) / 1000]++;
        histogram[256 + px[0]]++;
        histogram[512 + px[1]]++;
        histogram[768 + px[2]]++;
    }
    size_t length;
    uint8_t *jpeg = eds_jpeg_encode(&bitmap, NULL, NULL, &length);
    free(bitmap.rgb);
    if (jpeg == NULL)
        return EDS_ERR_MEM_ALLOC_FAILED;
    eds_stream_truncate(evf->stream);
    EdsError err = eds_stream_write(evf->stream, jpeg, length);
    free(jpeg);
    if (err != EDS_ERR_OK)
        return err;
    EdsPoint position = { rect.x, rect.y }, image = { 0, 0 }, coordinates = { SENSOR_W, SENSOR_H };
    uint32_t status = 1, movie = 0;
    EdsFocusInfo focus = { { 0, 0, SENSOR_W, SENSOR_H }, 1,
                { { 1, 1, 0, { SENSOR_W / 2 - 60, SENSOR_H / 2 - 40, 120, 80 }, 0 } }, 0 };
    pthread_mutex_lock(&lock);
    eds_propset *set = &evf->props;
    eds_prop_put_u32(set, kEdsPropID_Evf_Zoom, 0, zoom);
    eds_prop_put(set, kEdsPropID_Evf_ZoomPosition, 0, kEdsDataType_Point, &position, sizeof position);
    eds_prop_put(set, kEdsPropID_Evf_ImagePosition, 0, kEdsDataType_Point, &image, sizeof image);
    eds_prop_put(set, kEdsPropID_Evf_ZoomRect, 0, kEdsDataType_Rect, &rect, sizeof rect);
    eds_prop_put(set, kEdsPropID_Evf_CoordinateSystem, 0, kEdsDataType_Point, &coordinates, sizeof coordinates);
    eds_prop_put(set, kEdsPropID_Evf_Histogram, 0, kEdsDataType_UInt32_Array, histogram, sizeof histogram);
    eds_prop_put_u32(set, kEdsPropID_Evf_HistogramStatus, 0, status);
    eds_prop_put_u32(set, kEdsPropID_Evf_MovieMode, 0, movie);
    eds_prop_put(set, kEdsPropID_FocusInfo, 0, kEdsDataType_FocusInfo, &focus, sizeof focus);
    pthread_mutex_unlock(&lock);
    return EDS_ERR_OK;
}
