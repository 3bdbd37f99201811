/* Stand-in, not the real thing: Windows COM activation (ole32's CoCreateInstance) and the native pen-manager
   component with its pens, which this machine lacks. Built into libole32.so, which Mono loads for "ole32.dll".
   The pens, their strokes and errors come from the text file named by PEN_SESSION (see the README). */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef uint16_t *BSTR;
typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;
typedef void (*Fn)(void);

#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define IS(g, id) (memcmp(g, &id, sizeof(GUID)) == 0)
#define MAXPENS 16
#define MAXSINKS 16
#define MAXVERTICES 32

static const GUID IID_IUnknown = {0, 0, 0, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IDispatch = {0x00020400, 0, 0, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IPenManager = {0x4EAB346B, 0xAA3D, 0x42BE, {0x9E, 0x32, 0x35, 0x93, 0xD3, 0x9E, 0xB8, 0x83}};
static const GUID IID_IConnectionPointContainer = {0xB196B284, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};
static const GUID IID_IConnectionPoint = {0xB196B286, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};
static const GUID IID__IPenManagerEvents = {0xB8C60D50, 0x006D, 0x4FA2, {0x89, 0xEB, 0xC2, 0x36, 0xCC, 0x0B, 0x98, 0x15}};
static const GUID CLSID_PenManagerClass = {0x3DB13CB8, 0x7096, 0x4207, {0xA9, 0xE0, 0xC9, 0x34, 0x82, 0xAA, 0x79, 0xFC}};

typedef struct {
    char serial[64], info[5][64]; /* product, report, hardware and software versions, BT address */
    int type, connected, mmi, hover;
    uint16_t vid, pid, timeOn, timeOff, timeout[2], area[256], report[256][2];
    uint8_t frameRate;
    int vertices[5]; /* by tip type */
    float outline[5][MAXVERTICES][2];
} Pen;

struct Manager;
typedef struct { Fn *vtable; struct Manager *m; } Face; /* one of the object's interface pointers */

typedef struct Manager {
    Face manager, container, point;
    int refs, pens, lines, sinks, cookies;
    Pen pen[MAXPENS];
    char line[256][128]; /* the down, dot, up, error and decoding lines that Start plays */
    struct { void *sink; uint32_t cookie; } sink[MAXSINKS];
} Manager;

static BSTR bstr(const char *s) {
    uint32_t n = strlen(s), *p = malloc(4 + 2 * n + 2);
    BSTR b = (BSTR)(p + 1);
    *p = 2 * n;
    for (uint32_t i = 0; i <= n; i++) b[i] = (unsigned char)s[i];
    return b;
}

static Pen *find(Manager *m, const char *serial) {
    for (int i = 0; i < m->pens; i++)
        if (strcmp(m->pen[i].serial, serial) == 0) return &m->pen[i];
    return NULL;
}

static Pen *connected(Manager *m, BSTR serial) {
    char s[64];
    int i = 0;
    for (; serial && serial[i] && i < 63; i++) s[i] = (char)serial[i];
    s[i] = 0;
    Pen *p = find(m, s);
    return p && p->connected ? p : NULL;
}

/* Calls slot 7 + event on every advised sink: 0 PenConnected, 1 PenDisconnected, 2 PenDown, 3 NewCoordinate,
   4 PenUp, 5 PenError, 6 DecodingStatus. */
static void fire(Manager *m, int event, const char *serial, int value, float x, float y) {
    BSTR b = bstr(serial);
    for (int i = 0; i < m->sinks; i++) {
        void *sink = m->sink[i].sink;
        Fn f = (*(Fn **)sink)[7 + event];
        if (event == 3) ((HRESULT (*)(void *, BSTR, float, float, uint8_t))f)(sink, b, x, y, (uint8_t)value);
        else if (event == 1 || event == 4) ((HRESULT (*)(void *, BSTR))f)(sink, b);
        else ((HRESULT (*)(void *, BSTR, int32_t))f)(sink, b, value);
    }
    free((uint32_t *)b - 1);
}

static void disconnect(Manager *m, Pen *p) {
    p->connected = 0;
    fire(m, 1, p->serial, 0, 0, 0);
}

static void release(void *unknown) { ((HRESULT (*)(void *))(*(Fn **)unknown)[2])(unknown); }

static HRESULT AddRef(Face *f) { return ++f->m->refs; }

static HRESULT Release(Face *f) {
    Manager *m = f->m;
    if (--m->refs) return m->refs;
    for (int i = 0; i < m->sinks; i++) release(m->sink[i].sink);
    free(m);
    return 0;
}

static HRESULT give(Face *face, void **out) {
    *out = face;
    if (!face) return E_NOINTERFACE;
    AddRef(face);
    return 0;
}

static HRESULT ManagerQueryInterface(Face *f, const GUID *iid, void **out) {
    Manager *m = f->m;
    if (IS(iid, IID_IUnknown) || IS(iid, IID_IDispatch) || IS(iid, IID_IPenManager)) return give(&m->manager, out);
    return give(IS(iid, IID_IConnectionPointContainer) ? &m->container : NULL, out);
}

static HRESULT NotImpl(void) { return E_NOTIMPL; }

static HRESULT FindConnectionPoint(Face *f, const GUID *iid, void **out) {
    if (IS(iid, IID__IPenManagerEvents)) return give(&f->m->point, out);
    *out = NULL;
    return (HRESULT)0x80040200; /* CONNECT_E_NOCONNECTION */
}

static HRESULT PointQueryInterface(Face *f, const GUID *iid, void **out) {
    return give(IS(iid, IID_IUnknown) || IS(iid, IID_IConnectionPoint) ? f : NULL, out);
}

static HRESULT Advise(Face *f, void *unknown, uint32_t *cookie) {
    Manager *m = f->m;
    void *sink;
    if (m->sinks == MAXSINKS) return (HRESULT)0x80040201; /* CONNECT_E_ADVISELIMIT */
    if (((HRESULT (*)(void *, const GUID *, void **))(*(Fn **)unknown)[0])(unknown, &IID__IPenManagerEvents, &sink) < 0)
        return (HRESULT)0x80040202; /* CONNECT_E_CANNOTCONNECT */
    m->sink[m->sinks].sink = sink;
    *cookie = m->sink[m->sinks++].cookie = ++m->cookies;
    return 0;
}

static HRESULT Unadvise(Face *f, uint32_t cookie) {
    Manager *m = f->m;
    for (int i = 0; i < m->sinks; i++)
        if (m->sink[i].cookie == cookie) {
            void *sink = m->sink[i].sink;
            m->sink[i] = m->sink[--m->sinks];
            release(sink);
            return 0;
        }
    return (HRESULT)0x80040200; /* CONNECT_E_NOCONNECTION */
}

static HRESULT Start(Face *f) {
    Manager *m = f->m;
    char serial[64];
    int value;
    float x, y;
    for (int i = 0; i < m->pens; i++) {
        m->pen[i].connected = 1;
        fire(m, 0, m->pen[i].serial, m->pen[i].type, 0, 0);
    }
    for (int i = 0; i < m->lines; i++) {
        const char *l = m->line[i];
        if (sscanf(l, "down %63s %d", serial, &value) == 2) fire(m, 2, serial, value, 0, 0);
        else if (sscanf(l, "dot %63s %f %f %d", serial, &x, &y, &value) == 4) fire(m, 3, serial, value, x, y);
        else if (sscanf(l, "up %63s", serial) == 1) fire(m, 4, serial, 0, 0, 0);
        else if (sscanf(l, "error %63s %d", serial, &value) == 2) fire(m, 5, serial, value, 0, 0);
        else if (sscanf(l, "decoding %63s %d", serial, &value) == 2) fire(m, 6, serial, value, 0, 0);
    }
    return 0;
}

/* Stop and DisconnectBTStreamer */
static HRESULT DisconnectAll(Face *f) {
    for (int i = 0; i < f->m->pens; i++)
        if (f->m->pen[i].connected) disconnect(f->m, &f->m->pen[i]);
    return 0;
}

#define PEN Pen *p = connected(f->m, serial); if (!p) return E_INVALIDARG

static HRESULT ShutdownPen(Face *f, BSTR serial) {
    PEN;
    disconnect(f->m, p);
    return 0;
}

static HRESULT GetPenInfo(Face *f, BSTR serial, BSTR *product, BSTR *reportVersion, BSTR *hwVersion, BSTR *swVersion,
                          BSTR *btAddress, uint16_t *vid, uint16_t *pid, uint8_t *frameRate) {
    PEN;
    BSTR *out[] = {product, reportVersion, hwVersion, swVersion, btAddress};
    for (int i = 0; i < 5; i++) *out[i] = bstr(p->info[i]);
    *vid = p->vid;
    *pid = p->pid;
    *frameRate = p->frameRate;
    return 0;
}

static HRESULT GetPenTimeout(Face *f, BSTR serial, uint32_t type, uint16_t *value) {
    PEN;
    if (type > 1) return E_INVALIDARG;
    *value = p->timeout[type];
    return 0;
}

static HRESULT SetPenTimeout(Face *f, BSTR serial, uint32_t type, uint16_t value) {
    PEN;
    if (type > 1) return E_INVALIDARG;
    p->timeout[type] = value;
    return 0;
}

static HRESULT GetPenActionArea(Face *f, BSTR serial, uint8_t type, uint16_t *value) {
    PEN;
    *value = p->area[type];
    return 0;
}

static HRESULT SetPenActionArea(Face *f, BSTR serial, uint8_t type, uint16_t value) {
    PEN;
    p->area[type] = value;
    return 0;
}

static HRESULT internalSetReport(Face *f, BSTR serial, uint8_t id, uint16_t data, int16_t useControlChannel) {
    PEN;
    p->report[id][useControlChannel != 0] = data;
    return 0;
}

static HRESULT internalGetReport(Face *f, BSTR serial, uint8_t id, int16_t useControlChannel, uint16_t *data) {
    PEN;
    *data = p->report[id][useControlChannel != 0];
    return 0;
}

/* The LED: steady codes 1 to 3, the same plus 128 to pulse, 0 and 255 off. */
static HRESULT SetPenMMI(Face *f, BSTR serial, int32_t action, uint16_t timeOn, uint16_t timeOff) {
    static const char *colour[] = {"off", "green", "red", "yellow"};
    PEN;
    int c = action & 127;
    if (!(action >= 0 && action <= 3) && !(action >= 129 && action <= 131) && action != 255) return E_INVALIDARG;
    p->mmi = action;
    p->timeOn = timeOn;
    p->timeOff = timeOff;
    if (action == 255) printf("pen %s LED: host-controlled off\n", p->serial);
    else if (action & 128) printf("pen %s LED: pulsing %s, on %u off %u\n", p->serial, colour[c], timeOn, timeOff);
    else printf("pen %s LED: %s%s\n", p->serial, c ? "steady " : "", colour[c]);
    fflush(stdout);
    return 0;
}

static HRESULT SetPenHoverMode(Face *f, BSTR serial, int16_t hoverMode) {
    PEN;
    p->hover = hoverMode != 0;
    printf("pen %s hover: %s\n", p->serial, p->hover ? "on" : "off");
    fflush(stdout);
    return 0;
}

static HRESULT GetEraserNbrOfVertices(Face *f, BSTR serial, uint32_t tip, uint16_t *count) {
    PEN;
    *count = tip < 5 ? p->vertices[tip] : 0;
    return 0;
}

static HRESULT GetEraserVertex(Face *f, BSTR serial, uint32_t tip, uint16_t index, float *x, float *y) {
    PEN;
    if (tip >= 5 || index >= p->vertices[tip]) return E_INVALIDARG;
    *x = p->outline[tip][index][0];
    *y = p->outline[tip][index][1];
    return 0;
}

static int load(Manager *m, const char *path) {
    FILE *file = fopen(path, "r");
    char l[512], kind[16], serial[64];
    int n;
    if (!file) return 0;
    while (fgets(l, sizeof l, file)) {
        if (sscanf(l, "%15s %63s %n", kind, serial, &n) < 2 || kind[0] == '#') continue;
        if (strcmp(kind, "pen") == 0 && m->pens < MAXPENS) {
            Pen *p = &m->pen[m->pens++];
            strcpy(p->serial, serial);
            sscanf(l + n, "%d %63s %63s %63s %63s %63s %hu %hu %hhu", &p->type, p->info[0], p->info[1], p->info[2],
                   p->info[3], p->info[4], &p->vid, &p->pid, &p->frameRate);
        } else if (strcmp(kind, "eraser") == 0) {
            Pen *p = find(m, serial);
            char *s = l + n;
            unsigned tip = strtoul(s, &s, 10);
            float x, y;
            while (p && tip < 5 && p->vertices[tip] < MAXVERTICES && sscanf(s, "%f %f%n", &x, &y, &n) == 2) {
                p->outline[tip][p->vertices[tip]][0] = x;
                p->outline[tip][p->vertices[tip]++][1] = y;
                s += n;
            }
        } else if (m->lines < 256) snprintf(m->line[m->lines++], sizeof m->line[0], "%s", l);
    }
    fclose(file);
    return 1;
}

static Fn managerVtable[] = {
    (Fn)ManagerQueryInterface, (Fn)AddRef, (Fn)Release, (Fn)NotImpl, (Fn)NotImpl, (Fn)NotImpl, (Fn)NotImpl,
    (Fn)DisconnectAll, (Fn)GetPenInfo, (Fn)GetPenActionArea, (Fn)SetPenMMI, (Fn)Start, (Fn)DisconnectAll,
    (Fn)GetPenTimeout, (Fn)SetPenTimeout, (Fn)SetPenActionArea, (Fn)ShutdownPen, (Fn)GetEraserNbrOfVertices,
    (Fn)GetEraserVertex, (Fn)SetPenHoverMode, (Fn)internalSetReport, (Fn)internalGetReport};
static Fn containerVtable[] = {(Fn)ManagerQueryInterface, (Fn)AddRef, (Fn)Release, (Fn)NotImpl, (Fn)FindConnectionPoint};
static Fn pointVtable[] = {(Fn)PointQueryInterface, (Fn)AddRef, (Fn)Release, (Fn)NotImpl, (Fn)NotImpl,
                           (Fn)Advise, (Fn)Unadvise, (Fn)NotImpl};

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out) {
    const char *session = getenv("PEN_SESSION");
    Manager *m;
    *out = NULL;
    if (!IS(clsid, CLSID_PenManagerClass)) return (HRESULT)0x80040154; /* REGDB_E_CLASSNOTREG */
    m = calloc(1, sizeof *m);
    m->manager = (Face){managerVtable, m};
    m->container = (Face){containerVtable, m};
    m->point = (Face){pointVtable, m};
    m->refs = 1;
    if (session && !load(m, session)) {
        free(m);
        return (HRESULT)0x80070002; /* the session file is not found */
    }
    HRESULT hr = ManagerQueryInterface(&m->manager, iid, out);
    Release(&m->manager);
    return hr;
}
