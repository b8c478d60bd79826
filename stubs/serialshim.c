/*
 * serialshim.c - LD_PRELOAD library, a stand-in for a real serial line when the
 * program runs and is tested here against the pseudo-terminal of the meter
 * stand-in (stubs/MeterStandIn).
 *
 * A pty is not a full serial line:
 *  - glibc's tcsetattr answers EINVAL when PARENB is asked for on a pty, and the
 *    program opens its port with Parity.Even;
 *  - the modem-line ioctls (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) fail with ENOTTY,
 *    which makes Mono's DtrEnable/RtsEnable throw.
 * This library drops the parity bits before the real tcsetattr and lets the
 * modem-line ioctls succeed (TIOCMGET reports no lines set).
 *
 * Build: gcc -shared -fPIC -o stubs/serialshim.so stubs/serialshim.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/serialshim.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int tcsetattr(int fd, int actions, const struct termios *t)
{
	static int (*real_tcsetattr)(int, int, const struct termios *);
	struct termios copy;

	if (!real_tcsetattr)
		real_tcsetattr = dlsym(RTLD_NEXT, "tcsetattr");
	if (!t)
		return real_tcsetattr(fd, actions, t);
	copy = *t;
	copy.c_cflag &= ~(PARENB | PARODD);
	return real_tcsetattr(fd, actions, &copy);
}

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int saved_errno;
	int r;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);

	if (!real_ioctl)
		real_ioctl = dlsym(RTLD_NEXT, "ioctl");

	saved_errno = errno;
	r = real_ioctl(fd, request, arg);
	if (r == -1 && errno == ENOTTY &&
	    (request == TIOCMGET || request == TIOCMSET ||
	     request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET && arg)
			*(int *)arg = 0;
		errno = saved_errno;
		return 0;
	}
	return r;
}
