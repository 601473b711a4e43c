/* Stand-in modem lines for pseudo-terminals (stubs/PtySignals), loaded with LD_PRELOAD.
 * Mono's SerialPort.Open sets DTR and RTS through ioctl(TIOCMGET/TIOCMSET), which a Linux
 * pseudo-terminal refuses (ENOTTY), so the port would not open on the device stand-ins' ptys.
 * On a tty that refuses them, these calls keep the lines in a variable instead; every other
 * ioctl goes to the C library unchanged. Built by stubs/devices.sh. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL) && isatty(fd)) {
        switch (req) {
        case TIOCMGET: *(int *)arg = lines; return 0;
        case TIOCMSET: lines = *(int *)arg; return 0;
        case TIOCMBIS: lines |= *(int *)arg; return 0;
        case TIOCMBIC: lines &= ~*(int *)arg; return 0;
        }
    }
    return r;
}
