/*
 * Stand-in for what a serial port has and a pseudo-terminal lacks, for Mono's SerialPort on a
 * pseudo-terminal. Loaded with LD_PRELOAD, it
 * - lets the modem-line requests (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) that a pseudo-terminal
 *   refuses with ENOTTY succeed, as on a serial port that has no modem lines: TIOCMGET reports
 *   none. Every other request goes to the real ioctl.
 * - lets close() of a terminal wait a moment first, as a serial port's close waits until what was
 *   written has gone out on the line. Without it, a program that writes, closes and at once
 *   reopens its port at another speed and discards its output (as a baud-rate change does) may
 *   discard or re-speed bytes the other side has not read yet.
 * - lets a write to a terminal that another thread is writing to wait its turn, as on a Windows
 *   serial port. Linux refuses it with EAGAIN, since Mono opens the port non-blocking, and
 *   SerialPort.Write then throws. Without it, when two threads write at once (as Default settings
 *   on a MUX unit does), the thread whose write is refused ends and its other commands are lost.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

int close(int fd)
{
    static int (*real_close)(int);

    if (real_close == NULL)
        real_close = (int (*)(int))dlsym(RTLD_NEXT, "close");
    if (isatty(fd))
        usleep(50000);
    return real_close(fd);
}

ssize_t write(int fd, const void *buffer, size_t count)
{
    static ssize_t (*real_write)(int, const void *, size_t);
    ssize_t result;

    if (real_write == NULL)
        real_write = (ssize_t (*)(int, const void *, size_t))dlsym(RTLD_NEXT, "write");
    while ((result = real_write(fd, buffer, count)) == -1 && errno == EAGAIN && isatty(fd))
        usleep(1000);
    return result;
}
