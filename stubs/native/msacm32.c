/* Stand-in for the Windows system library Msacm32.dll (Audio Compression Manager), serving the
 * calls NAudio 1.10.0's AcmMp3FrameDecompressor makes when Mp3FileReader / AudioFileReader decode
 * an .mp3 under Mono on Linux: acmFormatSuggest, acmStreamOpen, acmStreamSize,
 * acmStreamPrepareHeader, acmStreamConvert, acmStreamUnprepareHeader, acmStreamReset,
 * acmStreamClose. MP3 (format tag 0x55) is decoded to 16-bit PCM at the source's rate and channel
 * count with Debian's libmpg123 in feed mode. Conversion is synchronous; decoded samples that do
 * not fit the caller's buffer wait for the next call. Structures follow NAudio's 64-bit
 * marshalling: WAVEFORMATEX packed to 2, ACMSTREAMHEADER with pointer-sized fields. */
#include <mpg123.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_NOMEM 7
#define MMSYSERR_INVALPARAM 11
#define ACMERR_NOTPOSSIBLE 512
#define WAVE_FORMAT_PCM 1
#define WAVE_FORMAT_MPEGLAYER3 0x55
#define ACM_FORMATSUGGESTF_WFORMATTAG 0x10000
#define ACM_FORMATSUGGESTF_NCHANNELS 0x20000
#define ACM_FORMATSUGGESTF_NSAMPLESPERSEC 0x40000
#define ACM_FORMATSUGGESTF_WBITSPERSAMPLE 0x80000
#define ACM_STREAMOPENF_QUERY 1
#define ACM_STREAMSIZEF_DESTINATION 1
#define ACM_STREAMCONVERTF_START 0x10
#define ACMSTREAMHEADER_STATUSF_DONE 0x10000
#define ACMSTREAMHEADER_STATUSF_PREPARED 0x20000

#pragma pack(push, 2)
typedef struct { uint16_t tag, channels; uint32_t rate, avgBytes; uint16_t blockAlign, bits, cbSize; } WAVEFORMATEX;
#pragma pack(pop)
typedef struct {
    uint32_t cbStruct, status; intptr_t user;
    unsigned char *src; uint32_t srcLength, srcUsed; intptr_t srcUser;
    unsigned char *dst; uint32_t dstLength, dstUsed; intptr_t dstUser;
} ACMSTREAMHEADER;

typedef struct {
    mpg123_handle *mh;
    WAVEFORMATEX in, out;
    unsigned char *pending; /* decoded, not yet handed out */
    size_t pendingLen, pendingCap;
} Stream;

static int is_mp3_to_pcm(const WAVEFORMATEX *s, const WAVEFORMATEX *d)
{
    return s && d && s->tag == WAVE_FORMAT_MPEGLAYER3 && d->tag == WAVE_FORMAT_PCM && d->bits == 16
        && d->rate == s->rate && d->channels == s->channels && (s->channels == 1 || s->channels == 2);
}

int acmFormatSuggest(intptr_t driver, const WAVEFORMATEX *src, WAVEFORMATEX *dst, uint32_t size, uint32_t flags)
{
    (void)driver;
    if (!src || !dst || size < 16) return MMSYSERR_INVALPARAM;
    if (src->tag != WAVE_FORMAT_MPEGLAYER3) return ACMERR_NOTPOSSIBLE;
    if (((flags & ACM_FORMATSUGGESTF_WFORMATTAG) && dst->tag != WAVE_FORMAT_PCM)
        || ((flags & ACM_FORMATSUGGESTF_NCHANNELS) && dst->channels != src->channels)
        || ((flags & ACM_FORMATSUGGESTF_NSAMPLESPERSEC) && dst->rate != src->rate)
        || ((flags & ACM_FORMATSUGGESTF_WBITSPERSAMPLE) && dst->bits != 16))
        return ACMERR_NOTPOSSIBLE;
    WAVEFORMATEX pcm = { WAVE_FORMAT_PCM, src->channels, src->rate, src->rate * src->channels * 2u,
                         (uint16_t)(src->channels * 2), 16, 0 };
    memcpy(dst, &pcm, size < sizeof pcm ? size : sizeof pcm);
    return MMSYSERR_NOERROR;
}

static int restart(Stream *s)
{
    mpg123_close(s->mh);
    s->pendingLen = 0;
    return mpg123_open_feed(s->mh) == MPG123_OK ? MMSYSERR_NOERROR : ACMERR_NOTPOSSIBLE;
}

int acmStreamOpen(Stream **out, intptr_t driver, const WAVEFORMATEX *src, const WAVEFORMATEX *dst,
                  void *filter, intptr_t cb, intptr_t inst, uint32_t flags)
{
    (void)driver; (void)filter; (void)cb; (void)inst;
    if (!is_mp3_to_pcm(src, dst)) return ACMERR_NOTPOSSIBLE;
    if (flags & ACM_STREAMOPENF_QUERY) return MMSYSERR_NOERROR;
    if (!out) return MMSYSERR_INVALPARAM;
    static int initialised;
    if (!initialised) { mpg123_init(); initialised = 1; }
    Stream *s = calloc(1, sizeof *s);
    if (!s || !(s->mh = mpg123_new(NULL, NULL))) { free(s); return MMSYSERR_NOMEM; }
    s->in = *src;
    s->out = *dst;
    /* One frame in, one frame out, as the Windows decoder does: no gapless trimming. */
    mpg123_param(s->mh, MPG123_REMOVE_FLAGS, MPG123_GAPLESS, 0);
    mpg123_param(s->mh, MPG123_ADD_FLAGS, MPG123_QUIET, 0);
    mpg123_format_none(s->mh);
    mpg123_format(s->mh, (long)src->rate, src->channels == 1 ? MPG123_MONO : MPG123_STEREO, MPG123_ENC_SIGNED_16);
    if (restart(s)) { mpg123_delete(s->mh); free(s); return ACMERR_NOTPOSSIBLE; }
    *out = s;
    return MMSYSERR_NOERROR;
}

int acmStreamClose(Stream *s, uint32_t flags)
{
    (void)flags;
    if (!s) return MMSYSERR_INVALHANDLE;
    mpg123_delete(s->mh);
    free(s->pending);
    free(s);
    return MMSYSERR_NOERROR;
}

/* Upper bound of PCM bytes from `bytes` of MP3 (smallest frame: 32 kbit/s MPEG-1, 8 kbit/s
 * MPEG-2/2.5), or the MP3 bytes needed for `bytes` of PCM at the stream's nominal bitrate. */
int acmStreamSize(Stream *s, uint32_t bytes, uint32_t *result, uint32_t flags)
{
    if (!s) return MMSYSERR_INVALHANDLE;
    if (!result) return MMSYSERR_INVALPARAM;
    int mpeg1 = s->in.rate >= 32000;
    uint32_t frameSamples = mpeg1 ? 1152 : 576, minFrame = mpeg1 ? 144 * 32000 / s->in.rate : 72 * 8000 / s->in.rate;
    uint32_t pcmFrame = frameSamples * s->out.blockAlign;
    if (flags & ACM_STREAMSIZEF_DESTINATION)
        *result = (uint32_t)((uint64_t)bytes * s->in.avgBytes / s->out.avgBytes) + 1;
    else
        *result = (bytes / (minFrame ? minFrame : 1) + 2) * pcmFrame;
    return MMSYSERR_NOERROR;
}

int acmStreamPrepareHeader(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    (void)flags;
    if (!s) return MMSYSERR_INVALHANDLE;
    if (!h) return MMSYSERR_INVALPARAM;
    h->status = (h->status & ~ACMSTREAMHEADER_STATUSF_DONE) | ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

int acmStreamUnprepareHeader(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    (void)flags;
    if (!s) return MMSYSERR_INVALHANDLE;
    if (!h) return MMSYSERR_INVALPARAM;
    h->status &= ~ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

static int keep(Stream *s, const unsigned char *pcm, size_t n)
{
    if (s->pendingLen + n > s->pendingCap) {
        size_t cap = (s->pendingLen + n) * 2;
        unsigned char *p = realloc(s->pending, cap);
        if (!p) return 0;
        s->pending = p;
        s->pendingCap = cap;
    }
    memcpy(s->pending + s->pendingLen, pcm, n);
    s->pendingLen += n;
    return 1;
}

int acmStreamConvert(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    if (!s) return MMSYSERR_INVALHANDLE;
    if (!h || !h->src || !h->dst) return MMSYSERR_INVALPARAM;
    if ((flags & ACM_STREAMCONVERTF_START) && restart(s)) return ACMERR_NOTPOSSIBLE;
    unsigned char pcm[16384];
    size_t got = 0;
    int r = mpg123_decode(s->mh, h->src, h->srcLength, pcm, sizeof pcm, &got);
    for (;;) {
        if (got && !keep(s, pcm, got)) return MMSYSERR_NOMEM;
        if (r == MPG123_NEED_MORE || (r != MPG123_OK && r != MPG123_NEW_FORMAT)) break;
        got = 0;
        r = mpg123_decode(s->mh, NULL, 0, pcm, sizeof pcm, &got);
    }
    /* A damaged frame only costs its samples; the stream goes on with the next frame. */
    uint32_t n = s->pendingLen < h->dstLength ? (uint32_t)s->pendingLen : h->dstLength;
    n -= n % s->out.blockAlign;
    memcpy(h->dst, s->pending, n);
    memmove(s->pending, s->pending + n, s->pendingLen - n);
    s->pendingLen -= n;
    h->srcUsed = h->srcLength;
    h->dstUsed = n;
    h->status |= ACMSTREAMHEADER_STATUSF_DONE;
    return MMSYSERR_NOERROR;
}

int acmStreamReset(Stream *s, uint32_t flags)
{
    (void)flags;
    return s ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE;
}

/* AcmStream.Dispose names it; no driver handle is ever handed out, so there is nothing to close. */
int acmDriverClose(intptr_t driver, uint32_t flags)
{
    (void)flags;
    return driver ? MMSYSERR_INVALHANDLE : MMSYSERR_NOERROR;
}
