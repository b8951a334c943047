/* Stand-in for the microscope driver vxGallafenNiMic.dll (device, not rebuilt): a plain
   microscope that opens and keeps the value last set for each mask bit. */
#include <stdint.h>

static uint64_t values[64];

uint64_t vxMicGetVersionNumber(void) { return 1; }

uint64_t vxMicOpen(void) { return 0; }

void vxMicClose(void) { }

uint64_t vxMicSetData(uint64_t mask, uint64_t value)
{
    for (int i = 0; i < 64; i++)
        if ((mask >> i) & 1)
            values[i] = value;
    return 0;
}

uint64_t vxMicGetData(uint64_t mask)
{
    for (int i = 0; i < 64; i++)
        if ((mask >> i) & 1)
            return values[i];
    return 0;
}
