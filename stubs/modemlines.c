/* Stand-in for the modem lines a pseudo-terminal lacks, preloaded into mono:
   TIOCMGET answers none set where the kernel says ENOTTY. */
#define _GNU_SOURCE
#include <asm/ioctls.h>
#include <dlfcn.h>
#include <errno.h>

int ioctl (int fd, unsigned long request, int *arg)
{
	int (*real) (int, unsigned long, int *) = dlsym (RTLD_NEXT, "ioctl");
	int result = real (fd, request, arg);
	if (result < 0 && request == TIOCMGET && errno == ENOTTY)
		result = *arg = 0;
	return result;
}
