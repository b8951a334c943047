/* Stand-in for the native display library vxImgDisp.dll: the two in-place pixel operations
   that ImgDisp calls on 8-bit frames of Channels bytes per pixel (BGR order for 3). 0 = VXCAP_OK. */
#include <stdint.h>

/* Maps grey levels [GreyMin, GreyMax] to [0, 255], clipping outside, in every channel. */
int vxdispHistStretch(int GreyMin, int GreyMax, uint8_t *pData, int Width, int Pitch, int Height, int Channels)
{
    uint8_t lut[256];
    int range = GreyMax > GreyMin ? GreyMax - GreyMin : 1;
    for (int v = 0; v < 256; v++)
    {
        int o = (v - GreyMin) * 255 / range;
        lut[v] = (uint8_t)(o < 0 ? 0 : o > 255 ? 255 : o);
    }
    for (int y = 0; y < Height; y++)
    {
        uint8_t *p = pData + (intptr_t)y * Pitch;
        for (int i = 0; i < Width * Channels; i++)
            p[i] = lut[p[i]];
    }
    return 0;
}

/* Replaces each BGR pixel by its luma (Rec. 601) in all three bytes. */
int vxdispConvertToGrey(uint8_t *pData, int Width, int Pitch, int Height, int Channels)
{
    if (Channels < 3)
        return 0;
    for (int y = 0; y < Height; y++)
    {
        uint8_t *p = pData + (intptr_t)y * Pitch;
        for (int x = 0; x < Width; x++, p += Channels)
            p[0] = p[1] = p[2] = (uint8_t)((114 * p[0] + 587 * p[1] + 299 * p[2] + 500) / 1000);
    }
    return 0;
}
