/* Stand-in for the tuner card's colour library ZenneLia.dll: one card with five picture
 * controls (0 brightness, 1 contrast, 2 hue, 3 saturation, 4 sharpness). Values are kept while
 * the process runs. ZENNELIA_ERROR makes CreateInstance answer that code (e.g. -103, -101),
 * ZENNELIA_NAME sets the device name, ZENNELIA_WINDOW the video window size (e.g. 1920x1200),
 * ZENNELIA_PIN the input pin routed to the output (any but 0 is no signal). */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define E_INVALIDARG ((int)0x80070057)

static struct { int min, max, def, value; } ctl[5] = {
    { 0, 255, 128, 128 },
    { 0, 200, 100, 100 },
    { -180, 180, 0, 0 },
    { 0, 255, 128, 128 },
    { 0, 15, 8, 8 }, /* 15 / 20 is 0, so the fine step falls to 1 */
};
static uint16_t name[64];

int CreateInstance(void **device)
{
    const char *e = getenv("ZENNELIA_ERROR");
    int hr = e ? atoi(e) : 0;
    *device = hr ? NULL : ctl;
    return hr;
}

int GetColorRange(void *device, int type, int *min, int *max, int *def)
{
    if (type < 0 || type > 4)
        return E_INVALIDARG;
    *min = ctl[type].min;
    *max = ctl[type].max;
    *def = ctl[type].def;
    return 0;
}

int GetVideoColor(void *device, int type, int *value)
{
    if (type < 0 || type > 4)
        return E_INVALIDARG;
    *value = ctl[type].value;
    return 0;
}

int SetVideoColor(void *device, int type, int value)
{
    if (type < 0 || type > 4 || value < ctl[type].min || value > ctl[type].max)
        return E_INVALIDARG;
    ctl[type].value = value;
    fprintf(stderr, "ZenneLia: control %d set to %d\n", type, value);
    return 0;
}

int GetFriendlyName(void *device, uint16_t **friendlyName)
{
    const char *e = getenv("ZENNELIA_NAME");
    int i;
    if (!e)
        e = "DorteRo Tuner";
    for (i = 0; e[i] && i < 63; i++)
        name[i] = (unsigned char)e[i];
    name[i] = 0;
    *friendlyName = name;
    return 0;
}

int GetWindowSize(int *width, int *height)
{
    const char *e = getenv("ZENNELIA_WINDOW");
    *width = 1920;
    *height = 1080;
    if (e)
        sscanf(e, "%dx%d", width, height);
    return 0;
}

/* The tuner's one input is routed to the output, so the signal is on input pin 0. */
int GetRoutePin(void *graph, int outputPin, int *inputPin)
{
    const char *e = getenv("ZENNELIA_PIN");
    *inputPin = e ? atoi(e) : 0;
    return 0;
}
