/* Stand-in for the Windows print spooler (a plain replacement written from its caller, Helpers
 * Printing/NativeMethods.cs; see README "Stand-ins"): the winspool.drv functions the toolbox calls,
 * the COM port defaults of kernel32.dll and the setupapi.dll device calls (Jalmetix.Helpers.dll.config
 * maps both DLL names to this library). Strings are UTF-16; each enumeration fills its buffer with
 * the structs followed by their strings, and too small a buffer (the sizing call) fails with
 * ERROR_INSUFFICIENT_BUFFER and the size needed. Errors the Win32 way: 0 is returned and errno
 * holds the Win32 code (SetLastError=true reads errno on Mono).
 *
 * The state is one text file, $JALMETIX_SPOOLER_STATE (default $JALMETIX_STANDIN_DIR/spooler.txt),
 * read and written under a file lock by every call, so separate processes see one spooler. A
 * missing or empty file is a spooler with nothing installed: only the machine's local ports
 * (COM1:-COM4:, LPT1:-LPT3:, FILE:) and built-in forms. One line per item, tab-separated fields:
 *   driver   <name>  [<hardware id>]
 *   port     <name>  <monitor: Local Port | Standard TCP/IP Port | another, without Xcv>  [<ip>]
 *   printer  <name>  <port>  <driver>  [<share name>  <attributes>  <status>  <jobs>]
 *   form     <name>  <flags, 1 = built-in>  <width>  <height>  <left>  <top>  <right>  <bottom>
 *   comm     <port>  <baud>  <parity>  <data bits>  <stop bits>  <DCB flag word>
 * Attributes 8 = shared, 4 = the default printer; form sizes in 1/1000 mm. A COM port without a
 * comm line has the default 9600 baud, no parity, 8 data bits, 1 stop bit, no handshake. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <libgen.h>
#include <limits.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <unistd.h>

typedef uint16_t WCHAR;
typedef uint32_t DWORD;
typedef int BOOL;

enum {
    ERROR_FILE_NOT_FOUND = 2, ERROR_INVALID_HANDLE = 6, ERROR_NOT_ENOUGH_MEMORY = 8,
    ERROR_WRITE_FAULT = 29, ERROR_FILE_EXISTS = 80, ERROR_INVALID_PARAMETER = 87,
    ERROR_INSUFFICIENT_BUFFER = 122, ERROR_INVALID_LEVEL = 124, ERROR_ALREADY_EXISTS = 183,
    ERROR_NO_MORE_ITEMS = 259, RPC_S_SERVER_UNAVAILABLE = 1722, ERROR_UNKNOWN_PORT = 1796,
    ERROR_UNKNOWN_PRINTER_DRIVER = 1797, ERROR_INVALID_PRINTER_NAME = 1801,
    ERROR_PRINTER_ALREADY_EXISTS = 1802, ERROR_INVALID_FORM_NAME = 1902
};

typedef struct {
    WCHAR *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
    void *pDevMode;
    WCHAR *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
    void *pSecurityDescriptor;
    DWORD Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2W;

typedef struct {
    DWORD cVersion;
    WCHAR *pName, *pEnvironment, *pDriverPath, *pDataFile, *pConfigFile, *pHelpFile,
        *pDependentFiles, *pMonitorName, *pDefaultDataType, *pszzPreviousNames;
    uint64_t ftDriverDate, dwlDriverVersion;
    WCHAR *pszMfgName, *pszOEMUrl, *pszHardwareID, *pszProvider;
} DRIVER_INFO_6W;

typedef struct {
    WCHAR *pPortName, *pMonitorName, *pDescription;
    DWORD fPortType, Reserved;
} PORT_INFO_2W;

typedef struct {
    DWORD Flags;
    WCHAR *pName;
    int32_t area[6]; /* Size.cx, Size.cy, ImageableArea left, top, right, bottom */
} FORM_INFO_1W;

typedef struct {
    DWORD DCBlength, BaudRate, flags;
    uint16_t wReserved, XonLim, XoffLim;
    uint8_t ByteSize, Parity, StopBits;
    char XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
    uint16_t wReserved1;
} DCB;

typedef struct {
    DWORD dwSize;
    uint16_t wVersion, wReserved;
    DCB dcb;
    DWORD dwProviderSubType, dwProviderOffset, dwProviderSize;
    WCHAR wcProviderData[1];
} COMMCONFIG;

_Static_assert(sizeof(PRINTER_INFO_2W) == 136 && sizeof(DRIVER_INFO_6W) == 136
    && sizeof(PORT_INFO_2W) == 32 && sizeof(FORM_INFO_1W) == 40 && sizeof(COMMCONFIG) == 52,
    "the struct sizes Helpers marshals");

/* PORT_DATA_1, the input of the Standard TCP/IP monitor's "AddPort": offsets of its fields. */
enum { PORT_DATA_SIZE = 964, PORT_NAME_AT = 0, HOST_ADDRESS_AT = 144, IP_ADDRESS_AT = 378 };

#define MAX 128
#define TEXT 256
#define LOCAL_MONITOR "Local Port"
#define TCP_MONITOR "Standard TCP/IP Port"

/* Each item's name comes first, so find() looks up any of them. */
typedef struct { char name[TEXT], port[TEXT], driver[TEXT], share[TEXT]; DWORD attributes, status, jobs; } Printer;
typedef struct { char name[TEXT], monitor[TEXT], ip[TEXT]; } Port;
typedef struct { char name[TEXT], hardware_id[TEXT]; } Driver;
typedef struct { char name[TEXT]; DWORD flags; int32_t area[6]; } Form;
typedef struct { char port[TEXT]; DWORD baud, parity, byte_size, stop_bits, flags; } Comm;

static const char *const local_ports[] = { "COM1:", "COM2:", "COM3:", "COM4:", "LPT1:", "LPT2:", "LPT3:", "FILE:" };
static const Form builtin_forms[] = {
    { "Letter", 1, { 215900, 279400, 0, 0, 215900, 279400 } },
    { "Legal", 1, { 215900, 355600, 0, 0, 215900, 355600 } },
    { "A4", 1, { 210000, 297000, 0, 0, 210000, 297000 } } };
#define LOCAL_PORTS (int)(sizeof local_ports / sizeof *local_ports)
#define BUILTIN_FORMS (int)(sizeof builtin_forms / sizeof *builtin_forms)

static struct {
    Printer printers[MAX];
    Port ports[MAX];
    Driver drivers[MAX];
    Form forms[MAX];
    Comm comms[MAX];
    int nprinters, nports, ndrivers, nforms, ncomms;
} st;
static int state_fd = -1;
static pthread_mutex_t state_lock = PTHREAD_MUTEX_INITIALIZER;

/* Handles of this process: a printer, a port monitor (",XcvMonitor <name>") or a port
 * (",XcvPort <name>"), each by name. */
enum { PRINTER = 1, XCV_MONITOR, XCV_PORT };
static struct { int kind; char name[TEXT]; } handles[256];

/* UTF-16 (at most max units) to UTF-8 in a TEXT buffer. */
static void narrow(const WCHAR *w, size_t max, char *s)
{
    size_t n = 0;
    for (; w && max && *w; w++, max--) {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && max > 1 && w[1] >= 0xDC00 && w[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++w - 0xDC00), max--;
        int k = c < 0x80 ? 1 : c < 0x800 ? 2 : c < 0x10000 ? 3 : 4;
        if (n + k >= TEXT)
            break;
        s[n++] = k == 1 ? c : ((0xFF00 >> k) & 0xFF) | (c >> (6 * (k - 1)));
        for (int i = k - 2; i >= 0; i--)
            s[n++] = 0x80 | ((c >> (6 * i)) & 0x3F);
    }
    s[n] = 0;
}

/* UTF-8 to UTF-16 with its NUL at w (only counted when w is NULL); returns the units before the NUL. */
static size_t widen(const char *s, WCHAR *w)
{
    size_t n = 0;
    for (const unsigned char *p = (const unsigned char *)s; *p; ) {
        uint32_t c = *p++;
        int k = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (k)
            c &= 0x3F >> k;
        for (; k && (*p & 0xC0) == 0x80; k--)
            c = (c << 6) | (*p++ & 0x3F);
        if (c >= 0x10000) {
            if (w)
                w[n] = 0xD800 + ((c - 0x10000) >> 10), w[n + 1] = 0xDC00 + (c & 0x3FF);
            n += 2;
        } else {
            if (w)
                w[n] = c;
            n++;
        }
    }
    if (w)
        w[n] = 0;
    return n;
}

static void copy(char *to, const char *from)
{
    snprintf(to, TEXT, "%s", from);
}

static int find(const void *items, int count, size_t size, const char *name)
{
    for (int i = 0; i < count; i++)
        if (strcasecmp((const char *)items + i * size, name) == 0)
            return i;
    return -1;
}

#define FIND(list, name) find(st.list, st.n##list, sizeof *st.list, name)

static void remove_at(void *items, int *count, size_t size, int i)
{
    memmove((char *)items + i * size, (char *)items + (i + 1) * size, (--*count - i) * size);
}

static void load(char *text)
{
    char *line, *f[9];
    memset(&st, 0, sizeof st);
    for (int i = 0; i < LOCAL_PORTS; i++) {
        copy(st.ports[i].name, local_ports[i]);
        copy(st.ports[i].monitor, LOCAL_MONITOR);
    }
    st.nports = LOCAL_PORTS;
    memcpy(st.forms, builtin_forms, sizeof builtin_forms);
    st.nforms = BUILTIN_FORMS;
    while ((line = strsep(&text, "\n"))) {
        int k = 0;
        while (k < 9 && line)
            f[k++] = strsep(&line, "\t");
        while (k < 9)
            f[k++] = "";
        if (strcmp(f[0], "driver") == 0 && st.ndrivers < MAX) {
            Driver *d = &st.drivers[st.ndrivers++];
            copy(d->name, f[1]);
            copy(d->hardware_id, f[2]);
        } else if (strcmp(f[0], "port") == 0 && st.nports < MAX) {
            Port *p = &st.ports[st.nports++];
            copy(p->name, f[1]);
            copy(p->monitor, f[2]);
            copy(p->ip, f[3]);
        } else if (strcmp(f[0], "printer") == 0 && st.nprinters < MAX) {
            Printer *p = &st.printers[st.nprinters++];
            copy(p->name, f[1]);
            copy(p->port, f[2]);
            copy(p->driver, f[3]);
            copy(p->share, f[4]);
            p->attributes = strtoul(f[5], NULL, 0);
            p->status = strtoul(f[6], NULL, 0);
            p->jobs = strtoul(f[7], NULL, 0);
        } else if (strcmp(f[0], "form") == 0 && st.nforms < MAX) {
            Form *m = &st.forms[st.nforms++];
            copy(m->name, f[1]);
            m->flags = strtoul(f[2], NULL, 0);
            for (int i = 0; i < 6; i++)
                m->area[i] = strtol(f[3 + i], NULL, 0);
        } else if (strcmp(f[0], "comm") == 0 && st.ncomms < MAX) {
            Comm *c = &st.comms[st.ncomms++];
            copy(c->port, f[1]);
            c->baud = strtoul(f[2], NULL, 0);
            c->parity = strtoul(f[3], NULL, 0);
            c->byte_size = strtoul(f[4], NULL, 0);
            c->stop_bits = strtoul(f[5], NULL, 0);
            c->flags = strtoul(f[6], NULL, 0);
        }
    }
}

static int save(void)
{
    char *text;
    size_t size;
    FILE *out = open_memstream(&text, &size);
    for (int i = 0; i < st.ndrivers; i++)
        fprintf(out, "driver\t%s\t%s\n", st.drivers[i].name, st.drivers[i].hardware_id);
    for (int i = LOCAL_PORTS; i < st.nports; i++)
        fprintf(out, "port\t%s\t%s\t%s\n", st.ports[i].name, st.ports[i].monitor, st.ports[i].ip);
    for (int i = 0; i < st.nprinters; i++) {
        Printer *p = &st.printers[i];
        fprintf(out, "printer\t%s\t%s\t%s\t%s\t%u\t%u\t%u\n", p->name, p->port, p->driver, p->share,
            p->attributes, p->status, p->jobs);
    }
    for (int i = BUILTIN_FORMS; i < st.nforms; i++) {
        Form *m = &st.forms[i];
        fprintf(out, "form\t%s\t%u\t%d\t%d\t%d\t%d\t%d\t%d\n", m->name, m->flags, m->area[0], m->area[1],
            m->area[2], m->area[3], m->area[4], m->area[5]);
    }
    for (int i = 0; i < st.ncomms; i++) {
        Comm *c = &st.comms[i];
        fprintf(out, "comm\t%s\t%u\t%u\t%u\t%u\t0x%X\n", c->port, c->baud, c->parity, c->byte_size,
            c->stop_bits, c->flags);
    }
    fclose(out);
    int ok = lseek(state_fd, 0, SEEK_SET) == 0 && ftruncate(state_fd, 0) == 0
        && write(state_fd, text, size) == (ssize_t)size;
    free(text);
    return ok;
}

/* Every call starts here: locks the state against this process's threads and other processes and
 * reads it. Returns 0 or the Win32 error; end() follows in any case. */
static int begin(void)
{
    char path[PATH_MAX], dir[PATH_MAX];
    const char *file = getenv("JALMETIX_SPOOLER_STATE"), *standin = getenv("JALMETIX_STANDIN_DIR");
    struct stat info;
    pthread_mutex_lock(&state_lock);
    if (file && *file)
        snprintf(path, sizeof path, "%s", file);
    else
        snprintf(path, sizeof path, "%s/spooler.txt", standin && *standin ? standin : "/tmp/jalmetix-standin");
    state_fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
    if (state_fd < 0 && errno == ENOENT) {
        snprintf(dir, sizeof dir, "%s", path);
        mkdir(dirname(dir), 0777);
        state_fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
    }
    if (state_fd < 0 || flock(state_fd, LOCK_EX) != 0 || fstat(state_fd, &info) != 0)
        return RPC_S_SERVER_UNAVAILABLE;
    char *text = calloc(1, info.st_size + 1);
    ssize_t n = 0, got;
    while (n < info.st_size && (got = read(state_fd, text + n, info.st_size - n)) > 0)
        n += got;
    load(text);
    free(text);
    return 0;
}

/* Every call ends here: keeps a successful change, unlocks, and leaves error (0 = success) in errno. */
static BOOL end(int error, int changed)
{
    if (!error && changed && !save())
        error = ERROR_WRITE_FAULT;
    if (state_fd >= 0)
        close(state_fd);
    state_fd = -1;
    pthread_mutex_unlock(&state_lock);
    errno = error;
    return !error;
}

static void *new_handle(int kind, const char *name)
{
    for (int i = 0; i < 256; i++)
        if (!handles[i].kind) {
            handles[i].kind = kind;
            copy(handles[i].name, name);
            return (void *)(intptr_t)(i + 1);
        }
    return NULL;
}

static int kind_of(void *h)
{
    intptr_t i = (intptr_t)h - 1;
    return i >= 0 && i < 256 ? handles[i].kind : 0;
}

#define NAME_OF(h) handles[(intptr_t)(h) - 1].name

/* begin(), then the index of the printer that h names, or -(Win32 error). */
static int begin_printer(void *h)
{
    int error = begin();
    if (error)
        return -error;
    if (kind_of(h) != PRINTER)
        return -ERROR_INVALID_HANDLE;
    int i = FIND(printers, NAME_OF(h));
    return i < 0 ? -ERROR_INVALID_PRINTER_NAME : i;
}

typedef struct { unsigned char *buf; size_t at; } Pack;

/* Places s among the strings (only counts while the buffer is NULL); "" gives NULL. */
static WCHAR *put(Pack *p, const char *s)
{
    if (!*s)
        return NULL;
    WCHAR *w = p->buf ? (WCHAR *)(p->buf + p->at) : NULL;
    p->at += 2 * (widen(s, w) + 1);
    return w;
}

typedef void Emit(Pack *p, int i, void *item);

/* A Win32 enumeration result: count structs of size (items first.., written by emit), then their
 * strings. Returns 0 or ERROR_INSUFFICIENT_BUFFER with the size in *needed. */
static int fill(Emit *emit, int first, int count, size_t size, void *buf, DWORD cb, DWORD *needed, DWORD *returned)
{
    unsigned char item[136];
    Pack p = { NULL, count * size };
    for (int i = 0; i < count; i++)
        emit(&p, first + i, item);
    *needed = p.at;
    if (returned)
        *returned = 0;
    if (cb < p.at)
        return ERROR_INSUFFICIENT_BUFFER;
    p = (Pack){ buf, count * size };
    for (int i = 0; i < count; i++) {
        emit(&p, first + i, item);
        memcpy(p.buf + i * size, item, size);
    }
    if (returned)
        *returned = count;
    return 0;
}

static void emit_printer(Pack *p, int i, void *item)
{
    Printer *r = &st.printers[i];
    *(PRINTER_INFO_2W *)item = (PRINTER_INFO_2W){ .pPrinterName = put(p, r->name),
        .pShareName = put(p, r->share), .pPortName = put(p, r->port), .pDriverName = put(p, r->driver),
        .Attributes = r->attributes, .Status = r->status, .cJobs = r->jobs };
}

static void emit_driver(Pack *p, int i, void *item)
{
    *(DRIVER_INFO_6W *)item = (DRIVER_INFO_6W){ .cVersion = 3, .pName = put(p, st.drivers[i].name),
        .pEnvironment = put(p, "Windows x64"), .pszHardwareID = put(p, st.drivers[i].hardware_id) };
}

static void emit_port(Pack *p, int i, void *item)
{
    *(PORT_INFO_2W *)item = (PORT_INFO_2W){ .pPortName = put(p, st.ports[i].name),
        .pMonitorName = put(p, st.ports[i].monitor), .pDescription = put(p, st.ports[i].monitor),
        .fPortType = 1 /* PORT_TYPE_WRITE */ };
}

static void emit_form(Pack *p, int i, void *item)
{
    FORM_INFO_1W *o = item;
    *o = (FORM_INFO_1W){ .Flags = st.forms[i].flags, .pName = put(p, st.forms[i].name) };
    memcpy(o->area, st.forms[i].area, sizeof o->area);
}

BOOL OpenPrinterW(const WCHAR *name, void **h, void *defaults)
{
    char n[TEXT];
    int error = begin(), kind = PRINTER, found, at = 0;
    if (error)
        return end(error, 0);
    narrow(name, SIZE_MAX, n);
    if (strncmp(n, ",XcvMonitor ", 12) == 0) {
        kind = XCV_MONITOR, at = 12;
        found = strcasecmp(n + at, TCP_MONITOR) == 0;
    } else if (strncmp(n, ",XcvPort ", 9) == 0) {
        int i = FIND(ports, n + (at = 9));
        kind = XCV_PORT;
        found = i >= 0 && (strcasecmp(st.ports[i].monitor, LOCAL_MONITOR) == 0
            || strcasecmp(st.ports[i].monitor, TCP_MONITOR) == 0);
    } else
        found = FIND(printers, n) >= 0;
    if (!found)
        return end(ERROR_INVALID_PRINTER_NAME, 0);
    *h = new_handle(kind, n + at);
    return end(*h ? 0 : ERROR_NOT_ENOUGH_MEMORY, 0);
}

BOOL ClosePrinter(void *h)
{
    int error = begin();
    if (!error && !kind_of(h))
        error = ERROR_INVALID_HANDLE;
    if (!error)
        handles[(intptr_t)h - 1].kind = 0;
    return end(error, 0);
}

BOOL EnumPrintersW(DWORD flags, const WCHAR *name, DWORD level, void *buf, DWORD cb, DWORD *needed, DWORD *returned)
{
    int error = begin();
    if (!error)
        error = level != 2 ? ERROR_INVALID_LEVEL
            : fill(emit_printer, 0, st.nprinters, sizeof(PRINTER_INFO_2W), buf, cb, needed, returned);
    return end(error, 0);
}

BOOL EnumPrinterDriversW(const WCHAR *server, const WCHAR *environment, DWORD level, void *buf, DWORD cb, DWORD *needed, DWORD *returned)
{
    int error = begin();
    if (!error)
        error = level != 6 ? ERROR_INVALID_LEVEL
            : fill(emit_driver, 0, st.ndrivers, sizeof(DRIVER_INFO_6W), buf, cb, needed, returned);
    return end(error, 0);
}

BOOL EnumPortsW(const WCHAR *server, DWORD level, void *buf, DWORD cb, DWORD *needed, DWORD *returned)
{
    int error = begin();
    if (!error)
        error = level != 2 ? ERROR_INVALID_LEVEL
            : fill(emit_port, 0, st.nports, sizeof(PORT_INFO_2W), buf, cb, needed, returned);
    return end(error, 0);
}

BOOL GetPrinterW(void *h, DWORD level, void *buf, DWORD cb, DWORD *needed)
{
    int i = begin_printer(h);
    if (i < 0)
        return end(-i, 0);
    return end(level != 2 ? ERROR_INVALID_LEVEL
        : fill(emit_printer, i, 1, sizeof(PRINTER_INFO_2W), buf, cb, needed, NULL), 0);
}

/* Keeps the share name and the attributes (shared, default) of level 2. */
BOOL SetPrinterW(void *h, DWORD level, const PRINTER_INFO_2W *info, DWORD command)
{
    int i = begin_printer(h);
    if (i < 0)
        return end(-i, 0);
    if (level != 2)
        return end(ERROR_INVALID_LEVEL, 0);
    narrow(info->pShareName, SIZE_MAX, st.printers[i].share);
    st.printers[i].attributes = info->Attributes;
    return end(0, 1);
}

/* A printer on a known port with an installed driver; returns an open handle to it. */
void *AddPrinterW(const WCHAR *server, DWORD level, const PRINTER_INFO_2W *info)
{
    Printer r = { 0 };
    int port, driver, error = begin();
    void *h = NULL;
    if (!error && level != 2)
        error = ERROR_INVALID_LEVEL;
    if (!error) {
        narrow(info->pPrinterName, SIZE_MAX, r.name);
        narrow(info->pPortName, SIZE_MAX, r.port);
        narrow(info->pDriverName, SIZE_MAX, r.driver);
        narrow(info->pShareName, SIZE_MAX, r.share);
        r.attributes = info->Attributes;
        port = FIND(ports, r.port);
        driver = FIND(drivers, r.driver);
        error = FIND(printers, r.name) >= 0 ? ERROR_PRINTER_ALREADY_EXISTS
            : port < 0 ? ERROR_UNKNOWN_PORT
            : driver < 0 ? ERROR_UNKNOWN_PRINTER_DRIVER
            : st.nprinters == MAX || !(h = new_handle(PRINTER, r.name)) ? ERROR_NOT_ENOUGH_MEMORY : 0;
    }
    if (!error) {
        copy(r.port, st.ports[port].name);
        copy(r.driver, st.drivers[driver].name);
        st.printers[st.nprinters++] = r;
    }
    return end(error, 1) ? h : NULL;
}

BOOL DeletePrinter(void *h)
{
    int i = begin_printer(h);
    if (i < 0)
        return end(-i, 0);
    remove_at(st.printers, &st.nprinters, sizeof *st.printers, i);
    return end(0, 1);
}

/* "IPAddress" of a port (Standard TCP/IP ports answer, Local Port ones leave the output alone and
 * give ERROR_INVALID_PARAMETER) and "AddPort" of the Standard TCP/IP monitor; the monitor's result
 * goes to *status. */
BOOL XcvDataW(void *h, const WCHAR *data_name, const unsigned char *in, DWORD cb_in, unsigned char *out, DWORD cb_out, DWORD *needed, DWORD *status)
{
    char name[TEXT];
    int error = begin(), kind = kind_of(h), changed = 0;
    if (error || kind == PRINTER || !kind)
        return end(error ? error : ERROR_INVALID_HANDLE, 0);
    narrow(data_name, SIZE_MAX, name);
    *status = ERROR_INVALID_PARAMETER;
    *needed = 0;
    if (kind == XCV_PORT && strcmp(name, "IPAddress") == 0) {
        int i = FIND(ports, NAME_OF(h));
        if (i >= 0 && strcasecmp(st.ports[i].monitor, TCP_MONITOR) == 0) {
            *needed = 2 * (widen(st.ports[i].ip, NULL) + 1);
            *status = cb_out < *needed ? ERROR_INSUFFICIENT_BUFFER : 0;
            if (!*status)
                widen(st.ports[i].ip, (WCHAR *)out);
        }
    } else if (kind == XCV_MONITOR && strcasecmp(NAME_OF(h), TCP_MONITOR) == 0 && strcmp(name, "AddPort") == 0
        && cb_in >= PORT_DATA_SIZE) {
        Port port = { .monitor = TCP_MONITOR };
        narrow((const WCHAR *)(in + PORT_NAME_AT), 64, port.name);
        narrow((const WCHAR *)(in + IP_ADDRESS_AT), 16, port.ip);
        if (!*port.ip)
            narrow((const WCHAR *)(in + HOST_ADDRESS_AT), 49, port.ip);
        *status = !*port.name ? ERROR_INVALID_PARAMETER : FIND(ports, port.name) >= 0 ? ERROR_ALREADY_EXISTS
            : st.nports == MAX ? ERROR_NOT_ENOUGH_MEMORY : 0;
        if (!*status)
            st.ports[st.nports++] = port, changed = 1;
    }
    return end(0, changed);
}

BOOL EnumFormsW(void *h, DWORD level, void *buf, DWORD cb, DWORD *needed, DWORD *returned)
{
    int i = begin_printer(h);
    if (i < 0)
        return end(-i, 0);
    return end(level != 1 ? ERROR_INVALID_LEVEL
        : fill(emit_form, 0, st.nforms, sizeof(FORM_INFO_1W), buf, cb, needed, returned), 0);
}

BOOL AddFormW(void *h, DWORD level, const FORM_INFO_1W *form)
{
    Form m = { .flags = 0 };
    int i = begin_printer(h);
    if (i < 0)
        return end(-i, 0);
    narrow(form->pName, SIZE_MAX, m.name);
    memcpy(m.area, form->area, sizeof m.area);
    int error = level != 1 ? ERROR_INVALID_LEVEL : !*m.name ? ERROR_INVALID_PARAMETER
        : FIND(forms, m.name) >= 0 ? ERROR_FILE_EXISTS : st.nforms == MAX ? ERROR_NOT_ENOUGH_MEMORY : 0;
    if (!error)
        st.forms[st.nforms++] = m;
    return end(error, 1);
}

/* begin_printer(), then the index of the user form called name, or -(Win32 error). */
static int begin_user_form(void *h, const WCHAR *name)
{
    char n[TEXT];
    int i = begin_printer(h);
    if (i < 0)
        return i;
    narrow(name, SIZE_MAX, n);
    i = FIND(forms, n);
    return i < 0 ? -ERROR_INVALID_FORM_NAME : st.forms[i].flags & 1 ? -ERROR_INVALID_PARAMETER : i;
}

BOOL SetFormW(void *h, const WCHAR *name, DWORD level, const FORM_INFO_1W *form)
{
    int i = begin_user_form(h, name);
    if (i < 0 || level != 1)
        return end(i < 0 ? -i : ERROR_INVALID_LEVEL, 0);
    memcpy(st.forms[i].area, form->area, sizeof form->area);
    return end(0, 1);
}

BOOL DeleteFormW(void *h, const WCHAR *name)
{
    int i = begin_user_form(h, name);
    if (i < 0)
        return end(-i, 0);
    remove_at(st.forms, &st.nforms, sizeof *st.forms, i);
    return end(0, 1);
}

/* kernel32: the default configuration of a known COM port ("COM1" or "COM1:"). */
static int begin_comm(const WCHAR *name, char *port)
{
    char with_colon[TEXT + 1];
    int error = begin();
    narrow(name, SIZE_MAX, port);
    size_t n = strlen(port);
    if (n && port[n - 1] == ':')
        port[n - 1] = 0;
    snprintf(with_colon, sizeof with_colon, "%s:", port);
    return error ? error : strncasecmp(port, "COM", 3) != 0
        || (FIND(ports, port) < 0 && FIND(ports, with_colon) < 0) ? ERROR_FILE_NOT_FOUND : 0;
}

BOOL GetDefaultCommConfigW(const WCHAR *name, COMMCONFIG *cc, DWORD *size)
{
    char port[TEXT];
    int error = begin_comm(name, port);
    if (!error && *size < sizeof *cc)
        *size = sizeof *cc, error = ERROR_INSUFFICIENT_BUFFER;
    if (error)
        return end(error, 0);
    int i = FIND(comms, port);
    Comm c = i >= 0 ? st.comms[i] : (Comm){ .baud = 9600, .byte_size = 8, .flags = 0x1011 };
    *cc = (COMMCONFIG){ .dwSize = sizeof *cc, .wVersion = 1, .dwProviderSubType = 1 /* PST_RS232 */,
        .dcb = { .DCBlength = sizeof(DCB), .BaudRate = c.baud, .flags = c.flags, .ByteSize = c.byte_size,
            .Parity = c.parity, .StopBits = c.stop_bits } };
    *size = sizeof *cc;
    return end(0, 0);
}

BOOL SetDefaultCommConfigW(const WCHAR *name, const COMMCONFIG *cc, DWORD size)
{
    char port[TEXT];
    int error = begin_comm(name, port), i = FIND(comms, port);
    if (!error && size < sizeof *cc)
        error = ERROR_INSUFFICIENT_BUFFER;
    if (!error && i < 0)
        i = st.ncomms < MAX ? st.ncomms++ : (error = ERROR_NOT_ENOUGH_MEMORY, -1);
    if (error)
        return end(error, 0);
    st.comms[i] = (Comm){ .baud = cc->dcb.BaudRate, .parity = cc->dcb.Parity, .byte_size = cc->dcb.ByteSize,
        .stop_bits = cc->dcb.StopBits, .flags = cc->dcb.flags };
    copy(st.comms[i].port, port);
    return end(0, 1);
}

/* setupapi: this machine has no plug-and-play devices, so every device set is empty. */
static char empty_device_set;

void *SetupDiGetClassDevsW(const void *class_guid, const WCHAR *enumerator, void *hwnd, DWORD flags)
{
    errno = 0;
    return &empty_device_set;
}

BOOL SetupDiEnumDeviceInfo(void *set, DWORD index, void *data)
{
    errno = ERROR_NO_MORE_ITEMS;
    return 0;
}

BOOL SetupDiGetDeviceRegistryPropertyW(void *set, void *data, DWORD property, DWORD *type, void *buf, DWORD size, DWORD *required)
{
    errno = ERROR_NO_MORE_ITEMS;
    return 0;
}

BOOL SetupDiDestroyDeviceInfoList(void *set)
{
    errno = set == &empty_device_set ? 0 : ERROR_INVALID_HANDLE;
    return !errno;
}
