/* Stand-in for steam_api.dll, the Steamworks client library: the list of registered callbacks and call results. */
#include <pthread.h>
#include <stdlib.h>

struct Entry
{
	struct Entry *next;
	void *obj;
	unsigned long long call;
	int isCallResult;
};

static struct Entry *entries;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static void Add(void *obj, unsigned long long call, int isCallResult)
{
	struct Entry *e = malloc(sizeof *e);
	e->obj = obj;
	e->call = call;
	e->isCallResult = isCallResult;
	pthread_mutex_lock(&lock);
	e->next = entries;
	entries = e;
	pthread_mutex_unlock(&lock);
}

static struct Entry **Find(void *obj, unsigned long long call, int isCallResult)
{
	struct Entry **p;
	for (p = &entries; *p; p = &(*p)->next)
		if ((*p)->obj == obj && (*p)->isCallResult == isCallResult && (!isCallResult || (*p)->call == call))
			break;
	return p;
}

static void Remove(void *obj, unsigned long long call, int isCallResult)
{
	struct Entry **p, *e;
	pthread_mutex_lock(&lock);
	p = Find(obj, call, isCallResult);
	e = *p;
	if (e)
		*p = e->next;
	pthread_mutex_unlock(&lock);
	free(e);
}

static unsigned char Holds(void *obj, unsigned long long call, int isCallResult)
{
	unsigned char found;
	pthread_mutex_lock(&lock);
	found = *Find(obj, call, isCallResult) != NULL;
	pthread_mutex_unlock(&lock);
	return found;
}

void SteamAPI_RegisterCallback(void *callback, int id)
{
	((unsigned char *)callback)[4] |= 0x01;
	*(int *)((unsigned char *)callback + 8) = id;
	Add(callback, 0, 0);
}

void SteamAPI_UnregisterCallback(void *callback)
{
	((unsigned char *)callback)[4] &= ~0x01;
	Remove(callback, 0, 0);
}

void SteamAPI_RegisterCallResult(void *callback, unsigned long long call)
{
	Add(callback, call, 1);
}

void SteamAPI_UnregisterCallResult(void *callback, unsigned long long call)
{
	Remove(callback, call, 1);
}

void SteamAPI_Shutdown(void)
{
	struct Entry *e;
	pthread_mutex_lock(&lock);
	while ((e = entries) != NULL)
	{
		entries = e->next;
		free(e);
	}
	pthread_mutex_unlock(&lock);
}

unsigned char SteamStandInIsRegistered(void *callback)
{
	return Holds(callback, 0, 0);
}

unsigned char SteamStandInHasCallResult(void *callback, unsigned long long call)
{
	return Holds(callback, call, 1);
}
