/* Stand-in for Windows' COM runtime (ole32.dll) and the MidaDex BarCode server, so that Mono can run Interop.MidaDex on Linux. It draws no bars: it keeps the size, writes a white bitmap or an empty enhanced metafile of that size, and hands out a picture of that size. */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef void (*Slot)(void);
typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_FAIL ((HRESULT)0x80004005)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IDispatch = { 0x00020400, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID CLSID_BarCodeClass = { 0x0C3874AA, 0xAB39, 0x4B5E, { 0xA7, 0x68, 0x45, 0xF3, 0xCE, 0x6C, 0x68, 0x19 } };
static const GUID IID_IBarCode = { 0x1680A706, 0x5DD3, 0x4FE1, { 0xA1, 0xBA, 0xB2, 0xB4, 0xFB, 0x7F, 0x00, 0xDD } };
static const GUID IID_IPicture = { 0x7BF80980, 0xBF32, 0x101A, { 0x8B, 0xBB, 0x00, 0xAA, 0x00, 0x30, 0x0C, 0xAB } };
static const GUID IID_IPictureDisp = { 0x7BF80981, 0xBF32, 0x101A, { 0x8B, 0xBB, 0x00, 0xAA, 0x00, 0x30, 0x0C, 0xAB } };

typedef struct {
    const Slot *vtable;
    uint32_t refs;
    int32_t x, y;
    int32_t override;
} Object;

static int same(const GUID *a, const GUID *b) {
    return memcmp(a, b, sizeof(GUID)) == 0;
}

static HRESULT QueryInterface(Object *self, const GUID *iid, void **out, const GUID *own, const GUID *other) {
    if (same(iid, &IID_IUnknown) || same(iid, own) || same(iid, other)) {
        self->refs++;
        *out = self;
        return S_OK;
    }
    *out = NULL;
    return E_NOINTERFACE;
}

static uint32_t AddRef(Object *self) {
    return ++self->refs;
}

static uint32_t Release(Object *self) {
    uint32_t refs = --self->refs;
    if (refs == 0)
        free(self);
    return refs;
}

static HRESULT NotImplemented(void) {
    return E_NOTIMPL;
}

static Object *New(const Slot *vtable, int32_t x, int32_t y) {
    Object *self = calloc(1, sizeof(Object));
    if (self) {
        self->vtable = vtable;
        self->refs = 1;
        self->x = x;
        self->y = y;
    }
    return self;
}

static int32_t Himetric(int32_t pixels) {
    return (int32_t)((int64_t)pixels * 2540 / 96);
}

static HRESULT PictureQueryInterface(Object *self, const GUID *iid, void **out) {
    return QueryInterface(self, iid, out, &IID_IPicture, &IID_IPictureDisp);
}

static HRESULT get_Type(Object *self, int16_t *type) {
    (void)self;
    *type = 4;
    return S_OK;
}

static HRESULT get_Width(Object *self, int32_t *width) {
    *width = Himetric(self->x);
    return S_OK;
}

static HRESULT get_Height(Object *self, int32_t *height) {
    *height = Himetric(self->y);
    return S_OK;
}

static const Slot picture_vtable[] = {
    (Slot)PictureQueryInterface, (Slot)AddRef, (Slot)Release,
    (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented,
    (Slot)get_Type, (Slot)get_Width, (Slot)get_Height,
    (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented,
    (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented,
    (Slot)NotImplemented
};

static FILE *Open(const uint16_t *path) {
    size_t size = path ? ((const uint32_t *)path)[-1] : 0, left = size * 2 + 1;
    char *name = calloc(left, 1), *in = (char *)path, *out = name;
    iconv_t utf8 = iconv_open("UTF-8", "UTF-16LE");
    FILE *file = NULL;
    if (name && utf8 != (iconv_t)-1 && iconv(utf8, &in, &size, &out, &left) != (size_t)-1)
        file = fopen(name, "wb");
    if (utf8 != (iconv_t)-1)
        iconv_close(utf8);
    free(name);
    return file;
}

static void Put(uint8_t *at, uint32_t value, int bytes) {
    for (int i = 0; i < bytes; i++)
        at[i] = (uint8_t)(value >> (8 * i));
}

static HRESULT Close(FILE *file, int written) {
    return fclose(file) == 0 && written ? S_OK : E_FAIL;
}

static HRESULT BarCodeQueryInterface(Object *self, const GUID *iid, void **out) {
    return QueryInterface(self, iid, out, &IID_IDispatch, &IID_IBarCode);
}

static HRESULT SaveBarCode(Object *self, const uint16_t *path) {
    uint32_t row = ((uint32_t)self->x * 3 + 3) & ~3u;
    uint8_t header[54] = { 'B', 'M' };
    uint8_t *line = calloc(row + 1, 1);
    FILE *file = line ? Open(path) : NULL;
    int written;
    if (!file) {
        free(line);
        return E_FAIL;
    }
    Put(header + 2, 54 + row * self->y, 4);
    Put(header + 10, 54, 4);
    Put(header + 14, 40, 4);
    Put(header + 18, self->x, 4);
    Put(header + 22, self->y, 4);
    Put(header + 26, 1, 2);
    Put(header + 28, 24, 2);
    Put(header + 34, row * self->y, 4);
    Put(header + 38, 3780, 4);
    Put(header + 42, 3780, 4);
    written = fwrite(header, sizeof header, 1, file) == 1;
    memset(line, 0xFF, (size_t)self->x * 3);
    for (int32_t i = 0; written && i < self->y; i++)
        written = fwrite(line, row, 1, file) == 1;
    free(line);
    return Close(file, written);
}

static HRESULT SetPixelsXY(Object *self, int32_t x, int32_t y) {
    self->x = x;
    self->y = y;
    return S_OK;
}

static HRESULT GetEnhWMF(Object *self, void **picture) {
    *picture = New(picture_vtable, self->x, self->y);
    return *picture ? S_OK : E_FAIL;
}

static HRESULT OverrideSetPixels(Object *self, int32_t override) {
    self->override = override;
    return S_OK;
}

static HRESULT SaveEnhWMF(Object *self, const uint16_t *path) {
    uint8_t data[108] = { 0 };
    FILE *file = Open(path);
    if (!file)
        return E_FAIL;
    Put(data, 1, 4);
    Put(data + 4, 88, 4);
    Put(data + 16, self->x - 1, 4);
    Put(data + 20, self->y - 1, 4);
    Put(data + 32, Himetric(self->x) - 1, 4);
    Put(data + 36, Himetric(self->y) - 1, 4);
    Put(data + 40, 0x464D4520, 4);
    Put(data + 44, 0x10000, 4);
    Put(data + 48, sizeof data, 4);
    Put(data + 52, 2, 4);
    Put(data + 56, 1, 2);
    Put(data + 72, self->x, 4);
    Put(data + 76, self->y, 4);
    Put(data + 80, Himetric(self->x) / 100, 4);
    Put(data + 84, Himetric(self->y) / 100, 4);
    Put(data + 88, 14, 4);
    Put(data + 92, 20, 4);
    Put(data + 100, 16, 4);
    Put(data + 104, 20, 4);
    return Close(file, fwrite(data, sizeof data, 1, file) == 1);
}

static HRESULT GetXPixels(Object *self, int32_t *x) {
    *x = self->x;
    return S_OK;
}

static HRESULT GetYPixels(Object *self, int32_t *y) {
    *y = self->y;
    return S_OK;
}

static const Slot barcode_vtable[] = {
    (Slot)BarCodeQueryInterface, (Slot)AddRef, (Slot)Release,
    (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented,
    (Slot)SaveBarCode, (Slot)SetPixelsXY, (Slot)GetEnhWMF, (Slot)OverrideSetPixels,
    (Slot)SaveEnhWMF, (Slot)GetXPixels, (Slot)GetYPixels
};

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out) {
    Object *self;
    HRESULT hr;
    (void)outer;
    (void)context;
    *out = NULL;
    if (!same(clsid, &CLSID_BarCodeClass))
        return REGDB_E_CLASSNOTREG;
    self = New(barcode_vtable, 0, 0);
    if (!self)
        return E_FAIL;
    hr = BarCodeQueryInterface(self, iid, out);
    Release(self);
    return hr;
}
