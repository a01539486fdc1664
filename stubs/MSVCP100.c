/* Stand-in for MSVCP100.dll, the Visual C++ 2010 C++ library: the locale, facet, codecvt, stream buffer, ios, exception and lock pieces Module1 uses, over glibc. */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdlib.h>
#include <string.h>

typedef struct facet
{
	const void *vptr;
	unsigned int refs;
} facet;

typedef facet *locale;

typedef struct codecvt_vtbl
{
	unsigned char (*do_always_noconv)(const facet *self);
	int (*do_unshift)(const facet *self, int *state, char *first, char *last, char **mid);
} codecvt_vtbl;

typedef struct streambuf
{
	void *reserved;
	char *gfirst;
	char *pfirst;
	char **igfirst;
	char **ipfirst;
	char **ignext;
	char **ipnext;
	int *igcount;
	int *ipcount;
	char *gnext;
	char *pnext;
	int gcount;
	int pcount;
} streambuf;

typedef struct ios
{
	void *vptr;
	size_t stdstr;
	int mystate;
	int except;
	int fmtfl;
	long long prec;
	long long wide;
	void *arr;
	void *calls;
	locale *ploc;
	streambuf *mystrbuf;
	void *tiestr;
	char fillch;
} ios;

typedef struct exception
{
	const void *vptr;
	char *what;
	unsigned char dofree;
} exception;

typedef struct exception_ptr
{
	exception *object;
	long *refs;
} exception_ptr;

static pthread_mutex_t locks[8] = {
	PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP, PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP,
	PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP, PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP,
	PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP, PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP,
	PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP, PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP
};

static facet *global_locale;

void LockitEnter(int kind)
{
	pthread_mutex_lock(&locks[kind]);
}

void LockitLeave(int kind)
{
	pthread_mutex_unlock(&locks[kind]);
}

void FacetIncref(facet *self)
{
	LockitEnter(0);
	self->refs++;
	LockitLeave(0);
}

facet *FacetDecref(facet *self)
{
	LockitEnter(0);
	facet *result = --self->refs == 0 ? self : NULL;
	LockitLeave(0);
	return result;
}

facet *LocaleInitialize(void)
{
	LockitEnter(0);
	if (global_locale == NULL)
	{
		global_locale = calloc(1, sizeof(facet));
		global_locale->refs = 1;
	}
	LockitLeave(0);
	return global_locale;
}

facet *GetGlobalLocale(void)
{
	return global_locale;
}

static unsigned char CharAlwaysNoconv(const facet *self)
{
	return 1;
}

static int CharUnshift(const facet *self, int *state, char *first, char *last, char **mid)
{
	*mid = first;
	return 3;
}

static const codecvt_vtbl char_codecvt_vtbl = { CharAlwaysNoconv, CharUnshift };

unsigned int GetNarrowCodecvtCategory(facet **ppf, const locale *loc)
{
	if (ppf != NULL && *ppf == NULL)
	{
		*ppf = calloc(1, sizeof(facet));
		(*ppf)->vptr = &char_codecvt_vtbl;
	}
	return 2;
}

unsigned char AlwaysNoConversion(const facet *self)
{
	return ((const codecvt_vtbl *)self->vptr)->do_always_noconv(self);
}

int NarrowCodecvtUnshift(const facet *self, int *state, char *first, char *last, char **mid)
{
	return ((const codecvt_vtbl *)self->vptr)->do_unshift(self, state, first, last, mid);
}

char *Eback(streambuf *self)
{
	return *self->igfirst;
}

char *Gptr(streambuf *self)
{
	return *self->ignext;
}

char *Egptr(streambuf *self)
{
	return *self->ignext + *self->igcount;
}

char *Pptr(streambuf *self)
{
	return *self->ipnext;
}

char *Epptr(streambuf *self)
{
	return *self->ipnext + *self->ipcount;
}

void Gbump(streambuf *self, int off)
{
	*self->igcount -= off;
	*self->ignext += off;
}

char *Gndec(streambuf *self)
{
	++*self->igcount;
	return --*self->ignext;
}

void Setg(streambuf *self, char *first, char *next, char *last)
{
	*self->igfirst = first;
	*self->ignext = next;
	*self->igcount = (int)(last - next);
}

void Setp(streambuf *self, char *first, char *last)
{
	*self->ipfirst = first;
	*self->ipnext = first;
	*self->ipcount = (int)(last - first);
}

void StreambufInitIndirect(streambuf *self, char **gf, char **gn, int *gc, char **pf, char **pn, int *pc)
{
	self->igfirst = gf;
	self->ignext = gn;
	self->igcount = gc;
	self->ipfirst = pf;
	self->ipnext = pn;
	self->ipcount = pc;
}

void StreambufInit(streambuf *self)
{
	StreambufInitIndirect(self, &self->gfirst, &self->gnext, &self->gcount, &self->pfirst, &self->pnext, &self->pcount);
	Setp(self, NULL, NULL);
	Setg(self, NULL, NULL, NULL);
}

streambuf *StreambufConstruct(streambuf *self)
{
	self->reserved = NULL;
	StreambufInit(self);
	return self;
}

void StreambufDestroy(streambuf *self)
{
}

ios *IosConstruct(ios *self)
{
	self->vptr = NULL;
	self->stdstr = 0;
	self->mystate = 0;
	self->except = 0;
	self->fmtfl = 0x201;
	self->prec = 6;
	self->wide = 0;
	self->arr = NULL;
	self->calls = NULL;
	self->ploc = malloc(sizeof(locale));
	*self->ploc = LocaleInitialize();
	FacetIncref(GetGlobalLocale());
	self->mystrbuf = NULL;
	self->tiestr = NULL;
	self->fillch = ' ';
	return self;
}

void IosDestroy(ios *self)
{
	if (self->ploc != NULL)
	{
		free(FacetDecref(*self->ploc));
		free(self->ploc);
		self->ploc = NULL;
	}
}

int SetFlags(ios *self, int flags, int mask)
{
	int old = self->fmtfl;
	self->fmtfl = (old & ~mask) | (flags & mask);
	return old;
}

exception *ExceptionConstruct(exception *self, const char *const *message)
{
	self->vptr = NULL;
	self->what = NULL;
	self->dofree = 0;
	if (*message != NULL)
	{
		self->what = strdup(*message);
		self->dofree = self->what != NULL;
	}
	return self;
}

void ExceptionDestroy(exception *self)
{
	if (self->dofree)
		free(self->what);
	self->what = NULL;
	self->dofree = 0;
}

void __ExceptionPtrCopy(exception_ptr *dest, const exception_ptr *src)
{
	if (src->refs != NULL)
		__atomic_add_fetch(src->refs, 1, __ATOMIC_SEQ_CST);
	if (dest->refs != NULL && __atomic_sub_fetch(dest->refs, 1, __ATOMIC_SEQ_CST) == 0)
	{
		ExceptionDestroy(dest->object);
		free(dest->object);
		free(dest->refs);
	}
	*dest = *src;
}

void OrphanAll(void *container)
{
}
