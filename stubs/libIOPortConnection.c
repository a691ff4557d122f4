/* Stand-in for the vendor port library "IOPortConnection" (a plain replacement written from its
 * caller, IOConnection.cs NativeAPI; see README "Stand-ins").
 * "TCP:<ip>" connects to <ip> on port $JALMETIX_PRINTER_PORT (9100), or to $JALMETIX_PRINTER_ADDRESS
 * when arp.exe's table ($JALMETIX_STANDIN_DIR/arp.txt) gives <ip> the printer's MAC, as ping.exe does.
 * Every other name (COMn, LPTn, USBVEN:COMn, BT:COMn, USBPRN:<queue>) opens the device that
 * $JALMETIX_IOPORT_DEVICES names for it ("NAME=path;NAME=path"), else $JALMETIX_STANDIN_DIR/pty, the
 * printer stand-in's pty; a terminal is set up from the settings string "baud,parity,data,stop,flow".
 * A port another process holds fails with errno 183. Status comes from the printer's reply to the
 * status query ESC # ? LF NUL. */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/socket.h>
#include <termios.h>
#include <unistd.h>

#define ERROR_SHARING_VIOLATION 183

typedef struct {
    int32_t CoverOpen, Offline, Flags[25]; /* the other 25 flags, never set here */
    uint8_t ETBCounter, PresenterState;
    uint32_t RawLength;
    uint8_t Raw[63];
} NativeStatus;
_Static_assert(sizeof(NativeStatus) == 180, "IOConnection marshals 180 bytes");

typedef struct {
    int used, fd, lock, tcp;
    uint32_t timeout;
    size_t rxlen;
    uint8_t rx[8192]; /* bytes read while looking for a status reply, handed out by ReadPort first */
} Port;

static Port ports[64];
static pthread_mutex_t table = PTHREAD_MUTEX_INITIALIZER;

static const char *setting(const char *name, const char *fallback)
{
    const char *value = getenv(name);
    return value && *value ? value : fallback;
}

static Port *port_of(void *handle)
{
    intptr_t i = (intptr_t)handle - 1;
    return i >= 0 && i < 64 && ports[i].used ? &ports[i] : NULL;
}

/* The device path that $JALMETIX_IOPORT_DEVICES gives for name, else the printer stand-in's pty. */
static void device_of(const char *name, char *path, size_t size)
{
    const char *map = setting("JALMETIX_IOPORT_DEVICES", ""), *entry = map;
    size_t n = strlen(name);
    while (*entry) {
        const char *end = strchr(entry, ';');
        size_t len = end ? (size_t)(end - entry) : strlen(entry);
        if (len > n && strncmp(entry, name, n) == 0 && entry[n] == '=') {
            snprintf(path, size, "%.*s", (int)(len - n - 1), entry + n + 1);
            return;
        }
        entry += len + (end != NULL);
    }
    snprintf(path, size, "%s/pty", setting("JALMETIX_STANDIN_DIR", "/tmp/jalmetix-standin"));
}

/* An exclusive lock on a file named after the target, so a second holder sees "in use". */
static int lock_target(const char *target)
{
    char path[PATH_MAX];
    int n = snprintf(path, sizeof path, "%s/IOPortConnection-", setting("TMPDIR", "/tmp")), fd;
    for (const char *c = target; *c && n < (int)sizeof path - 6; c++)
        path[n++] = (*c == '/' || *c == ':') ? '_' : *c;
    strcpy(path + n, ".lock");
    fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
    if (fd >= 0 && flock(fd, LOCK_EX | LOCK_NB) != 0) {
        close(fd);
        errno = ERROR_SHARING_VIOLATION;
        return -1;
    }
    return fd;
}

/* Whether two MAC addresses are the same, whatever their separators and case. */
static int same_mac(const char *a, const char *b)
{
    for (;; a++, b++) {
        a += strspn(a, "-:");
        b += strspn(b, "-:");
        if (tolower((unsigned char)*a) != tolower((unsigned char)*b))
            return 0;
        if (!*a)
            return 1;
    }
}

/* The printer's address for an address that arp.exe's table gives the printer's MAC, else ip. */
static const char *printer_address(const char *ip)
{
    char path[PATH_MAX], entry[64], mac[64];
    int found = 0;
    FILE *arp;
    snprintf(path, sizeof path, "%s/arp.txt", setting("JALMETIX_STANDIN_DIR", "/tmp/jalmetix-standin"));
    if ((arp = fopen(path, "r")) == NULL)
        return ip;
    while (!found && fscanf(arp, "%63s %63s", entry, mac) == 2)
        found = strcmp(entry, ip) == 0 && same_mac(mac, setting("JALMETIX_PRINTER_MAC", "02-00-00-00-00-01"));
    fclose(arp);
    return found ? setting("JALMETIX_PRINTER_ADDRESS", "127.0.0.1") : ip;
}

static int connect_tcp(const char *ip, uint32_t timeout)
{
    struct sockaddr_in addr = { .sin_family = AF_INET };
    struct pollfd pfd;
    int fd, one = 1, err = 0;
    socklen_t len = sizeof err;
    addr.sin_port = htons((uint16_t)atoi(setting("JALMETIX_PRINTER_PORT", "9100")));
    if (inet_pton(AF_INET, printer_address(ip), &addr.sin_addr) != 1)
        return -1;
    fd = socket(AF_INET, SOCK_STREAM | SOCK_NONBLOCK | SOCK_CLOEXEC, 0);
    if (fd < 0)
        return -1;
    pfd = (struct pollfd){ .fd = fd, .events = POLLOUT };
    if (connect(fd, (struct sockaddr *)&addr, sizeof addr) != 0
        && (errno != EINPROGRESS || poll(&pfd, 1, (int)timeout) != 1
            || getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &len) != 0 || err != 0)) {
        close(fd);
        return -1;
    }
    setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
    return fd;
}

static speed_t speed_of(unsigned baud)
{
    static const struct { unsigned baud; speed_t speed; } speeds[] = {
        { 1200, B1200 }, { 2400, B2400 }, { 4800, B4800 }, { 9600, B9600 }, { 19200, B19200 },
        { 38400, B38400 }, { 57600, B57600 }, { 115200, B115200 } };
    for (size_t i = 0; i < sizeof speeds / sizeof *speeds; i++)
        if (speeds[i].baud == baud)
            return speeds[i].speed;
    return B9600;
}

/* Settings "9600,n,8,1,h": parity n/e/o, 7 or 8 data bits, 1 or 2 stop bits, flow c = RTS/CTS
 * (Linux has no DTR/DSR flow control, so h and the rest mean none). */
static int open_device(const char *path, const char *settings)
{
    struct termios tio;
    unsigned baud = 9600, bits = 8, stop = 1;
    char parity = 'n', flow = 'n';
    int fd = open(path, O_RDWR | O_NOCTTY | O_NONBLOCK | O_CLOEXEC);
    if (fd < 0 || !isatty(fd) || tcgetattr(fd, &tio) != 0)
        return fd;
    sscanf(settings ? settings : "", "%u,%c,%u,%u,%c", &baud, &parity, &bits, &stop, &flow);
    cfmakeraw(&tio);
    cfsetspeed(&tio, speed_of(baud));
    tio.c_cflag = (tio.c_cflag & ~(CSIZE | PARENB | PARODD | CSTOPB | CRTSCTS)) | CLOCAL | CREAD
        | (bits == 7 ? CS7 : CS8) | (stop == 2 ? CSTOPB : 0) | (flow == 'c' ? CRTSCTS : 0)
        | (parity == 'e' ? PARENB : parity == 'o' ? PARENB | PARODD : 0);
    tcsetattr(fd, TCSANOW, &tio);
    /* Only stale input goes: output of an earlier open that the printer has not read yet stays. */
    tcflush(fd, TCIFLUSH);
    return fd;
}

void *OpenPort(const char *portName, const char *portSettings, uint32_t ioTimeoutMillis)
{
    char target[PATH_MAX], path[PATH_MAX];
    int tcp = strncmp(portName, "TCP:", 4) == 0, lock, fd, i;
    if (tcp) {
        snprintf(target, sizeof target, "%s:%s", portName, setting("JALMETIX_PRINTER_PORT", "9100"));
    } else {
        device_of(portName, path, sizeof path);
        if (!realpath(path, target))
            return NULL;
    }
    if ((lock = lock_target(target)) < 0)
        return NULL;
    fd = tcp ? connect_tcp(portName + 4, ioTimeoutMillis) : open_device(target, portSettings);
    pthread_mutex_lock(&table);
    for (i = 0; fd >= 0 && i < 64 && ports[i].used; i++)
        ;
    if (fd >= 0 && i < 64)
        ports[i] = (Port){ .used = 1, .fd = fd, .lock = lock, .tcp = tcp, .timeout = ioTimeoutMillis };
    pthread_mutex_unlock(&table);
    if (fd < 0 || i == 64) {
        if (fd >= 0)
            close(fd);
        close(lock);
        errno = EIO;
        return NULL;
    }
    return (void *)(intptr_t)(i + 1);
}

int32_t ClosePort(void *handle)
{
    Port *p;
    pthread_mutex_lock(&table);
    if ((p = port_of(handle)) != NULL) {
        close(p->fd);
        close(p->lock);
        p->used = 0;
    }
    pthread_mutex_unlock(&table);
    return p != NULL;
}

/* Reads what the printer has sent into p->rx, waiting up to waitMillis for it; -1 when the link is gone. */
static int pull(Port *p, int waitMillis)
{
    struct pollfd pfd = { .fd = p->fd, .events = POLLIN };
    ssize_t n;
    if (p->rxlen == sizeof p->rx || poll(&pfd, 1, waitMillis) == 0)
        return 0;
    n = p->tcp ? recv(p->fd, p->rx + p->rxlen, sizeof p->rx - p->rxlen, MSG_DONTWAIT)
               : read(p->fd, p->rx + p->rxlen, sizeof p->rx - p->rxlen);
    if (n < 0 && (errno == EAGAIN || errno == EINTR))
        return 0;
    if (n <= 0)
        return -1;
    p->rxlen += (size_t)n;
    return (int)n;
}

int32_t ReadPort(void *handle, uint8_t *buffer, uint32_t size, uint32_t *got)
{
    Port *p = port_of(handle);
    size_t n;
    *got = 0;
    if (!p || (p->rxlen == 0 && pull(p, 0) < 0))
        return 0;
    n = p->rxlen < size ? p->rxlen : size;
    memcpy(buffer, p->rx, n);
    memmove(p->rx, p->rx + n, p->rxlen - n);
    p->rxlen -= n;
    *got = (uint32_t)n;
    return 1;
}

int32_t WritePort(void *handle, const uint8_t *buffer, uint32_t size, uint32_t *done)
{
    Port *p = port_of(handle);
    struct pollfd pfd;
    ssize_t n;
    *done = 0;
    if (!p)
        return 0;
    pfd = (struct pollfd){ .fd = p->fd, .events = POLLOUT };
    while (*done < size && poll(&pfd, 1, (int)p->timeout) == 1) {
        n = p->tcp ? send(p->fd, buffer + *done, size - *done, MSG_NOSIGNAL)
                   : write(p->fd, buffer + *done, size - *done);
        if (n < 0 && errno != EAGAIN && errno != EINTR)
            break;
        if (n > 0)
            *done += (uint32_t)n;
    }
    return *done > 0 || size == 0;
}

/* Asks the printer for its status (ESC # ? LF NUL -> ESC # ? , <0 online|1 offline> LF NUL) and
 * keeps every other byte it sent for ReadPort. No answer within the port's timeout is offline. */
static int32_t query_status(void *handle, NativeStatus *status)
{
    static const uint8_t query[] = { 0x1b, '#', '?', '\n', 0 }, reply[] = { 0x1b, '#', '?', ',' };
    Port *p = port_of(handle);
    uint32_t sent;
    uint8_t *found = NULL;
    int waited = 0;
    if (!p)
        return 0;
    memset(status, 0, sizeof *status);
    status->Offline = 1;
    if (!WritePort(handle, query, sizeof query, &sent) || sent != sizeof query)
        return 1;
    while (!(found = memmem(p->rx, p->rxlen, reply, sizeof reply)) || found + 7 > p->rx + p->rxlen) {
        if (waited >= (int)p->timeout || pull(p, 50) < 0)
            return 1;
        waited += 50;
    }
    status->Offline = found[4] != '0';
    status->Raw[0] = found[4];
    status->RawLength = 1;
    memmove(found, found + 7, (size_t)(p->rx + p->rxlen - found - 7));
    p->rxlen -= 7;
    return 1;
}

int32_t GetParsedStatusEx(void *handle, NativeStatus *status, uint32_t level)
{
    (void)level;
    return query_status(handle, status);
}

int32_t BeginCheckedBlockEx(void *handle, NativeStatus *status, uint32_t level)
{
    (void)level;
    return query_status(handle, status);
}

/* The printer answers in order, so its status reply also says everything before it was taken. */
int32_t EndCheckedBlockEx(void *handle, NativeStatus *status, uint32_t level)
{
    (void)level;
    return query_status(handle, status);
}

int32_t GetOnlineStatus(void *handle, uint32_t *online)
{
    NativeStatus status;
    int32_t ok = query_status(handle, &status);
    *online = ok && !status.Offline;
    return ok;
}

int32_t ResetDevice(void *handle)
{
    Port *p = port_of(handle);
    if (!p)
        return 0;
    p->rxlen = 0;
    if (!p->tcp && isatty(p->fd))
        tcflush(p->fd, TCIOFLUSH);
    return 1;
}
