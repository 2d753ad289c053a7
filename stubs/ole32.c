/* Stand-in for COM's class creation (ole32's CoCreateInstance) and for the native server's
 * classes that CarAPILib wraps. Mono loads it as libole32.so in place of ole32.dll. No device,
 * vehicle bus or emulator is behind it: each answer is computed from the calls made.
 * Build: gcc -shared -fPIC -o stubs/libole32.so stubs/ole32.c */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef uint16_t WCHAR;
typedef int16_t VARIANT_BOOL;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { uint16_t vt, r1, r2, r3; union { int32_t i4; WCHAR *bstr; } v; void *rec; } VARIANT;

#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_FAIL ((HRESULT)0x80004005)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define VB(x) ((x) ? -1 : 0)

static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IDispatch = {0x00020400, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IDiagnosticsDevice = {0x5F110D31, 0xA21A, 0x450C, {0xA8, 0x6F, 0x56, 0xD8, 0x93, 0x20, 0x6E, 0x4E}};
static const GUID IID_IECUFinder = {0x719B1281, 0x1B4E, 0x4DC7, {0x88, 0x28, 0xAA, 0x78, 0x1A, 0xAA, 0xEA, 0x18}};
static const GUID IID_IEmulatorExecutor = {0x9F8C61A4, 0x630A, 0x4423, {0xB4, 0xC9, 0xF9, 0x0F, 0xDB, 0xCE, 0xC8, 0x94}};

/* The six device classes in DeviceType order, then the ECU finder and the emulator executor. */
static const GUID CLSIDS[8] = {
    {0x7352F663, 0xCC57, 0x43BC, {0xA4, 0x32, 0x4C, 0xC9, 0x23, 0x6B, 0xA9, 0x23}},
    {0x2A522F2A, 0x1AA1, 0x4394, {0x83, 0x78, 0x20, 0xB6, 0x5B, 0x06, 0x4E, 0x2B}},
    {0xEB44177F, 0x5F6D, 0x4C97, {0x82, 0xF4, 0xB9, 0x5B, 0x93, 0x88, 0x6F, 0x45}},
    {0xB56EAB42, 0x0415, 0x4E73, {0x99, 0x14, 0x10, 0xBA, 0xCA, 0xC1, 0x80, 0xDE}},
    {0x051904F9, 0xD37A, 0x4E4B, {0x8E, 0xE5, 0xDD, 0xB0, 0xB6, 0xC8, 0x21, 0x68}},
    {0x83F97807, 0xD0EA, 0x4D37, {0x8B, 0x8D, 0x36, 0xB7, 0x99, 0x0F, 0xB2, 0x88}},
    {0x68FB1425, 0x6568, 0x4F4B, {0xB4, 0x77, 0x55, 0x4F, 0xAE, 0x15, 0xB3, 0x47}},
    {0x37DDC381, 0x4B82, 0x4A9A, {0xAB, 0x72, 0xEB, 0x66, 0xEC, 0xE1, 0x1E, 0xAD}},
};

/* DeviceFunctionality bits each device class supports: Diagnostics, CAN, RC. */
static const int SUPPORTED[6] = {1, 1 | 2, 1, 1 | 4, 1, 1 | 2};

typedef struct { void **vtbl; int refs; const GUID *iid; } Obj;
typedef struct { Obj o; int type, attached, opened; char *serial, *guid; } Device;
typedef struct { Obj o; const Device *owner; int functionality; } Pointer;
typedef struct { Obj o; int running, count, found; char **ecus; } Finder;
typedef struct { Obj o; int executing; } Emulator;

static void *device_vtbl[17], *pointer_vtbl[7], *finder_vtbl[12], *emulator_vtbl[8];

static char *utf8(const WCHAR *s)
{
    size_t n = 0;
    while (s && s[n]) n++;
    char *out = malloc(3 * n + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) *p++ = 0xC0 | c >> 6;
        else if (c < 0x10000) *p++ = 0xE0 | c >> 12, *p++ = 0x80 | (c >> 6 & 63);
        else *p++ = 0xF0 | c >> 18, *p++ = 0x80 | (c >> 12 & 63), *p++ = 0x80 | (c >> 6 & 63);
        if (c >= 0x80) *p++ = 0x80 | (c & 63);
    }
    *p = 0;
    return out;
}

static Obj *create(size_t size, void **vtbl, const GUID *iid)
{
    Obj *o = calloc(1, size);
    o->vtbl = vtbl, o->refs = 1, o->iid = iid;
    return o;
}

static HRESULT QueryInterface(Obj *o, const GUID *iid, void **out)
{
    if (memcmp(iid, &IID_IUnknown, sizeof *iid) && memcmp(iid, &IID_IDispatch, sizeof *iid) && memcmp(iid, o->iid, sizeof *iid)) {
        *out = NULL;
        return E_NOINTERFACE;
    }
    __atomic_add_fetch(&o->refs, 1, __ATOMIC_SEQ_CST);
    *out = o;
    return 0;
}

static uint32_t AddRef(Obj *o) { return __atomic_add_fetch(&o->refs, 1, __ATOMIC_SEQ_CST); }

static HRESULT Clear(Finder *f)
{
    while (f->count) free(f->ecus[--f->count]);
    f->found = 0;
    return 0;
}

static uint32_t Release(Obj *o)
{
    int refs = __atomic_sub_fetch(&o->refs, 1, __ATOMIC_SEQ_CST);
    if (refs) return refs;
    if (o->vtbl == (void *)device_vtbl) free(((Device *)o)->serial), free(((Device *)o)->guid);
    if (o->vtbl == (void *)finder_vtbl) Clear((Finder *)o), free(((Finder *)o)->ecus);
    free(o);
    return 0;
}

static HRESULT NotImplemented(void) { return E_NOTIMPL; }

/* Diagnostics devices. A functionality outside DeviceFunctionality is not supported. */
static int bit(int functionality) { return functionality >= 0 && functionality < 3 ? 1 << functionality : 0; }

static HRESULT AttachDevice(Device *d, int type, const WCHAR *serial, const WCHAR *guid, VARIANT_BOOL *ok)
{
    *ok = VB(type == d->type && serial && *serial);
    if (!*ok) return 0;
    free(d->serial), free(d->guid);
    d->serial = utf8(serial), d->guid = utf8(guid), d->attached = 1;
    return 0;
}

static HRESULT DetachDevice(Device *d) { d->opened = d->attached = 0; return 0; }

static HRESULT IsSupported(Device *d, int f, VARIANT_BOOL *ok) { *ok = VB(SUPPORTED[d->type] & bit(f)); return 0; }

static int available(Device *d, int f) { return d->attached && (SUPPORTED[d->type] & bit(f)) && !(d->opened & bit(f)); }

static HRESULT IsAvailable(Device *d, int f, VARIANT_BOOL *ok) { *ok = VB(available(d, f)); return 0; }

static HRESULT IsOpened(Device *d, int f, VARIANT_BOOL *ok) { *ok = VB(d->opened & bit(f)); return 0; }

static HRESULT Open(Device *d, int f)
{
    if (!available(d, f)) return E_FAIL;
    d->opened |= bit(f);
    return 0;
}

static HRESULT Close(Device *d, int f)
{
    if (!(d->opened & bit(f))) return E_FAIL;
    d->opened &= ~bit(f);
    return 0;
}

static HRESULT Catch(Device *d, int f, Pointer **out)
{
    *out = NULL;
    if (!(d->opened & bit(f))) return E_FAIL;
    *out = (Pointer *)create(sizeof(Pointer), pointer_vtbl, &IID_IUnknown);
    (*out)->owner = d, (*out)->functionality = f;
    return 0;
}

static HRESULT ReleasePointer(Device *d, int f, Pointer *p)
{
    if (!p || p->o.vtbl != (void *)pointer_vtbl || p->owner != d || p->functionality != f) return E_INVALIDARG;
    p->functionality = -1;
    return 0;
}

/* The ECU finder. */
static HRESULT Load(Finder *f, VARIANT v, VARIANT_BOOL *ok)
{
    char number[12];
    *ok = VB(v.vt == 3 || v.vt == 8);
    if (!*ok) return 0;
    if (v.vt == 3) snprintf(number, sizeof number, "%d", v.v.i4);
    f->ecus = realloc(f->ecus, (f->count + 1) * sizeof *f->ecus);
    f->ecus[f->count++] = v.vt == 3 ? strdup(number) : utf8(v.v.bstr);
    return 0;
}

static HRESULT Start(Finder *f, VARIANT_BOOL *ok)
{
    *ok = VB(f->count && !f->running);
    if (*ok) f->running = 1;
    return 0;
}

/* No vehicle bus is behind the stand-in: every ECU loaded when a run stops counts as found. */
static HRESULT Stop(Finder *f, VARIANT_BOOL *ok)
{
    *ok = VB(f->running);
    if (*ok) f->running = 0, f->found = f->count;
    return 0;
}

static HRESULT ExportToXML(Finder *f, const WCHAR *fileName, VARIANT_BOOL *ok)
{
    char *path = utf8(fileName);
    FILE *out = *path ? fopen(path, "w") : NULL;
    free(path);
    *ok = VB(out);
    if (!out) return 0;
    fputs("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<ECUs>\n", out);
    for (int i = 0; i < f->count; i++) {
        fprintf(out, "  <ECU found=\"%s\">", i < f->found ? "true" : "false");
        for (const char *c = f->ecus[i]; *c; c++)
            fputs(*c == '&' ? "&amp;" : *c == '<' ? "&lt;" : *c == '>' ? "&gt;" : (char[]){*c, 0}, out);
        fputs("</ECU>\n", out);
    }
    fputs("</ECUs>\n", out);
    *ok = VB(!fclose(out));
    return 0;
}

/* The emulator executor executes from its creation until terminated. */
static HRESULT TerminateExecution(Emulator *e)
{
    if (!e->executing) return E_FAIL;
    e->executing = 0;
    return 0;
}

#define IDISPATCH QueryInterface, AddRef, Release, NotImplemented, NotImplemented, NotImplemented, NotImplemented
static void *device_vtbl[17] = {IDISPATCH, AttachDevice, DetachDevice, IsSupported, IsAvailable, IsOpened, Open, Close, IsOpened, Catch, ReleasePointer};
static void *pointer_vtbl[7] = {IDISPATCH};
static void *finder_vtbl[12] = {IDISPATCH, Clear, Load, Start, Stop, ExportToXML};
static void *emulator_vtbl[8] = {IDISPATCH, TerminateExecution};

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
    int c = 0;
    Obj *o;
    while (c < 8 && memcmp(clsid, &CLSIDS[c], sizeof *clsid)) c++;
    *out = NULL;
    if (c == 8) return REGDB_E_CLASSNOTREG;
    if (c < 6) o = create(sizeof(Device), device_vtbl, &IID_IDiagnosticsDevice), ((Device *)o)->type = c;
    else if (c == 6) o = create(sizeof(Finder), finder_vtbl, &IID_IECUFinder);
    else o = create(sizeof(Emulator), emulator_vtbl, &IID_IEmulatorExecutor), ((Emulator *)o)->executing = 1;
    HRESULT hr = QueryInterface(o, iid, out);
    Release(o);
    return hr;
}
