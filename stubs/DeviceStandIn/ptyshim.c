/* Part of the device stand-in: the modules and the calibrator answer on pseudo-terminals made with
   socat instead of serial lines. Mono's SerialPort asks a port for its modem lines (TIOCM* ioctls),
   which a pseudo-terminal has not; loaded with LD_PRELOAD, this answers those calls as a plain
   serial line with DTR, RTS, CTS, DSR and CD up would, so the program opens the pseudo-terminal. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap; va_start(ap, req); void *arg = va_arg(ap, void *); va_end(ap);
    if (!real) real = dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC))
    {
        if (req == TIOCMGET) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return r;
}
