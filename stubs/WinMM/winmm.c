/* Stand-in for the Windows multimedia library's (winmm.dll) wave-in functions: one device with no
   microphone. Recording opens, starts and stops without error; no buffer is ever filled. */
typedef unsigned int U32;
typedef __UINTPTR_TYPE__ UP;
void *calloc(UP, UP);
void free(void *);

typedef struct Hdr { char *data; U32 length, recorded; UP user; U32 flags, loops; struct Hdr *next; UP reserved; } Hdr;
typedef struct { unsigned short tag, channels; U32 rate, bytesPerSecond; unsigned short align, bits, extra; } Fmt;
typedef struct { Hdr *queue; } Dev; /* buffers added and not yet returned, chained through Hdr.next */

enum { DONE = 1, PREPARED = 2, INQUEUE = 0x10 };
enum { OK = 0, BADDEVICEID = 2, INVALHANDLE = 5, NOMEM = 7, INVALPARAM = 11, BADFORMAT = 32, STILLPLAYING = 33, UNPREPARED = 34 };

/* Device 0, or the wave mapper (-1). */
static int known(UP id) { return (U32)id == 0 || (U32)id == (U32)-1; }

U32 waveInGetNumDevs(void) { return 1; }

/* WAVEINCAPS(2) is 48 (96) bytes with a 32-char name, 80 (128) when the name is UTF-16. */
U32 waveInGetDevCaps(UP id, unsigned char *caps, U32 size)
{
    const char *name = (U32)id ? "Stand-in mapper (no microphone)" : "Stand-in device (no microphone)";
    U32 i, wide = size == 80 || size == 128;
    if (!known(id)) return BADDEVICEID;
    if (!caps || (size != 48 && size != 96 && !wide)) return INVALPARAM;
    for (i = 0; i < size; i++) caps[i] = 0;
    for (i = 0; name[i]; i++) caps[8 + (i << wide)] = name[i];
    *(U32 *)(caps + 8 + (32 << wide)) = 0xFFFFF; /* every 8/16-bit mono/stereo rate from 11 to 96 kHz */
    caps[12 + (32 << wide)] = 2;                 /* channels */
    return OK;
}

U32 waveInOpen(Dev **handle, UP id, const Fmt *fmt, UP callback, UP instance, U32 flags)
{
    if (!known(id)) return BADDEVICEID;
    if (!fmt || (fmt->tag != 1 && fmt->tag != 3) || fmt->channels < 1 || fmt->channels > 2) return BADFORMAT;
    if (!handle) return INVALPARAM;
    return (*handle = calloc(1, sizeof(Dev))) ? OK : NOMEM;
}

U32 waveInPrepareHeader(Dev *d, Hdr *h, U32 size)
{
    if (!d) return INVALHANDLE;
    if (!h || size < sizeof(Hdr)) return INVALPARAM;
    h->flags |= PREPARED;
    return OK;
}

U32 waveInUnprepareHeader(Dev *d, Hdr *h, U32 size)
{
    if (!d) return INVALHANDLE;
    if (!h || size < sizeof(Hdr)) return INVALPARAM;
    if (h->flags & INQUEUE) return STILLPLAYING;
    h->flags &= ~PREPARED;
    return OK;
}

U32 waveInAddBuffer(Dev *d, Hdr *h, U32 size)
{
    if (!d) return INVALHANDLE;
    if (!h || size < sizeof(Hdr)) return INVALPARAM;
    if (!(h->flags & PREPARED)) return UNPREPARED;
    if (h->flags & INQUEUE) return STILLPLAYING;
    h->flags = (h->flags & ~DONE) | INQUEUE;
    h->recorded = 0;
    h->next = d->queue;
    d->queue = h;
    return OK;
}

U32 waveInStart(Dev *d) { return d ? OK : INVALHANDLE; }
U32 waveInStop(Dev *d) { return d ? OK : INVALHANDLE; }

/* Returns every queued buffer, marked done, with nothing recorded. */
U32 waveInReset(Dev *d)
{
    Hdr *h;
    if (!d) return INVALHANDLE;
    while ((h = d->queue)) {
        d->queue = h->next;
        h->flags = (h->flags & ~INQUEUE) | DONE;
    }
    return OK;
}

U32 waveInClose(Dev *d)
{
    if (!d) return INVALHANDLE;
    if (d->queue) return STILLPLAYING;
    free(d);
    return OK;
}
