/* Stand-in for KERNEL32.dll, the Windows system library: the functions Module1 calls, over glibc. */
#include <stdint.h>
#include <stdlib.h>
#include <time.h>
#include <unistd.h>

static uintptr_t cookie;

static uintptr_t Cookie(void)
{
	if (cookie == 0)
		cookie = ((uintptr_t)getpid() << 32 ^ (uintptr_t)time(NULL) ^ (uintptr_t)&cookie) | 1;
	return cookie;
}

void *EncodePointer(void *ptr)
{
	return (void *)((uintptr_t)ptr ^ Cookie());
}

void *DecodePointer(void *ptr)
{
	return (void *)((uintptr_t)ptr ^ Cookie());
}
