/* LD_PRELOAD shim: the modem-line ioctls (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC)
 * succeed on a pseudo-terminal, so Mono's SerialPort.Open() works on a pty.
 * Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        struct stat st;
        /* Unix98 pty slaves and masters have majors 128-143 */
        if (fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 128 && major(st.st_rdev) <= 143) {
            if (req == TIOCMGET)
                *(int *)arg = 0;
            errno = 0;
            return 0;
        }
    }
    return r;
}
