/* Stand-in for the modem-control lines (DTR, RTS, CTS, DSR, CD) of a serial port, for a port that is one end of
   a pseudo-terminal pair (socat), loaded with LD_PRELOAD. A pty has no such lines, so Mono's SerialPort.Open fails
   on it with "Inappropriate ioctl for device"; here TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed on a pty and
   report all lines up. Every other ioctl, and these on a real port, go to the C library. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, req, arg);
	if (r < 0 && (errno == ENOTTY || errno == EINVAL)
	    && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
		if (req == TIOCMGET)
			*(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
		return 0;
	}
	return r;
}
