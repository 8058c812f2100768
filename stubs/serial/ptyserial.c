/*
 * Stand-in helper for the controller's serial cable, no part of the product: an LD_PRELOAD
 * library that lets Mono's SerialPort open a pseudo-terminal. A pty refuses the modem-line
 * ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) with ENOTTY; for those the bits are kept in
 * a variable here instead. Every other call goes through to the real ioctl.
 * Build: gcc -shared -fPIC -o stubs/serial/libptyserial.so stubs/serial/ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_bits = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *) = 0;
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL)) {
        switch (request) {
        case TIOCMGET: *(int *)arg = modem_bits; return 0;
        case TIOCMSET: modem_bits = *(int *)arg; return 0;
        case TIOCMBIS: modem_bits |= *(int *)arg; return 0;
        case TIOCMBIC: modem_bits &= ~*(int *)arg; return 0;
        }
    }
    return result;
}
