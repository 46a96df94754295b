/* Stand-in for the Windows system library winmm.dll (waveIn / waveOut), as NAudio 1.10.0's
 * WaveInEvent and WaveOutEvent call it under Mono on Linux.
 *
 * waveIn is a microphone: it delivers, in real time, the samples of the WAV file named by the
 * environment variable VIP_MIC_WAV (16-bit PCM, converted to the requested rate by nearest sample
 * and to the requested channel count; silence after its end), or silence when the variable is
 * unset or the file unreadable. waveOut is a speaker: it holds each written buffer for as long as
 * it would take to play and then discards it.
 *
 * A finished buffer gets WHDR_DONE and the CALLBACK_EVENT handle NAudio passed (an
 * AutoResetEvent's handle) is signalled by calling the Mono runtime's
 * System.Threading.NativeEventCalls::SetEvent_internal through its embedding API, looked up with
 * dlsym so this library does not link against Mono. NAudio pins its WAVEHDR objects (GCHandle),
 * so the header pointers stay valid until unprepared; all header access happens under the device
 * mutex. Structures follow NAudio's 64-bit marshalling: WAVEFORMATEX packed to 2, WAVEHDR with
 * pointer-sized fields, MMTIME 12 bytes, WAVEIN/OUTCAPS with a 32-char name that Mono marshals as
 * 8-bit (CharSet.Auto) or as UTF-16 (told apart by the size passed). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_INVALPARAM 11
#define WAVERR_BADFORMAT 32
#define WAVERR_STILLPLAYING 33
#define WHDR_DONE 1
#define WHDR_PREPARED 2
#define WHDR_INQUEUE 0x10
#define CALLBACK_TYPEMASK 0x70000
#define CALLBACK_EVENT 0x50000
#define WAVE_FORMAT_QUERY 1
#define TIME_MS 1
#define TIME_SAMPLES 2
#define TIME_BYTES 4

#pragma pack(push, 2)
typedef struct { uint16_t tag, channels; uint32_t rate, avgBytes; uint16_t blockAlign, bits, cbSize; } WAVEFORMATEX;
#pragma pack(pop)
typedef struct WAVEHDR {
    char *data; uint32_t length, recorded; intptr_t user; uint32_t flags, loops; struct WAVEHDR *next; intptr_t reserved;
} WAVEHDR;
typedef struct { uint32_t type, value, extra; } MMTIME;

/* ---- signalling NAudio's AutoResetEvent through the Mono runtime ---- */
static void *(*p_get_root_domain)(void), *(*p_thread_attach)(void *), (*p_thread_detach)(void *);
static void *(*p_runtime_invoke)(void *, void *, void **, void **);
static void *set_event_method;
static pthread_once_t mono_once = PTHREAD_ONCE_INIT;

static void mono_init_once(void)
{
    void *(*get_corlib)(void) = dlsym(RTLD_DEFAULT, "mono_get_corlib");
    void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    p_get_root_domain = dlsym(RTLD_DEFAULT, "mono_get_root_domain");
    p_thread_attach = dlsym(RTLD_DEFAULT, "mono_thread_attach");
    p_thread_detach = dlsym(RTLD_DEFAULT, "mono_thread_detach");
    p_runtime_invoke = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    if (!get_corlib || !class_from_name || !method_from_name || !p_get_root_domain || !p_thread_attach || !p_runtime_invoke) {
        fprintf(stderr, "winmm stand-in: Mono embedding API not found; event callbacks disabled\n");
        return;
    }
    void *klass = class_from_name(get_corlib(), "System.Threading", "NativeEventCalls");
    if (klass) set_event_method = method_from_name(klass, "SetEvent_internal", 1);
    if (!set_event_method) fprintf(stderr, "winmm stand-in: NativeEventCalls.SetEvent_internal not found\n");
}

static void *attach_thread(void) { return set_event_method ? p_thread_attach(p_get_root_domain()) : NULL; }

static void set_event(intptr_t handle)
{
    void *args[1] = { &handle }, *exc = NULL;
    if (set_event_method && handle) p_runtime_invoke(set_event_method, NULL, args, &exc);
}

/* ---- the microphone's source: the WAV named by VIP_MIC_WAV ---- */
typedef struct { int16_t *samples; uint32_t frames, rate, channels; } Source;

static void load_source(Source *s)
{
    memset(s, 0, sizeof *s);
    const char *path = getenv("VIP_MIC_WAV");
    FILE *f = path && *path ? fopen(path, "rb") : NULL;
    if (!f) return;
    unsigned char h[12], ck[8], fmt[16] = {0};
    int have_fmt = 0;
    if (fread(h, 1, 12, f) == 12 && !memcmp(h, "RIFF", 4) && !memcmp(h + 8, "WAVE", 4)) {
        while (fread(ck, 1, 8, f) == 8) {
            uint32_t len = ck[4] | ck[5] << 8 | ck[6] << 16 | (uint32_t)ck[7] << 24;
            if (!memcmp(ck, "fmt ", 4) && len >= 16) {
                if (fread(fmt, 1, 16, f) != 16) break;
                fseek(f, (long)(len - 16 + (len & 1)), SEEK_CUR);
                have_fmt = 1;
            } else if (!memcmp(ck, "data", 4) && have_fmt) {
                uint16_t tag = fmt[0] | fmt[1] << 8, bits = fmt[14] | fmt[15] << 8;
                s->channels = fmt[2] | fmt[3] << 8;
                s->rate = fmt[4] | fmt[5] << 8 | fmt[6] << 16 | (uint32_t)fmt[7] << 24;
                if ((tag != 1 && tag != 0xFFFE) || bits != 16 || !s->channels || !s->rate) {
                    fprintf(stderr, "winmm stand-in: %s is not 16-bit PCM; recording silence\n", path);
                    break;
                }
                s->samples = malloc(len ? len : 1);
                s->frames = (uint32_t)fread(s->samples, 1, len, f) / (2 * s->channels);
                break;
            } else fseek(f, (long)(len + (len & 1)), SEEK_CUR);
        }
    }
    fclose(f);
}

/* Writes n bytes of the recording, in format w, beginning at byte pos of the recording. */
static void render(const Source *s, const WAVEFORMATEX *w, unsigned char *dst, uint32_t n, uint64_t pos)
{
    uint32_t bps = w->bits / 8, frame = bps * w->channels;
    for (uint32_t i = 0; i + frame <= n; i += frame) {
        uint64_t f = (pos + i) / frame, sf = f * s->rate / w->rate;
        for (uint32_t c = 0; c < w->channels; c++) {
            int v = 0;
            if (s->samples && sf < s->frames) {
                const int16_t *p = s->samples + sf * s->channels;
                if (w->channels == 1 && s->channels > 1) v = (p[0] + p[1]) / 2;
                else v = p[c < s->channels ? c : s->channels - 1];
            }
            if (bps == 1) dst[i + c] = (unsigned char)((v >> 8) + 128);
            else { dst[i + 2 * c] = (unsigned char)v; dst[i + 2 * c + 1] = (unsigned char)(v >> 8); }
        }
    }
}

/* ---- a device: a queue of headers worked off in real time by one thread ---- */
typedef struct {
    int input, running, quit;
    WAVEFORMATEX fmt;
    intptr_t event;
    uint32_t volume;
    WAVEHDR *head, *tail;
    double head_end, head_left; /* when the head buffer completes; seconds left while stopped */
    int head_timed;
    uint64_t position;          /* bytes completed since open / reset */
    Source src;
    pthread_mutex_t mu;
    pthread_cond_t cv;
    pthread_t thread;
} Device;

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static double duration(Device *d, uint32_t bytes) { return (double)bytes / d->fmt.avgBytes; }

/* Bytes of the head buffer already played / recorded. */
static uint32_t head_progress(Device *d)
{
    if (!d->head || !d->head_timed) return 0;
    double left = d->running ? d->head_end - now() : d->head_left;
    double done = d->head->length - (left > 0 ? left : 0) * d->fmt.avgBytes;
    uint32_t b = done > 0 ? (uint32_t)done : 0;
    b -= b % (d->fmt.blockAlign ? d->fmt.blockAlign : 1);
    return b > d->head->length ? d->head->length : b;
}

/* Completes the head buffer with `bytes` of it used (under the mutex). */
static void complete_head(Device *d, uint32_t bytes)
{
    WAVEHDR *h = d->head;
    if (d->input) {
        render(&d->src, &d->fmt, (unsigned char *)h->data, bytes, d->position);
        h->recorded = bytes;
    }
    d->position += bytes;
    d->head = h->next;
    if (!d->head) d->tail = NULL;
    h->next = NULL;
    h->flags = (h->flags & ~WHDR_INQUEUE) | WHDR_DONE;
    d->head_timed = 0;
}

static void *worker(void *arg)
{
    Device *d = arg;
    void *mono_thread = attach_thread();
    pthread_mutex_lock(&d->mu);
    while (!d->quit) {
        if (!d->running || !d->head) { pthread_cond_wait(&d->cv, &d->mu); continue; }
        double t = now();
        if (!d->head_timed) { d->head_end = t + duration(d, d->head->length); d->head_timed = 1; }
        if (t < d->head_end) {
            struct timespec ts;
            clock_gettime(CLOCK_MONOTONIC, &ts);
            double wait = d->head_end - t;
            ts.tv_sec += (time_t)wait;
            ts.tv_nsec += (long)((wait - (time_t)wait) * 1e9);
            if (ts.tv_nsec >= 1000000000L) { ts.tv_sec++; ts.tv_nsec -= 1000000000L; }
            pthread_cond_timedwait(&d->cv, &d->mu, &ts);
            continue;
        }
        double end = d->head_end;
        complete_head(d, d->head->length);
        if (d->head) { d->head_end = end + duration(d, d->head->length); d->head_timed = 1; }
        intptr_t ev = d->event;
        pthread_mutex_unlock(&d->mu);
        set_event(ev);
        pthread_mutex_lock(&d->mu);
    }
    pthread_mutex_unlock(&d->mu);
    if (mono_thread && p_thread_detach) p_thread_detach(mono_thread);
    return NULL;
}

static int dev_open(Device **out, int input, intptr_t id, const WAVEFORMATEX *f, intptr_t cb, uint32_t flags)
{
    if (id != 0 && id != -1) return MMSYSERR_BADDEVICEID;
    if (!f || !f->channels || !f->rate || !f->blockAlign || !f->avgBytes) return WAVERR_BADFORMAT;
    if (input && (f->tag != 1 || (f->bits != 16 && f->bits != 8))) return WAVERR_BADFORMAT;
    if (flags & WAVE_FORMAT_QUERY) return MMSYSERR_NOERROR;
    pthread_once(&mono_once, mono_init_once); /* on the calling managed thread, attached already */
    Device *d = calloc(1, sizeof *d);
    d->input = input;
    d->running = !input;
    d->fmt = *f;
    d->volume = 0xFFFFFFFF;
    d->event = (flags & CALLBACK_TYPEMASK) == CALLBACK_EVENT ? cb : 0;
    if (input) load_source(&d->src);
    pthread_mutex_init(&d->mu, NULL);
    pthread_condattr_t ca;
    pthread_condattr_init(&ca);
    pthread_condattr_setclock(&ca, CLOCK_MONOTONIC);
    pthread_cond_init(&d->cv, &ca);
    pthread_create(&d->thread, NULL, worker, d);
    *out = d;
    return MMSYSERR_NOERROR;
}

static int dev_close(Device *d)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->mu);
    if (d->head) { pthread_mutex_unlock(&d->mu); return WAVERR_STILLPLAYING; }
    d->quit = 1;
    pthread_cond_signal(&d->cv);
    pthread_mutex_unlock(&d->mu);
    pthread_join(d->thread, NULL);
    free(d->src.samples);
    pthread_mutex_destroy(&d->mu);
    pthread_cond_destroy(&d->cv);
    free(d);
    return MMSYSERR_NOERROR;
}

static int dev_queue(Device *d, WAVEHDR *h)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    if (!h || !h->data) return MMSYSERR_INVALPARAM;
    pthread_mutex_lock(&d->mu);
    h->flags = (h->flags & ~WHDR_DONE) | WHDR_INQUEUE | WHDR_PREPARED;
    h->recorded = 0;
    h->next = NULL;
    if (d->tail) d->tail->next = h; else d->head = h;
    d->tail = h;
    pthread_cond_signal(&d->cv);
    pthread_mutex_unlock(&d->mu);
    return MMSYSERR_NOERROR;
}

/* Stops the clock; a stopped input hands back its partly filled head buffer. */
static int dev_stop(Device *d, int complete_partial)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->mu);
    if (d->running && d->head && d->head_timed) {
        if (complete_partial) complete_head(d, head_progress(d));
        else { d->head_left = d->head_end - now(); if (d->head_left < 0) d->head_left = 0; }
    }
    d->running = 0;
    pthread_cond_signal(&d->cv);
    pthread_mutex_unlock(&d->mu);
    return MMSYSERR_NOERROR;
}

static int dev_start(Device *d)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->mu);
    if (!d->running && d->head_timed) d->head_end = now() + d->head_left;
    d->running = 1;
    pthread_cond_signal(&d->cv);
    pthread_mutex_unlock(&d->mu);
    return MMSYSERR_NOERROR;
}

/* Returns every queued buffer marked done; position starts again at 0. */
static int dev_reset(Device *d)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->mu);
    if (d->input && d->running && d->head) complete_head(d, head_progress(d));
    while (d->head) complete_head(d, 0);
    d->position = 0;
    d->running = !d->input;
    pthread_mutex_unlock(&d->mu);
    return MMSYSERR_NOERROR;
}

static int dev_position(Device *d, MMTIME *t)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    if (!t) return MMSYSERR_INVALPARAM;
    pthread_mutex_lock(&d->mu);
    uint64_t bytes = d->position + head_progress(d);
    pthread_mutex_unlock(&d->mu);
    if (t->type == TIME_SAMPLES) t->value = (uint32_t)(bytes / d->fmt.blockAlign);
    else if (t->type == TIME_MS) t->value = (uint32_t)(bytes * 1000 / d->fmt.avgBytes);
    else { t->type = TIME_BYTES; t->value = (uint32_t)bytes; }
    return MMSYSERR_NOERROR;
}

static int prepare(void *d, WAVEHDR *h) { if (!d) return MMSYSERR_INVALHANDLE; if (h) h->flags |= WHDR_PREPARED; return 0; }
static int unprepare(void *d, WAVEHDR *h)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    if (h && (h->flags & WHDR_INQUEUE)) return WAVERR_STILLPLAYING;
    if (h) h->flags &= ~WHDR_PREPARED;
    return 0;
}

/* WAVEINCAPS / WAVEOUTCAPS: ids, version, name[32], formats, channels, reserved, (support), 3 GUIDs. */
static int caps(intptr_t id, unsigned char *c, int size, const char *name, int out)
{
    int full = out ? 132 : 128, w = size >= full ? 2 : 1;
    if (id != 0 && id != -1) return MMSYSERR_BADDEVICEID;
    if (!c || size < full - 32) return MMSYSERR_INVALPARAM;
    memset(c, 0, (size_t)size);
    for (int i = 0; i < 31 && name[i]; i++) c[8 + i * w] = (unsigned char)name[i];
    unsigned char *p = c + 8 + 32 * w;
    p[0] = p[1] = 0xFF; p[2] = 0x0F;        /* dwFormats: all WAVE_FORMAT_* bits */
    p[4] = 2;                               /* wChannels */
    if (out) p[8] = 0x0C;                   /* dwSupport: WAVECAPS_VOLUME | WAVECAPS_LRVOLUME */
    return MMSYSERR_NOERROR;
}

/* ---- waveIn ---- */
int waveInGetNumDevs(void) { return 1; }
int waveInGetDevCaps(intptr_t id, void *c, int size) { return caps(id, c, size, "Microphone (WAV stand-in)", 0); }
int waveInOpen(Device **h, intptr_t id, const WAVEFORMATEX *f, intptr_t cb, intptr_t inst, uint32_t flags) { (void)inst; return dev_open(h, 1, id, f, cb, flags); }
int waveInClose(Device *d) { return dev_close(d); }
int waveInPrepareHeader(Device *d, WAVEHDR *h, int size) { (void)size; return prepare(d, h); }
int waveInUnprepareHeader(Device *d, WAVEHDR *h, int size) { (void)size; return unprepare(d, h); }
int waveInAddBuffer(Device *d, WAVEHDR *h, int size) { (void)size; return dev_queue(d, h); }
int waveInStart(Device *d) { return dev_start(d); }
int waveInStop(Device *d) { return dev_stop(d, 1); }
int waveInReset(Device *d) { return dev_reset(d); }
int waveInGetPosition(Device *d, MMTIME *t, int size) { (void)size; return dev_position(d, t); }

/* ---- waveOut ---- */
int waveOutGetNumDevs(void) { return 1; }
int waveOutGetDevCaps(intptr_t id, void *c, int size) { return caps(id, c, size, "Speakers (silent stand-in)", 1); }
int waveOutOpen(Device **h, intptr_t id, const WAVEFORMATEX *f, intptr_t cb, intptr_t inst, uint32_t flags) { (void)inst; return dev_open(h, 0, id, f, cb, flags); }
int waveOutClose(Device *d) { return dev_close(d); }
int waveOutPrepareHeader(Device *d, WAVEHDR *h, int size) { (void)size; return prepare(d, h); }
int waveOutUnprepareHeader(Device *d, WAVEHDR *h, int size) { (void)size; return unprepare(d, h); }
int waveOutWrite(Device *d, WAVEHDR *h, int size) { (void)size; return dev_queue(d, h); }
int waveOutPause(Device *d) { return dev_stop(d, 0); }
int waveOutRestart(Device *d) { return dev_start(d); }
int waveOutReset(Device *d) { return dev_reset(d); }
int waveOutGetPosition(Device *d, MMTIME *t, int size) { (void)size; return dev_position(d, t); }
int waveOutSetVolume(Device *d, uint32_t v) { if (d) d->volume = v; return 0; }
int waveOutGetVolume(Device *d, uint32_t *v) { if (v) *v = d ? d->volume : 0xFFFFFFFF; return 0; }
