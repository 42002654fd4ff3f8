/*
 * Stand-in for the ELZAB fiscal printer driver elzabdr (the calls of Fiscalization.Tools.Elzab).
 * The printer is a device: this stand-in does not speak ELZAB's own protocol. CommunicationInit opens
 * the serial port /dev/ttyS(n-1) of COMn, CommunicationInit2 the TCP host and port, and each later
 * call is handed to whatever answers there as one text line:
 *     <call>[\t<argument>]...\n
 * The answer is one line: <return code>[\t<value>]... (ReadVAT: the count and the seven registers,
 * pFillLines: the line printed). 0 means done. With nothing answering, CommunicationInit returns 1.
 */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <stdarg.h>
#include <unistd.h>
#include <fcntl.h>
#include <errno.h>
#include <netdb.h>
#include <poll.h>
#include <sys/socket.h>

#define ERR_CONNECT 1
#define ERR_TIMEOUT 2
#define ANSWER_WAIT_MS 5000

static int fd = -1;

static int connect_tcp(const char *host, int port)
{
    struct addrinfo hints, *res, *ai;
    char service[16];
    int s = -1;
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    snprintf(service, sizeof service, "%d", port);
    if (getaddrinfo(host, service, &hints, &res) != 0) return -1;
    for (ai = res; ai; ai = ai->ai_next) {
        s = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
        if (s < 0) continue;
        if (connect(s, ai->ai_addr, ai->ai_addrlen) == 0) break;
        close(s);
        s = -1;
    }
    freeaddrinfo(res);
    return s;
}

static int read_line(char *buf, size_t size)
{
    size_t n = 0;
    for (;;) {
        struct pollfd p = { fd, POLLIN, 0 };
        char c;
        int ready = poll(&p, 1, ANSWER_WAIT_MS);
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

/* Sends one call and returns its code; the answer's values, if any, go to out (tab-separated). */
static int call(char *out, size_t outsize, const char *fmt, ...)
{
    char line[2048], answer[2048];
    char *tab;
    va_list ap;
    if (fd < 0) return ERR_CONNECT;
    va_start(ap, fmt);
    vsnprintf(line, sizeof line - 1, fmt, ap);
    va_end(ap);
    strcat(line, "\n");
    if (write(fd, line, strlen(line)) < 0) return ERR_CONNECT;
    if (read_line(answer, sizeof answer) < 0) return ERR_TIMEOUT;
    tab = strchr(answer, '\t');
    if (out) snprintf(out, outsize, "%s", tab ? tab + 1 : "");
    return atoi(answer);
}

int CommunicationInit(int port, int speed, int attempts)
{
    char path[64];
    snprintf(path, sizeof path, "/dev/ttyS%d", port > 0 ? port - 1 : 0);
    if (fd >= 0) close(fd);
    fd = open(path, O_RDWR | O_NOCTTY);
    if (fd < 0) return ERR_CONNECT;
    return call(NULL, 0, "CommunicationInit\t%d\t%d\t%d", port, speed, attempts);
}

int CommunicationInit2(const char *ip, int port, int attempts)
{
    if (fd >= 0) close(fd);
    fd = connect_tcp(ip, port);
    if (fd < 0) return ERR_CONNECT;
    return call(NULL, 0, "CommunicationInit2\t%s\t%d\t%d", ip, port, attempts);
}

int CommunicationEnd(void)
{
    int code = call(NULL, 0, "CommunicationEnd");
    if (fd >= 0) { close(fd); fd = -1; }
    return code;
}

int ReadVAT(int *count, int *v1, int *v2, int *v3, int *v4, int *v5, int *v6, int *v7)
{
    char values[512];
    int *out[8] = { count, v1, v2, v3, v4, v5, v6, v7 };
    char *save = NULL, *tok;
    int i = 0;
    int code = call(values, sizeof values, "ReadVAT");
    if (code != 0) return code;
    for (tok = strtok_r(values, "\t", &save); tok && i < 8; tok = strtok_r(NULL, "\t", &save))
        *out[i++] = atoi(tok);
    return 0;
}

int pFillPayment(int type, const char *name, int amount, int change)
{
    return call(NULL, 0, "pFillPayment\t%d\t%s\t%d\t%d", type, name ? name : "", amount, change);
}

int ReceiptBegin(void) { return call(NULL, 0, "ReceiptBegin"); }

int pFillLines(int number, const char *text, int *printed)
{
    char values[64];
    int code = call(values, sizeof values, "pFillLines\t%d\t%s", number, text ? text : "");
    if (printed) *printed = atoi(values);
    return code;
}

int pReceiptItemEx(int type, const char *name, int vat, int discount, int quantity, int decimals, const char *unit, int price)
{
    return call(NULL, 0, "pReceiptItemEx\t%d\t%s\t%d\t%d\t%d\t%d\t%s\t%d", type, name ? name : "", vat, discount, quantity, decimals, unit ? unit : "", price);
}

int OpenDrawer(int drawer) { return call(NULL, 0, "OpenDrawer\t%d", drawer); }

int ReceiptEnd(int discount) { return call(NULL, 0, "ReceiptEnd\t%d", discount); }

int pErrMessage(int code, char *message)
{
    const char *text;
    switch (code) {
    case 0: text = "OK"; break;
    case ERR_CONNECT: text = "No printer answers on the configured port"; break;
    case ERR_TIMEOUT: text = "The printer did not answer in time"; break;
    default: text = "Printer error"; break;
    }
    /* The caller's buffer holds 255 characters. */
    snprintf(message, 255, "%s (%d)", text, code);
    return 0;
}
