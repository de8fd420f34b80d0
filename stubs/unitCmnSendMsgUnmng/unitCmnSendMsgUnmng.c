/*
 * unitCmnSendMsgUnmng.c - a stand-in for the unit's native sender DLL
 * (unitCmnSendMsgUnmng.dll), which is not part of this repo.
 *
 * msgUiControl's SendMsgHandle calls CreateInstance() and reads the object's
 * first word as a pointer to a table of 5 functions, in this slot order:
 *   0 init(this, ip, port)                                   -> bool
 *   1 send(this, bytes, size, retry, timeoutMs, &replySize)  -> bool
 *   2 send-encrypted(this, ..., encryption, &replySize)      -> bool (unused: false)
 *   3 copy-reply(this, dst, size)                            -> bool
 *   4 dispose(this)
 * bool is a 4-byte int; "thiscall" is the platform's ordinary C convention on
 * x64 and arm64, with the object as the first argument.
 *
 * send connects over TCP (up to 1 + retry attempts), writes the whole request,
 * shuts down its sending side, and reads the reply until the peer closes.
 * Once the request has been written it is not sent again. A time-out or an
 * error while reading gives "no reply" (false and size 0).
 *
 * Build: gcc -shared -fPIC -O2 -o unitCmnSendMsgUnmng.dll unitCmnSendMsgUnmng.c
 */
#define _POSIX_C_SOURCE 200809L

#include <errno.h>
#include <netdb.h>
#include <poll.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <sys/types.h>
#include <fcntl.h>
#include <unistd.h>

typedef struct Sender Sender;

/* The function table; its layout is 5 pointers in SendMsgHandle's slot order. */
typedef struct SenderTable {
    int (*init)(Sender *self, const char *ip, int port);
    int (*send)(Sender *self, const uint8_t *bytes, uint64_t size, int retry,
                int timeoutMs, uint64_t *replySize);
    int (*sendEncrypted)(Sender *self, const uint8_t *bytes, uint64_t size,
                         int retry, int timeoutMs, int encryption,
                         uint64_t *replySize);
    int (*copyReply)(Sender *self, void *dst, uint64_t size);
    void (*dispose)(Sender *self);
} SenderTable;

struct Sender {
    const SenderTable *table; /* must stay the first member */
    char *ip;
    int port;
    uint8_t *reply;
    size_t replySize;
};

static void clear_reply(Sender *self)
{
    free(self->reply);
    self->reply = NULL;
    self->replySize = 0;
}

static int sender_init(Sender *self, const char *ip, int port)
{
    char *copy;

    if (self == NULL || ip == NULL || port <= 0 || port > 65535)
        return 0;
    copy = malloc(strlen(ip) + 1);
    if (copy == NULL)
        return 0;
    strcpy(copy, ip);
    free(self->ip);
    self->ip = copy;
    self->port = port;
    return 1;
}

/* Connects fd to addr, waiting at most timeoutMs (no limit when <= 0). */
static int connect_with_timeout(int fd, const struct sockaddr *addr,
                                socklen_t len, int timeoutMs)
{
    int flags, err = 0, rc;
    socklen_t errLen = sizeof err;
    struct pollfd pfd;

    if (timeoutMs <= 0)
        return connect(fd, addr, len);

    flags = fcntl(fd, F_GETFL, 0);
    if (flags < 0 || fcntl(fd, F_SETFL, flags | O_NONBLOCK) < 0)
        return -1;
    rc = connect(fd, addr, len);
    if (rc < 0 && errno == EINPROGRESS) {
        pfd.fd = fd;
        pfd.events = POLLOUT;
        do {
            rc = poll(&pfd, 1, timeoutMs);
        } while (rc < 0 && errno == EINTR);
        if (rc == 1 && getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &errLen) == 0)
            rc = err == 0 ? 0 : -1;
        else
            rc = -1;
    }
    if (fcntl(fd, F_SETFL, flags) < 0)
        return -1;
    return rc;
}

/* One attempt to connect to ip:port; returns the socket or -1. */
static int open_connection(const Sender *self, int timeoutMs)
{
    struct addrinfo hints, *list = NULL, *ai;
    char service[16];
    int fd = -1;

    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    hints.ai_flags = AI_NUMERICSERV;
    snprintf(service, sizeof service, "%d", self->port);
    if (getaddrinfo(self->ip, service, &hints, &list) != 0)
        return -1;
    for (ai = list; ai != NULL; ai = ai->ai_next) {
        fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
        if (fd < 0)
            continue;
        if (connect_with_timeout(fd, ai->ai_addr, ai->ai_addrlen, timeoutMs) == 0)
            break;
        close(fd);
        fd = -1;
    }
    freeaddrinfo(list);
    return fd;
}

static int write_all(int fd, const uint8_t *bytes, size_t size)
{
    while (size > 0) {
        ssize_t n = send(fd, bytes, size, MSG_NOSIGNAL);
        if (n < 0 && errno == EINTR)
            continue;
        if (n <= 0)
            return 0;
        bytes += n;
        size -= (size_t)n;
    }
    return 1;
}

/* Reads until the peer closes; keeps what came in self->reply. */
static int read_all(Sender *self, int fd)
{
    uint8_t *buf = NULL, *grown;
    size_t used = 0, cap = 0;

    for (;;) {
        ssize_t n;
        if (cap - used < 4096) {
            cap = cap == 0 ? 65536 : cap * 2;
            grown = realloc(buf, cap);
            if (grown == NULL) {
                free(buf);
                return 0;
            }
            buf = grown;
        }
        n = recv(fd, buf + used, cap - used, 0);
        if (n < 0 && errno == EINTR)
            continue;
        if (n < 0) { /* error or receive time-out */
            free(buf);
            return 0;
        }
        if (n == 0)
            break;
        used += (size_t)n;
    }
    if (used == 0) {
        free(buf);
        return 0;
    }
    self->reply = buf;
    self->replySize = used;
    return 1;
}

static int sender_send(Sender *self, const uint8_t *bytes, uint64_t size,
                       int retry, int timeoutMs, uint64_t *replySize)
{
    int attempt, fd = -1, ok;
    struct timeval tv;

    if (replySize != NULL)
        *replySize = 0;
    if (self == NULL)
        return 0;
    clear_reply(self);
    if (self->ip == NULL || (bytes == NULL && size > 0) || size > SIZE_MAX)
        return 0;

    for (attempt = 0; attempt <= (retry > 0 ? retry : 0) && fd < 0; attempt++)
        fd = open_connection(self, timeoutMs);
    if (fd < 0)
        return 0;

    if (timeoutMs > 0) {
        tv.tv_sec = timeoutMs / 1000;
        tv.tv_usec = (timeoutMs % 1000) * 1000;
        setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof tv);
        setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
    }
    ok = write_all(fd, bytes, (size_t)size)
         && shutdown(fd, SHUT_WR) == 0
         && read_all(self, fd);
    close(fd);
    if (!ok)
        return 0;
    if (replySize != NULL)
        *replySize = self->replySize;
    return 1;
}

static int sender_send_encrypted(Sender *self, const uint8_t *bytes,
                                 uint64_t size, int retry, int timeoutMs,
                                 int encryption, uint64_t *replySize)
{
    (void)self; (void)bytes; (void)size; (void)retry; (void)timeoutMs;
    (void)encryption;
    if (replySize != NULL)
        *replySize = 0;
    return 0;
}

static int sender_copy_reply(Sender *self, void *dst, uint64_t size)
{
    size_t n;

    if (self == NULL || (dst == NULL && size > 0))
        return 0;
    n = size < self->replySize ? (size_t)size : self->replySize;
    if (n > 0)
        memcpy(dst, self->reply, n);
    return 1;
}

static void sender_dispose(Sender *self)
{
    if (self == NULL)
        return;
    clear_reply(self);
    free(self->ip);
    free(self);
}

static const SenderTable senderTable = {
    sender_init, sender_send, sender_send_encrypted, sender_copy_reply,
    sender_dispose
};

void *CreateInstance(void)
{
    Sender *self = calloc(1, sizeof *self);

    if (self != NULL)
        self->table = &senderTable;
    return self;
}
