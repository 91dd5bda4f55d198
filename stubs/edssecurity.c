/* Stand-in for the security card library (EdsSecurity.dll): one card reader with one slot.
 * Each card is a file "<serial>.card" in the folder named by EDS_SECURITY_CARD_DIR; the file
 * "reader" in that folder holds the serial of the card in the slot and is read at each connect,
 * so writing another serial there swaps the card. A serial without a file is a blank card.
 * A card is blank, or active with an ID, up to 10 users (name, password, attribute; user 0 is
 * the administrator that activated it) and up to 10 cameras (model, body ID, description).
 * Backups go to a camera SDK stream (libEDSDK.so) as text behind a password check value,
 * scrambled with the password. There are no keys and no cryptography; the applet accepts any
 * authentication. Long operations report their progress in steps, as a device would. */
#include "edsdk.h"
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define ERR_DEVICE_NOT_FOUND       0x00000080
#define ERR_DEVICE_INTERNAL_ERROR  0x00000085
#define ERR_DEVICE_NO_DISK         0x00000087
#define ERR_SELECT_APPLET          0x0000B001
#define ERR_XMC_ALREADY_ACTIVATED  0x0000B100
#define ERR_XMC_NOT_ACTIVATED      0x0000B101
#define ERR_USER_LOGIN             0x0000B200
#define ERR_NO_AUTHORITY           0x0000B201
#define ERR_USER_CANNOT_BE_DELETED 0x0000B202
#define ERR_REGISTRATION_MAX       0x0000B203
#define ERR_SAME_USER              0x0000B204
#define ERR_SAME_CAMERA            0x0000B205
#define ERR_INVALID_BACKUP_FILE    0x0000B206
#define ERR_INVALID_PASSWORD       0x0000B207

#define MAX_ENTRIES 10
#define ATTR_ADMIN 1
#define APPLET_OSK 2
#define APPLET_VERSION 0x00010000
#define STEPS 10
#define STEP_MS 50
#define BACKUP_MAGIC "XMC-BACKUP 1"

/* The structures as the C# side marshals them. */
typedef struct { char userName[16]; uint32_t userAttribute; } EdsSecUserInfo;
typedef struct { uint32_t modelID, bodyID; uint16_t szDescription[16]; } EdsSecCameraInfo;
typedef struct { uint32_t XMCID; uint16_t szDescription[16]; } EdsSecXMCInfo;
typedef struct { uint32_t cardSerialNumber; } EdsSecCardInfo;
typedef struct {
    uint32_t appletVersion, appletType;
    uint8_t appletID[8];
    uint32_t appletStatus;
} EdsSecAppletInfo;

typedef struct { char name[64], pass[64]; uint32_t attr; } user;
typedef struct { uint32_t model, body; char desc[64]; } camera;
typedef struct {
    uint32_t id;                      /* 0: blank */
    int users, cameras;
    user user[MAX_ENTRIES];
    camera camera[MAX_ENTRIES];
} xmc;

typedef struct {
    int connected, applet, authenticated;
    int login;                        /* index + 1 of the user logged on, 0: none */
    uint32_t serial;
    char path[4096];
    xmc card;
    EdsProgressCallback progress;
    uint32_t progress_option;
    void *progress_context;
} device;

static const char *card_dir(void)
{
    const char *dir = getenv("EDS_SECURITY_CARD_DIR");
    return dir != NULL && *dir != '\0' ? dir : NULL;
}

/* Text form of a card's content, as kept in its file and in backups. */
static char *card_text(const xmc *card, size_t *length)
{
    char *text = NULL;
    FILE *out = open_memstream(&text, length);
    fprintf(out, "id %u\n", card->id);
    for (int i = 0; i < card->users; i++)
        fprintf(out, "user %u\t%s\t%s\n", card->user[i].attr, card->user[i].name, card->user[i].pass);
    for (int i = 0; i < card->cameras; i++)
        fprintf(out, "camera %u %u\t%s\n", card->camera[i].model, card->camera[i].body, card->camera[i].desc);
    fclose(out);
    return text;
}

/* Reads card_text's form; 0 when it is not one. */
static int parse_card(char *text, xmc *card)
{
    memset(card, 0, sizeof *card);
    int has_id = 0;
    char *next;
    for (char *line = strtok_r(text, "\n", &next); line != NULL; line = strtok_r(NULL, "\n", &next)) {
        char *field[2] = { NULL, NULL }, *tab = strchr(line, '\t');
        if (tab != NULL) {
            *tab = '\0';
            field[0] = tab + 1;
            if ((tab = strchr(field[0], '\t')) != NULL) {
                *tab = '\0';
                field[1] = tab + 1;
                if (strchr(field[1], '\t') != NULL)
                    return 0;
            }
        }
        if (sscanf(line, "id %u", &card->id) == 1 && field[0] == NULL)
            has_id = 1;
        else if (card->users < MAX_ENTRIES && field[1] != NULL
                 && sscanf(line, "user %u", &card->user[card->users].attr) == 1) {
            snprintf(card->user[card->users].name, 64, "%s", field[0]);
            snprintf(card->user[card->users++].pass, 64, "%s", field[1]);
        } else if (card->cameras < MAX_ENTRIES && field[0] != NULL && field[1] == NULL
                   && sscanf(line, "camera %u %u", &card->camera[card->cameras].model,
                             &card->camera[card->cameras].body) == 2)
            snprintf(card->camera[card->cameras++].desc, 64, "%s", field[0]);
        else
            return 0;
    }
    return has_id && (card->id != 0) == (card->users > 0);
}

static EdsError save(device *dev)
{
    size_t length;
    char *text = card_text(&dev->card, &length);
    FILE *out = fopen(dev->path, "w");
    int written = out != NULL && fwrite(text, 1, length, out) == length;
    if (out != NULL && fclose(out) != 0)
        written = 0;
    free(text);
    return written ? EDS_ERR_OK : ERR_DEVICE_INTERNAL_ERROR;
}

static uint32_t fnv(const char *data, size_t length, uint32_t hash)
{
    for (size_t i = 0; i < length; i++)
        hash = (hash ^ (uint8_t)data[i]) * 16777619u;
    return hash;
}

/* XORs data with a stream drawn from the password. */
static void scramble(char *data, size_t length, const char *password)
{
    uint32_t state = fnv(password, strlen(password), 2166136261u);
    for (size_t i = 0; i < length; i++) {
        state = state * 1103515245u + 12345u;
        data[i] ^= (char)(state >> 16);
    }
}

static void report(device *dev, uint32_t percent)
{
    int cancel = 0;
    if (dev->progress == NULL || dev->progress_option == kEdsProgressOption_NoReport
        || (dev->progress_option == kEdsProgressOption_Done && percent < 100))
        return;
    dev->progress(percent, dev->progress_context, &cancel);
}

static void utf8_to_utf16(const char *in, uint16_t *out, int size)
{
    int n = 0;
    const unsigned char *s = (const unsigned char *)in;
    while (*s != '\0' && n < size - 1) {
        uint32_t c = *s++;
        int more = c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= more == 2 ? 0x0F : more == 1 ? 0x1F : 0x7F;
        while (more-- > 0 && (*s & 0xC0) == 0x80)
            c = (c << 6) | (*s++ & 0x3F);
        out[n++] = (uint16_t)c;
    }
    while (n < size)
        out[n++] = 0;
}

static void utf16_to_utf8(const uint16_t *in, int size, char *out)
{
    for (int i = 0; i < size && in[i] != 0; i++) {
        uint16_t c = in[i];
        if (c < 0x80)
            *out++ = (char)c;
        else if (c < 0x800) {
            *out++ = (char)(0xC0 | c >> 6);
            *out++ = (char)(0x80 | (c & 0x3F));
        } else {
            *out++ = (char)(0xE0 | c >> 12);
            *out++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *out++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *out = '\0';
}

/* The device behind a reference with a card in its slot, or an error. */
static EdsError card_of(void *ref, device **dev)
{
    *dev = eds_object_data(ref, EDS_KIND_SECURITY_DEVICE);
    if (*dev == NULL)
        return ERR_DEVICE_NOT_FOUND;
    return (*dev)->connected ? EDS_ERR_OK : ERR_DEVICE_NO_DISK;
}

/* As card_of, for an active card with a user logged on; admin: an administrator. */
static EdsError session_of(void *ref, device **dev, int admin)
{
    EdsError err = card_of(ref, dev);
    if (err != EDS_ERR_OK)
        return err;
    if ((*dev)->card.id == 0)
        return ERR_XMC_NOT_ACTIVATED;
    if ((*dev)->login == 0 || (admin && (*dev)->card.user[(*dev)->login - 1].attr != ATTR_ADMIN))
        return ERR_NO_AUTHORITY;
    return EDS_ERR_OK;
}

uint32_t EdsSecInitialize(void)
{
    return EDS_ERR_OK;
}

uint32_t EdsSecTerminate(void)
{
    return EDS_ERR_OK;
}

uint32_t EdsSecGetDeviceCount(uint32_t *outDeviceCount)
{
    *outDeviceCount = card_dir() != NULL;
    return EDS_ERR_OK;
}

uint32_t EdsSecCreateDevice(uint32_t inDeviceIndex, void **outDeviceRef)
{
    *outDeviceRef = NULL;
    if (card_dir() == NULL || inDeviceIndex != 0)
        return ERR_DEVICE_NOT_FOUND;
    device *dev = calloc(1, sizeof *dev);
    *outDeviceRef = dev == NULL ? NULL : eds_object_new(EDS_KIND_SECURITY_DEVICE, dev, free);
    if (*outDeviceRef == NULL) {
        free(dev);
        return ERR_DEVICE_INTERNAL_ERROR;
    }
    return EDS_ERR_OK;
}

uint32_t EdsSecReleaseDevice(void *inDeviceRef)
{
    if (eds_object_data(inDeviceRef, EDS_KIND_SECURITY_DEVICE) == NULL)
        return ERR_DEVICE_NOT_FOUND;
    EdsRelease(inDeviceRef);
    return EDS_ERR_OK;
}

/* Reads which card is in the slot and loads it. */
uint32_t EdsSecConnect(void *inDeviceRef)
{
    device *dev = eds_object_data(inDeviceRef, EDS_KIND_SECURITY_DEVICE);
    if (dev == NULL || card_dir() == NULL)
        return ERR_DEVICE_NOT_FOUND;
    memset(dev, 0, sizeof *dev);
    char path[4096];
    snprintf(path, sizeof path, "%s/reader", card_dir());
    FILE *in = fopen(path, "r");
    int inserted = in != NULL && fscanf(in, "%u", &dev->serial) == 1;
    if (in != NULL)
        fclose(in);
    if (!inserted)
        return ERR_DEVICE_NO_DISK;
    snprintf(dev->path, sizeof dev->path, "%s/%u.card", card_dir(), dev->serial);
    in = fopen(dev->path, "r");
    if (in != NULL) {
        char text[8192];
        size_t length = fread(text, 1, sizeof text - 1, in);
        fclose(in);
        text[length] = '\0';
        if (!parse_card(text, &dev->card))
            return ERR_DEVICE_INTERNAL_ERROR;
    }
    dev->connected = 1;
    return EDS_ERR_OK;
}

uint32_t EdsSecDisconnect(void *inDeviceRef)
{
    device *dev = eds_object_data(inDeviceRef, EDS_KIND_SECURITY_DEVICE);
    if (dev == NULL)
        return ERR_DEVICE_NOT_FOUND;
    dev->connected = dev->applet = dev->authenticated = dev->login = 0;
    return EDS_ERR_OK;
}

uint32_t EdsSecGetCardInfo(void *inDeviceRef, EdsSecCardInfo *outCardInfo)
{
    device *dev;
    EdsError err = card_of(inDeviceRef, &dev);
    outCardInfo->cardSerialNumber = err == EDS_ERR_OK ? dev->serial : 0;
    return err;
}

uint32_t EdsSecSelectApplet(void *inDeviceRef, uint32_t inAppletType)
{
    device *dev;
    EdsError err = card_of(inDeviceRef, &dev);
    if (err != EDS_ERR_OK)
        return err;
    if (inAppletType != APPLET_OSK)
        return ERR_SELECT_APPLET;
    dev->applet = APPLET_OSK;
    return EDS_ERR_OK;
}

uint32_t EdsSecAuthentication(void *inDeviceRef, const uint8_t *inAuthKey, uint32_t inKeyLength)
{
    device *dev;
    EdsError err = card_of(inDeviceRef, &dev);
    if (err != EDS_ERR_OK)
        return err;
    if (dev->applet == 0)
        return ERR_SELECT_APPLET;
    dev->authenticated = 1;
    return EDS_ERR_OK;
}

uint32_t EdsSecGetAppletInfo(void *inDeviceRef, EdsSecAppletInfo *outAppletInfo)
{
    static const uint8_t id[8] = { 0xA0, 0x00, 0x00, 0x00, 0x4F, 0x53 };
    device *dev;
    EdsError err = card_of(inDeviceRef, &dev);
    memset(outAppletInfo, 0, sizeof *outAppletInfo);
    if (err != EDS_ERR_OK)
        return err;
    outAppletInfo->appletVersion = APPLET_VERSION;
    outAppletInfo->appletType = APPLET_OSK;
    memcpy(outAppletInfo->appletID, id, sizeof id);
    outAppletInfo->appletStatus = dev->login ? 3 : dev->authenticated ? 2 : 0;
    return EDS_ERR_OK;
}

uint32_t EdsSecGetXMCInfo(void *inDeviceRef, uint32_t inXMCIndex, EdsSecXMCInfo *outXMCInfo)
{
    device *dev;
    EdsError err = card_of(inDeviceRef, &dev);
    memset(outXMCInfo, 0, sizeof *outXMCInfo);
    if (err != EDS_ERR_OK)
        return err;
    if (inXMCIndex != 0)
        return EDS_ERR_INVALID_PARAMETER;
    outXMCInfo->XMCID = dev->card.id;
    return dev->card.id != 0 ? EDS_ERR_OK : ERR_XMC_NOT_ACTIVATED;
}

uint32_t EdsSecActivateXMC(void *inDeviceRef, uint32_t inXMCIndex, EdsSecUserInfo inUserInfo,
                           const char *inPassWord)
{
    device *dev;
    EdsError err = card_of(inDeviceRef, &dev);
    if (err != EDS_ERR_OK)
        return err;
    if (inXMCIndex != 0)
        return EDS_ERR_INVALID_PARAMETER;
    if (dev->card.id != 0)
        return ERR_XMC_ALREADY_ACTIVATED;
    dev->card.id = (uint32_t)time(NULL) ^ (dev->serial * 2654435761u);
    dev->card.id += dev->card.id == 0;
    snprintf(dev->card.user[0].name, 64, "%.15s", inUserInfo.userName);
    snprintf(dev->card.user[0].pass, 64, "%s", inPassWord);
    dev->card.user[0].attr = inUserInfo.userAttribute;
    dev->card.users = 1;
    return save(dev);
}

uint32_t EdsSecInitializeXMC(void *inDeviceRef, uint32_t inXMCIndex)
{
    device *dev;
    EdsError err = card_of(inDeviceRef, &dev);
    if (err == EDS_ERR_OK && dev->card.id != 0)
        err = session_of(inDeviceRef, &dev, 1);
    else if (err == EDS_ERR_OK)
        err = ERR_XMC_NOT_ACTIVATED;
    if (err != EDS_ERR_OK)
        return err;
    memset(&dev->card, 0, sizeof dev->card);
    dev->login = 0;
    return save(dev);
}

uint32_t EdsSecUserLogin(void *inDeviceRef, const char *inUserName, const char *inPassWord,
                         uint32_t *outAttribute)
{
    device *dev;
    EdsError err = card_of(inDeviceRef, &dev);
    *outAttribute = 0;
    if (err != EDS_ERR_OK)
        return err;
    if (dev->card.id == 0)
        return ERR_XMC_NOT_ACTIVATED;
    for (int i = 0; i < dev->card.users; i++)
        if (strcmp(dev->card.user[i].name, inUserName) == 0
            && strcmp(dev->card.user[i].pass, inPassWord) == 0) {
            dev->login = i + 1;
            *outAttribute = dev->card.user[i].attr;
            return EDS_ERR_OK;
        }
    return ERR_USER_LOGIN;
}

uint32_t EdsSecUserLogout(void *inDeviceRef)
{
    device *dev;
    EdsError err = card_of(inDeviceRef, &dev);
    if (err == EDS_ERR_OK)
        dev->login = 0;
    return err;
}

uint32_t EdsSecGetRegisteredUserCount(void *inDeviceRef, uint32_t *outUserCount)
{
    device *dev;
    EdsError err = session_of(inDeviceRef, &dev, 0);
    *outUserCount = err == EDS_ERR_OK ? (uint32_t)dev->card.users : 0;
    return err;
}

uint32_t EdsSecGetRegisteredUserInfo(void *inDeviceRef, uint32_t inIndex, EdsSecUserInfo *outUserInfo)
{
    device *dev;
    EdsError err = session_of(inDeviceRef, &dev, 0);
    memset(outUserInfo, 0, sizeof *outUserInfo);
    if (err != EDS_ERR_OK)
        return err;
    if (inIndex >= (uint32_t)dev->card.users)
        return EDS_ERR_INVALID_PARAMETER;
    snprintf(outUserInfo->userName, sizeof outUserInfo->userName, "%s", dev->card.user[inIndex].name);
    outUserInfo->userAttribute = dev->card.user[inIndex].attr;
    return EDS_ERR_OK;
}

uint32_t EdsSecRegisterUser(void *inDeviceRef, EdsSecUserInfo inUserInfo, const char *inPassWord)
{
    device *dev;
    EdsError err = session_of(inDeviceRef, &dev, 1);
    if (err != EDS_ERR_OK)
        return err;
    if (dev->card.users == MAX_ENTRIES)
        return ERR_REGISTRATION_MAX;
    user *added = &dev->card.user[dev->card.users];
    snprintf(added->name, 64, "%.15s", inUserInfo.userName);
    for (int i = 0; i < dev->card.users; i++)
        if (strcmp(dev->card.user[i].name, added->name) == 0)
            return ERR_SAME_USER;
    snprintf(added->pass, 64, "%s", inPassWord);
    added->attr = inUserInfo.userAttribute;
    dev->card.users++;
    return save(dev);
}

uint32_t EdsSecChangeRegisteredUserPassWordWithIndex(void *inDeviceRef, uint32_t inIndex,
                                                     const char *inPassWord)
{
    device *dev;
    EdsError err = session_of(inDeviceRef, &dev, 1);
    if (err != EDS_ERR_OK)
        return err;
    if (inIndex >= (uint32_t)dev->card.users)
        return EDS_ERR_INVALID_PARAMETER;
    snprintf(dev->card.user[inIndex].pass, 64, "%s", inPassWord);
    return save(dev);
}

uint32_t EdsSecDeleteRegisteredUser(void *inDeviceRef, uint32_t inIndex)
{
    device *dev;
    EdsError err = session_of(inDeviceRef, &dev, 1);
    if (err != EDS_ERR_OK)
        return err;
    if (inIndex == 0)
        return ERR_USER_CANNOT_BE_DELETED;
    if (inIndex >= (uint32_t)dev->card.users)
        return EDS_ERR_INVALID_PARAMETER;
    memmove(&dev->card.user[inIndex], &dev->card.user[inIndex + 1],
            (dev->card.users - inIndex - 1) * sizeof(user));
    dev->card.users--;
    if (dev->login > (int)inIndex + 1)
        dev->login--;
    return save(dev);
}

uint32_t EdsSecGetRegisteredCameraCount(void *inDeviceRef, uint32_t *outCameraCount)
{
    device *dev;
    EdsError err = session_of(inDeviceRef, &dev, 0);
    *outCameraCount = err == EDS_ERR_OK ? (uint32_t)dev->card.cameras : 0;
    return err;
}

uint32_t EdsSecGetRegisteredCameraInfo(void *inDeviceRef, uint32_t inIndex, EdsSecCameraInfo *outCameraInfo)
{
    device *dev;
    EdsError err = session_of(inDeviceRef, &dev, 0);
    memset(outCameraInfo, 0, sizeof *outCameraInfo);
    if (err != EDS_ERR_OK)
        return err;
    if (inIndex >= (uint32_t)dev->card.cameras)
        return EDS_ERR_INVALID_PARAMETER;
    outCameraInfo->modelID = dev->card.camera[inIndex].model;
    outCameraInfo->bodyID = dev->card.camera[inIndex].body;
    utf8_to_utf16(dev->card.camera[inIndex].desc, outCameraInfo->szDescription, 16);
    return EDS_ERR_OK;
}

uint32_t EdsSecRegisterCamera(void *inDeviceRef, EdsSecCameraInfo inCameraInfo)
{
    device *dev;
    EdsError err = session_of(inDeviceRef, &dev, 1);
    if (err != EDS_ERR_OK)
        return err;
    if (dev->card.cameras == MAX_ENTRIES)
        return ERR_REGISTRATION_MAX;
    for (int i = 0; i < dev->card.cameras; i++)
        if (dev->card.camera[i].model == inCameraInfo.modelID && dev->card.camera[i].body == inCameraInfo.bodyID)
            return ERR_SAME_CAMERA;
    camera *added = &dev->card.camera[dev->card.cameras++];
    added->model = inCameraInfo.modelID;
    added->body = inCameraInfo.bodyID;
    utf16_to_utf8(inCameraInfo.szDescription, 16, added->desc);
    return save(dev);
}

uint32_t EdsSecChangeRegisteredCameraDescription(void *inDeviceRef, uint32_t inIndex,
                                                 const char *inDescription)
{
    device *dev;
    EdsError err = session_of(inDeviceRef, &dev, 1);
    uint16_t description[16];
    if (err != EDS_ERR_OK)
        return err;
    if (inIndex >= (uint32_t)dev->card.cameras)
        return EDS_ERR_INVALID_PARAMETER;
    utf8_to_utf16(inDescription, description, 16);
    utf16_to_utf8(description, 16, dev->card.camera[inIndex].desc);
    return save(dev);
}

uint32_t EdsSecDeleteRegisteredCamera(void *inDeviceRef, uint32_t inIndex)
{
    device *dev;
    EdsError err = session_of(inDeviceRef, &dev, 1);
    if (err != EDS_ERR_OK)
        return err;
    if (inIndex >= (uint32_t)dev->card.cameras)
        return EDS_ERR_INVALID_PARAMETER;
    memmove(&dev->card.camera[inIndex], &dev->card.camera[inIndex + 1],
            (dev->card.cameras - inIndex - 1) * sizeof(camera));
    dev->card.cameras--;
    return save(dev);
}

uint32_t EdsSecSetProgressCallback(void *inDeviceRef, EdsProgressCallback inProgressFunc,
                                   uint32_t inProgressOption, void *inContext)
{
    device *dev = eds_object_data(inDeviceRef, EDS_KIND_SECURITY_DEVICE);
    if (dev == NULL)
        return ERR_DEVICE_NOT_FOUND;
    dev->progress = inProgressFunc;
    dev->progress_option = inProgressOption;
    dev->progress_context = inContext;
    return EDS_ERR_OK;
}

/* Writes the card's content to the stream in steps: a header line with the password's check
 * value and the content's, then the content scrambled with the password. */
uint32_t EdsSecBackupLogicalXMC(void *inDeviceRef, uint32_t inXMCIndex, const char *inPassword,
                                void *inBackupStream)
{
    device *dev;
    EdsError err = session_of(inDeviceRef, &dev, 1);
    if (err != EDS_ERR_OK)
        return err;
    if (inXMCIndex != 0)
        return EDS_ERR_INVALID_PARAMETER;
    size_t length;
    char *text = card_text(&dev->card, &length);
    char header[64];
    uint64_t written;
    int size = snprintf(header, sizeof header, "%s %08x %08x\n", BACKUP_MAGIC,
                        fnv(inPassword, strlen(inPassword), 2166136261u), fnv(text, length, 2166136261u));
    scramble(text, length, inPassword);
    err = EdsWrite(inBackupStream, (uint64_t)size, header, &written);
    for (int step = 1; step <= STEPS && err == EDS_ERR_OK; step++) {
        size_t from = length * (step - 1) / STEPS, to = length * step / STEPS;
        usleep(STEP_MS * 1000);
        err = EdsWrite(inBackupStream, to - from, text + from, &written);
        if (err == EDS_ERR_OK)
            report(dev, 100 * step / STEPS);
    }
    free(text);
    return err;
}

/* Takes a backup from the stream in steps, checks it and writes it onto a blank card. */
uint32_t EdsSecRestoreLogicalXMC(void *inDeviceRef, uint32_t inXMCIndex, const char *inPassword,
                                 void *inRestoreStream)
{
    device *dev;
    EdsError err = card_of(inDeviceRef, &dev);
    if (err != EDS_ERR_OK)
        return err;
    if (inXMCIndex != 0)
        return EDS_ERR_INVALID_PARAMETER;
    if (dev->card.id != 0)
        return ERR_XMC_ALREADY_ACTIVATED;
    char data[8192];
    uint64_t length = 0, got = 1;
    while (err == EDS_ERR_OK && got > 0 && length < sizeof data - 1) {
        err = EdsRead(inRestoreStream, sizeof data - 1 - length, data + length, &got);
        length += got;
    }
    if (err != EDS_ERR_OK)
        return err;
    for (int step = 1; step <= STEPS; step++) {
        usleep(STEP_MS * 1000);
        report(dev, 100 * step / STEPS);
    }
    data[length] = '\0';
    char *text = strchr(data, '\n');
    unsigned password_check, content_check;
    if (text == NULL || sscanf(data, BACKUP_MAGIC " %8x %8x", &password_check, &content_check) != 2)
        return ERR_INVALID_BACKUP_FILE;
    if (password_check != fnv(inPassword, strlen(inPassword), 2166136261u))
        return ERR_INVALID_PASSWORD;
    text++;
    size_t text_length = length - (size_t)(text - data);
    xmc restored;
    scramble(text, text_length, inPassword);
    if (fnv(text, text_length, 2166136261u) != content_check || !parse_card(text, &restored)
        || restored.id == 0)
        return ERR_INVALID_BACKUP_FILE;
    dev->card = restored;
    return save(dev);
}
