/* Stand-in for MSVCR100.dll, the Visual C++ 2010 C runtime: its FILE (wrapping a glibc FILE) and the stdio calls Module1 makes, over glibc. */
#include <stdio.h>
#include <stdio_ext.h>
#include <stdlib.h>
#include <string.h>

typedef struct iobuf
{
	char *_ptr;
	int _cnt;
	char *_base;
	FILE *file;
} iobuf;

extern int _IO_fclose(FILE *stream);
extern int _IO_ungetc(int c, FILE *stream);
extern int _IO_setvbuf(FILE *stream, char *buf, int mode, size_t size);
extern size_t _IO_fwrite(const void *buf, size_t size, size_t count, FILE *stream);

int CloseFile(iobuf *stream) __asm__("fclose");
int UngetChar(int c, iobuf *stream) __asm__("ungetc");
int SetBuffer(iobuf *stream, char *buf, int mode, unsigned int size) __asm__("setvbuf");
unsigned int WriteFile(const void *buf, unsigned int size, unsigned int count, iobuf *stream) __asm__("fwrite");

iobuf *OpenFile(const char *name, int mode, int prot)
{
	static const int valid[] = { 1, 2, 2 | 16, 2 | 8, 1 | 2, 1 | 2 | 16, 1 | 2 | 8 };
	static const char *const mods[] = { "r", "w", "w", "a", "r+", "w+", "a+" };
	char how[4];
	int n = 0;
	int binary = mode & 32;
	if (mode & 8)
		mode |= 2;
	mode &= ~32;
	while (n < 7 && valid[n] != mode)
		n++;
	if (n == 7)
		return NULL;
	strcpy(how, mods[n]);
	if (binary)
		strcat(how, "b");
	FILE *file = fopen(name, how);
	if (file == NULL)
		return NULL;
	iobuf *stream = calloc(1, sizeof(iobuf));
	stream->file = file;
	return stream;
}

int CloseFile(iobuf *stream)
{
	int result = _IO_fclose(stream->file);
	free(stream);
	return result;
}

int UngetChar(int c, iobuf *stream)
{
	if (c == EOF || !__freadable(stream->file))
		return EOF;
	return _IO_ungetc(c, stream->file);
}

int SetBuffer(iobuf *stream, char *buf, int mode, unsigned int size)
{
	if (__fwriting(stream->file))
		fflush(stream->file);
	else
		__fpurge(stream->file);
	return _IO_setvbuf(stream->file, buf, mode == 4 ? _IONBF : mode == 0 ? _IOFBF : -1, size);
}

unsigned int WriteFile(const void *buf, unsigned int size, unsigned int count, iobuf *stream)
{
	return (unsigned int)_IO_fwrite(buf, size, count, stream->file);
}

void _lock_file(iobuf *stream)
{
	flockfile(stream->file);
}

void _unlock_file(iobuf *stream)
{
	funlockfile(stream->file);
}

void _cexit(void)
{
	fflush(NULL);
}
