/*
 * Replacement for hpicl.dll, the printer maker's pipe library, which can't be had here.
 * A pipe is a FIFO named after the pipe name in the temporary folder (TMPDIR, else /tmp);
 * a message on it is one frame: a 4-byte id, then 2048 bytes of content.
 */
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <poll.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/uio.h>
#include <unistd.h>

#define CONTENT_SIZE 2048
#define MESSAGE_OK 0
#define MESSAGE_FALSE 1

typedef void (*PipeCallback)(void *content);

struct callback
{
    char *pipe_name;
    int msg_id;
    PipeCallback callback;
    struct callback *next;
};

struct reader
{
    char *pipe_name;
    int fd;
    int wake[2];
    struct reader *next;
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct callback *callbacks;
static struct reader *readers;

static void fifo_path(const char *pipe_name, char *path)
{
    const char *tmp = getenv("TMPDIR");
    snprintf(path, PATH_MAX, "%s/%s", tmp && *tmp ? tmp : "/tmp", pipe_name);
}

static PipeCallback find_callback(const char *pipe_name, int msg_id)
{
    PipeCallback found = NULL;
    pthread_mutex_lock(&lock);
    for (struct callback *c = callbacks; c && !found; c = c->next)
        if (c->msg_id == msg_id && strcmp(c->pipe_name, pipe_name) == 0)
            found = c->callback;
    pthread_mutex_unlock(&lock);
    return found;
}

/* Reads whole frames until the wake pipe says the reader is stopped. */
static void *read_frames(void *arg)
{
    struct reader *r = arg;
    unsigned char frame[4 + CONTENT_SIZE];
    size_t got = 0;
    struct pollfd fds[2] = { { r->fd, POLLIN, 0 }, { r->wake[0], POLLIN, 0 } };
    for (;;)
    {
        if (poll(fds, 2, -1) < 0)
        {
            if (errno == EINTR)
                continue;
            break;
        }
        if (fds[1].revents)
            break;
        if (!(fds[0].revents & POLLIN))
            continue;
        ssize_t n = read(r->fd, frame + got, sizeof frame - got);
        if (n <= 0)
            continue;
        got += n;
        if (got < sizeof frame)
            continue;
        got = 0;
        int msg_id;
        memcpy(&msg_id, frame, 4);
        PipeCallback callback = find_callback(r->pipe_name, msg_id);
        if (callback)
            callback(frame + 4);
    }
    close(r->fd);
    close(r->wake[0]);
    close(r->wake[1]);
    free(r->pipe_name);
    free(r);
    return NULL;
}

void StartPipe(const char *pipe_name)
{
    char path[PATH_MAX];
    pthread_t thread;
    fifo_path(pipe_name, path);
    if (mkfifo(path, 0600) != 0 && errno != EEXIST)
        return;
    struct reader *r = calloc(1, sizeof *r);
    /* Read and write, so that the FIFO never reads as ended while no sender has it open. */
    r->fd = open(path, O_RDWR);
    if (r->fd < 0 || pipe(r->wake) != 0)
    {
        if (r->fd >= 0)
            close(r->fd);
        free(r);
        return;
    }
    r->pipe_name = strdup(pipe_name);
    pthread_mutex_lock(&lock);
    r->next = readers;
    readers = r;
    pthread_mutex_unlock(&lock);
    pthread_create(&thread, NULL, read_frames, r);
    pthread_detach(thread);
}

int StopPipe(const char *pipe_name)
{
    pthread_mutex_lock(&lock);
    for (struct reader **r = &readers; *r;)
    {
        if (strcmp((*r)->pipe_name, pipe_name) == 0)
        {
            struct reader *stopped = *r;
            *r = stopped->next;
            if (write(stopped->wake[1], "", 1) != 1)
                perror("StopPipe");
        }
        else
            r = &(*r)->next;
    }
    for (struct callback **c = &callbacks; *c;)
    {
        if (strcmp((*c)->pipe_name, pipe_name) == 0)
        {
            struct callback *forgotten = *c;
            *c = forgotten->next;
            free(forgotten->pipe_name);
            free(forgotten);
        }
        else
            c = &(*c)->next;
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

int SendPipeMessage(const char *pipe_name, int msg_id, const void *content, int size)
{
    char path[PATH_MAX];
    static const unsigned char zeros[CONTENT_SIZE];
    if (size < 0)
        size = 0;
    if (size > CONTENT_SIZE)
        size = CONTENT_SIZE;
    fifo_path(pipe_name, path);
    int fd = open(path, O_WRONLY | O_NONBLOCK);
    if (fd < 0)
        return MESSAGE_FALSE;
    /* One write of the whole frame, no longer than PIPE_BUF, so frames never interleave. */
    struct iovec frame[3] = {
        { &msg_id, 4 },
        { (void *)content, size },
        { (void *)zeros, CONTENT_SIZE - size }
    };
    ssize_t n = writev(fd, frame, 3);
    close(fd);
    return n == 4 + CONTENT_SIZE ? MESSAGE_OK : MESSAGE_FALSE;
}

void RegisterForMessage(const char *pipe_name, int msg_id, PipeCallback callback)
{
    struct callback *c = malloc(sizeof *c);
    c->pipe_name = strdup(pipe_name);
    c->msg_id = msg_id;
    c->callback = callback;
    pthread_mutex_lock(&lock);
    c->next = callbacks;
    callbacks = c;
    pthread_mutex_unlock(&lock);
}
