/* Stand-in serial-line behaviour for pseudo-terminals (stubs/PtySignals), loaded with LD_PRELOAD
 * into Mono, so that System.IO.Ports.SerialPort works on the device stand-ins' ptys.
 * A pty has no modem lines: ioctl(TIOCMGET/TIOCMSET), which SerialPort.Open uses for DTR and RTS,
 * fails with ENOTTY. On such a tty these calls keep the lines in a variable instead.
 * DiscardOutBuffer (tcflush TCOFLUSH) on a pty would drop what was written but not yet read by
 * the other end; on a serial port a completed Write has already gone out, so there it drops
 * nothing. On such a tty the output flush is left out. Everything else goes to the C library.
 * Built by stubs/devices.sh. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int (*real_ioctl)(int, unsigned long, ...);

__attribute__((constructor)) static void find_ioctl(void)
{
    real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
}

static int no_modem_lines(int fd)
{
    int m;
    return isatty(fd) && real_ioctl(fd, TIOCMGET, &m) == -1 && (errno == ENOTTY || errno == EINVAL);
}

int ioctl(int fd, unsigned long req, ...)
{
    static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        find_ioctl();
    if ((req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC) && no_modem_lines(fd)) {
        switch (req) {
        case TIOCMGET: *(int *)arg = lines; return 0;
        case TIOCMSET: lines = *(int *)arg; return 0;
        case TIOCMBIS: lines |= *(int *)arg; return 0;
        default: lines &= ~*(int *)arg; return 0;
        }
    }
    return real_ioctl(fd, req, arg);
}

int tcflush(int fd, int queue)
{
    static int (*real_tcflush)(int, int);
    if (!real_tcflush)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    if ((queue == TCOFLUSH || queue == TCIOFLUSH) && no_modem_lines(fd)) {
        if (queue == TCOFLUSH)
            return 0;
        queue = TCIFLUSH;
    }
    return real_tcflush(fd, queue);
}
