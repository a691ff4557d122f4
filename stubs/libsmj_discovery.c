/* Stand-in for the network discovery library "smj_discovery.dll" (a plain replacement written from
 * its caller, NetworkPrinterDiscovery NetworkPrinterExplorer.cs; see README "Stand-ins").
 * SMJEnumPrintServerEx sends the UDP query "DISCOVER?" to $JALMETIX_DISCOVERY_ADDRESS (127.0.0.1)
 * port $JALMETIX_DISCOVERY_PORT (22222), never to the broadcast address it is given, collects the
 * "key=value" lines each printer answers for the timeout (milliseconds) and fills one record each. */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <netinet/in.h>
#include <poll.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

typedef struct {
    char DscName[16], DscVersion[8];                                           /* header */
    char NicName[32], MainVersion[8], BootVersion[8], PldRevision[8], IPVersion[2];
    uint8_t Mac[6], Ip[4];
    char IPProtocol[16];
    uint8_t Subnet[4], Gateway[4];                                             /* NIC */
    char PrtOutConf[2];
    uint8_t ConfigIp[4], ConfigSubnet[4], ConfigGateway[4];
    char DhcpBootp[2], Rarp[2], RawMulti[2];                                   /* config */
    char Mfg[32], Cmd[32], Mdl[64], Cls[64];                                   /* device */
    uint16_t InfoSize;
    void *Info;                                                                /* extra */
} Record;
_Static_assert(sizeof(Record) == 328 + 2 * sizeof(void *), "NetworkPrinterDiscovery reads 344 bytes a record (336 in 32 bits)");

static const char *setting(const char *name, const char *fallback)
{
    const char *value = getenv(name);
    return value && *value ? value : fallback;
}

static void fill(Record *r, char *text)
{
    static const struct { const char *key; size_t offset, size; } strings[] = {
        { "method", offsetof(Record, IPProtocol), 16 }, { "mfg", offsetof(Record, Mfg), 32 },
        { "cmd", offsetof(Record, Cmd), 32 }, { "mdl", offsetof(Record, Mdl), 64 },
        { "cls", offsetof(Record, Cls), 64 }, { "name", offsetof(Record, NicName), 32 },
        { "version", offsetof(Record, MainVersion), 8 } };
    for (char *line = strtok(text, "\n"); line; line = strtok(NULL, "\n")) {
        char *value = strchr(line, '=');
        if (!value)
            continue;
        *value++ = 0;
        if (strcmp(line, "ip") == 0)
            inet_pton(AF_INET, value, r->Ip);
        else if (strcmp(line, "subnet") == 0)
            inet_pton(AF_INET, value, r->Subnet);
        else if (strcmp(line, "gateway") == 0)
            inet_pton(AF_INET, value, r->Gateway);
        else if (strcmp(line, "mac") == 0)
            sscanf(value, "%hhx%*c%hhx%*c%hhx%*c%hhx%*c%hhx%*c%hhx",
                   &r->Mac[0], &r->Mac[1], &r->Mac[2], &r->Mac[3], &r->Mac[4], &r->Mac[5]);
        for (size_t i = 0; i < sizeof strings / sizeof *strings; i++)
            if (strcmp(line, strings[i].key) == 0)
                snprintf((char *)r + strings[i].offset, strings[i].size, "%s", value);
    }
    strcpy(r->DscName, "stand-in");
    strcpy(r->IPVersion, "4");
}

static long long now_millis(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000LL + t.tv_nsec / 1000000;
}

/* TRUE with *lpdwNeeded = bytes of all records and as many records as cbBuf holds; NetworkPrinterDiscovery calls again
 * with a bigger buffer when *lpdwNeeded > cbBuf. FALSE with *lpdwNeeded = 0 when nothing could be sent. */
int32_t SMJEnumPrintServerEx(uint32_t hWndParent, int32_t iDiscoveryTimeLength, int32_t blJcpMode,
                             int32_t blGuiMode, const char *lpszBroadcast, void *lpbServers, uint32_t cbBuf,
                             uint32_t *lpdwNeeded, uint32_t *lpdwReturned, uint32_t *lpdwIndex)
{
    struct sockaddr_in to = { .sin_family = AF_INET };
    Record *found = NULL;
    uint32_t count = 0, fits = cbBuf / sizeof(Record);
    long long end = now_millis() + (iDiscoveryTimeLength > 0 ? iDiscoveryTimeLength : 0);
    int fd = socket(AF_INET, SOCK_DGRAM | SOCK_CLOEXEC, 0), yes = 1;
    (void)hWndParent, (void)blJcpMode, (void)blGuiMode, (void)lpszBroadcast;
    *lpdwNeeded = *lpdwReturned = *lpdwIndex = 0;
    to.sin_port = htons((uint16_t)atoi(setting("JALMETIX_DISCOVERY_PORT", "22222")));
    if (fd < 0 || inet_pton(AF_INET, setting("JALMETIX_DISCOVERY_ADDRESS", "127.0.0.1"), &to.sin_addr) != 1
        || setsockopt(fd, SOL_SOCKET, SO_BROADCAST, &yes, sizeof yes) != 0
        || sendto(fd, "DISCOVER?\n", 10, 0, (struct sockaddr *)&to, sizeof to) != 10) {
        if (fd >= 0)
            close(fd);
        return 0;
    }
    for (long long left; (left = end - now_millis()) > 0;) {
        struct pollfd pfd = { .fd = fd, .events = POLLIN };
        char text[2048];
        ssize_t n;
        Record *more;
        if (poll(&pfd, 1, (int)left) != 1 || (n = recv(fd, text, sizeof text - 1, 0)) <= 0)
            continue;
        if (!(more = realloc(found, (count + 1) * sizeof(Record))))
            break;
        found = more;
        memset(&found[count], 0, sizeof(Record));
        text[n] = 0;
        fill(&found[count++], text);
    }
    close(fd);
    *lpdwNeeded = count * (uint32_t)sizeof(Record);
    *lpdwReturned = count < fits ? count : fits;
    if (*lpdwReturned)
        memcpy(lpbServers, found, *lpdwReturned * sizeof(Record));
    free(found);
    return 1;
}
