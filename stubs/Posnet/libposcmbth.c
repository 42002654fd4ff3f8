/*
 * Stand-in for the Posnet fiscal printer driver libposcmbth (POS_* calls of Fiscalization.Tools.ToolPosnet).
 * The printer is a device: this stand-in does not speak Posnet's own protocol. It opens the port the
 * caller configures - TCP host and port (parameters 131077/131078) or the serial port of "COMn..." /
 * "port=n;..." (/dev/ttyS(n-1)) - and hands each posted request to whatever answers there as one text line:
 *     <command>\t<parameters>\n
 * It reads back one line, the request's status and its response values:
 *     <status>[\t<name>=<value>]...\n
 * Status 0 means done. With nothing answering, opening fails (POS_OpenDevice gives NULL) and a request
 * whose answer does not come within its wait ends with POS_WaitForRequestCompleted's timeout code.
 */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <unistd.h>
#include <fcntl.h>
#include <errno.h>
#include <netdb.h>
#include <poll.h>
#include <sys/socket.h>
#include <sys/types.h>

#define PARAM_COMSETTINGS 131073u
#define PARAM_IP 131077u
#define PARAM_IPPORT 131078u
#define ERR_CONNECT 1u
#define ERR_TIMEOUT 2u
#define ERR_IO 3u

typedef struct {
    int type;
    char host[256];
    char port[32];
    char settings[256];
    int fd;
    unsigned int error;
} device;

typedef struct {
    device *dev;
    char command[64];
    char *params;
    int answered;
    unsigned int status;
    char **names;
    char **values;
    int count;
    int next;
} request;

static char *dupstr(const char *s) { char *r = malloc(strlen(s) + 1); strcpy(r, s); return r; }

void *POS_CreateDeviceHandle(int deviceType)
{
    device *d = calloc(1, sizeof(device));
    d->type = deviceType;
    d->fd = -1;
    return d;
}

void POS_SetDebugFileName(void *h, const char *name) { (void)h; (void)name; }
void POS_SetDebugLevel(void *h, unsigned int level) { (void)h; (void)level; }

unsigned int POS_SetDeviceParam(void *h, unsigned int code, const char *value)
{
    device *d = h;
    if (!d || !value) return ERR_IO;
    if (code == PARAM_IP) snprintf(d->host, sizeof d->host, "%s", value);
    else if (code == PARAM_IPPORT) snprintf(d->port, sizeof d->port, "%s", value);
    else if (code == PARAM_COMSETTINGS) snprintf(d->settings, sizeof d->settings, "%s", value);
    return 0;
}

static int serial_number(const char *s)
{
    const char *p = strstr(s, "COM");
    if (p) return atoi(p + 3);
    p = strstr(s, "port=");
    if (p) { p += 5; while (*p && (*p < '0' || *p > '9')) p++; return atoi(p); }
    return atoi(s);
}

void *POS_OpenDevice(void *h)
{
    device *d = h;
    if (!d) return NULL;
    if (d->type == 3) {
        struct addrinfo hints, *res, *ai;
        memset(&hints, 0, sizeof hints);
        hints.ai_family = AF_UNSPEC;
        hints.ai_socktype = SOCK_STREAM;
        if (getaddrinfo(d->host, d->port, &hints, &res) != 0) { d->error = ERR_CONNECT; return NULL; }
        for (ai = res; ai; ai = ai->ai_next) {
            int fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
            if (fd < 0) continue;
            if (connect(fd, ai->ai_addr, ai->ai_addrlen) == 0) { d->fd = fd; break; }
            close(fd);
        }
        freeaddrinfo(res);
    } else {
        char path[64];
        int n = serial_number(d->settings);
        snprintf(path, sizeof path, "/dev/ttyS%d", n > 0 ? n - 1 : 0);
        d->fd = open(path, O_RDWR | O_NOCTTY);
    }
    if (d->fd < 0) { d->error = ERR_CONNECT; return NULL; }
    d->error = 0;
    return d;
}

unsigned int POS_CloseDevice(void *h)
{
    device *d = h;
    if (d && d->fd >= 0) { close(d->fd); d->fd = -1; }
    return 0;
}

unsigned int POS_DestroyDeviceHandle(void *h)
{
    device *d = h;
    if (d) { if (d->fd >= 0) close(d->fd); free(d); }
    return 0;
}

void *POS_CreateRequestEx(void *h, const char *command, const char *parameters)
{
    request *r = calloc(1, sizeof(request));
    r->dev = h;
    snprintf(r->command, sizeof r->command, "%s", command ? command : "");
    r->params = dupstr(parameters ? parameters : "");
    return r;
}

void *POS_CreateRequest(void *h, const char *command) { return POS_CreateRequestEx(h, command, ""); }

unsigned int POS_PushRequestParam(void *q, const char *name, const char *value)
{
    request *r = q;
    size_t len;
    char *p;
    if (!r) return ERR_IO;
    len = strlen(r->params) + strlen(name) + strlen(value) + 3;
    p = malloc(len);
    snprintf(p, len, "%s%s%s=%s", r->params, r->params[0] ? "&" : "", name, value);
    free(r->params);
    r->params = p;
    return 0;
}

/* One answer line from the device, read byte by byte so that nothing of the next answer is taken. */
static int read_line(int fd, char *buf, size_t size, int timeout_ms)
{
    size_t n = 0;
    for (;;) {
        struct pollfd p = { fd, POLLIN, 0 };
        char c;
        int ready = poll(&p, 1, timeout_ms);
        /* The runtime's signals may interrupt the wait; that is no answer yet. */
        if (ready < 0 && errno == EINTR) continue;
        if (ready <= 0) return -1;
        if (read(fd, &c, 1) != 1) { if (errno == EINTR) continue; return -1; }
        if (c == '\n') break;
        if (c != '\r' && n + 1 < size) buf[n++] = c;
    }
    buf[n] = 0;
    return (int)n;
}

static void parse_answer(request *r, char *line)
{
    char *save = NULL;
    char *tok = strtok_r(line, "\t", &save);
    r->status = tok ? (unsigned int)strtoul(tok, NULL, 10) : ERR_IO;
    while ((tok = strtok_r(NULL, "\t", &save)) != NULL) {
        char *eq = strchr(tok, '=');
        r->names = realloc(r->names, sizeof(char *) * (r->count + 1));
        r->values = realloc(r->values, sizeof(char *) * (r->count + 1));
        if (eq) { *eq = 0; r->names[r->count] = dupstr(tok); r->values[r->count] = dupstr(eq + 1); }
        else { r->names[r->count] = dupstr(tok); r->values[r->count] = dupstr(""); }
        r->count++;
    }
    r->answered = 1;
}

unsigned int POS_PostRequest(void *q, unsigned char mode)
{
    request *r = q;
    size_t len;
    char *line;
    ssize_t written;
    (void)mode;
    if (!r || !r->dev || r->dev->fd < 0) return ERR_IO;
    len = strlen(r->command) + strlen(r->params) + 3;
    line = malloc(len);
    snprintf(line, len, "%s\t%s\n", r->command, r->params);
    written = write(r->dev->fd, line, strlen(line));
    free(line);
    return written < 0 ? ERR_IO : 0;
}

unsigned int POS_WaitForRequestCompleted(void *q, unsigned int timeout)
{
    request *r = q;
    char buf[4096];
    if (!r || !r->dev || r->dev->fd < 0) return ERR_IO;
    if (r->answered) return 0;
    if (read_line(r->dev->fd, buf, sizeof buf, (int)timeout) < 0) { r->dev->error = ERR_TIMEOUT; return ERR_TIMEOUT; }
    parse_answer(r, buf);
    return 0;
}

unsigned int POS_GetRequestStatus(void *q)
{
    request *r = q;
    if (!r) return ERR_IO;
    return r->answered ? r->status : ERR_TIMEOUT;
}

unsigned int POS_PopResponseValue(void *q, char *name, char *value, unsigned int len)
{
    request *r = q;
    if (!r || r->next >= r->count) return 1;
    snprintf(name, 16, "%s", r->names[r->next]);
    snprintf(value, len, "%s", r->values[r->next]);
    r->next++;
    return 0;
}

unsigned int POS_GetResponseValue(void *q, const char *name, char *value, unsigned int len)
{
    request *r = q;
    int i;
    if (!r) return 1;
    for (i = 0; i < r->count; i++)
        if (strcmp(r->names[i], name) == 0) { snprintf(value, len, "%s", r->values[i]); return 0; }
    return 1;
}

unsigned int POS_DestroyRequest(void *q)
{
    request *r = q;
    int i;
    if (!r) return 0;
    for (i = 0; i < r->count; i++) { free(r->names[i]); free(r->values[i]); }
    free(r->names); free(r->values); free(r->params); free(r);
    return 0;
}

unsigned int POS_GetError(void *h)
{
    device *d = h;
    return d ? d->error : ERR_CONNECT;
}

const char *POS_GetErrorString(unsigned int code, const char *lang)
{
    (void)lang;
    switch (code) {
    case 0: return "OK";
    case ERR_CONNECT: return "No device answers on the configured port";
    case ERR_TIMEOUT: return "The device did not answer in time";
    default: return "Device error";
    }
}
