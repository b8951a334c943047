using System;

namespace ZENNERIO
{
    /// <summary>
    /// Finds a circular target in a still image. Init takes the thinned edges of the image and the
    /// distance from every pixel to the nearest edge. A candidate circle scores each point of its
    /// ring by how close it lies to an edge, with a tolerance of a tenth of the radius, so Q runs
    /// from 0 to 1 (ring wholly on edges) and falls off smoothly as the radius or centre is missed.
    /// </summary>
    public class AutoCalibrate
    {
        public CIRCLE BestCircle, FinalBestCircle;

        const double MinQ = 0.35;
        int m_W, m_H;
        float[] m_Dist;

        public unsafe void Init(ImgDisp img)
        {
            int w = m_W = img.Width(), h = m_H = img.Height(), bpp = img.BytePerPix();
            m_Dist = null;
            if (w < 3 || h < 3)
                return;
            float[] grey = new float[w * h], gx = new float[w * h], gy = new float[w * h], mag = new float[w * h];
            for (int y = 0; y < h; y++)
            {
                byte* p = img.GetDataPtr(y);
                for (int x = 0; x < w; x++, p += bpp)
                    grey[y * w + x] = bpp >= 3 ? 0.114f * p[0] + 0.587f * p[1] + 0.299f * p[2] : p[0];
            }
            double sum = 0;
            for (int y = 1; y < h - 1; y++)
                for (int x = 1; x < w - 1; x++)
                {
                    int k = y * w + x;
                    float a = grey[k - w - 1], b = grey[k - w], c = grey[k - w + 1], d = grey[k - 1], f = grey[k + 1], g = grey[k + w - 1], i = grey[k + w], j = grey[k + w + 1];
                    gx[k] = (c + 2 * f + j - a - 2 * d - g) / 4;
                    gy[k] = (g + 2 * i + j - a - 2 * b - c) / 4;
                    sum += mag[k] = (float)Math.Sqrt(gx[k] * gx[k] + gy[k] * gy[k]);
                }
            // edges: strong gradient that is the largest across the edge; then chamfer (3,4) distances
            float t = Math.Max(12f, (float)(3 * sum / (w * h)));
            const int INF = 1 << 28;
            int[] dist = new int[w * h];
            for (int k = 0; k < w * h; k++)
            {
                float m = mag[k];
                dist[k] = INF;
                if (m <= t)
                    continue;
                int s = (int)Math.Round(gy[k] / m) * w + (int)Math.Round(gx[k] / m);
                if (m >= mag[k + s] && m >= mag[k - s])
                    dist[k] = 0;
            }
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int k = y * w + x, v = dist[k];
                    if (x > 0) v = Math.Min(v, dist[k - 1] + 3);
                    if (y > 0)
                    {
                        v = Math.Min(v, dist[k - w] + 3);
                        if (x > 0) v = Math.Min(v, dist[k - w - 1] + 4);
                        if (x < w - 1) v = Math.Min(v, dist[k - w + 1] + 4);
                    }
                    dist[k] = v;
                }
            for (int y = h - 1; y >= 0; y--)
                for (int x = w - 1; x >= 0; x--)
                {
                    int k = y * w + x, v = dist[k];
                    if (x < w - 1) v = Math.Min(v, dist[k + 1] + 3);
                    if (y < h - 1)
                    {
                        v = Math.Min(v, dist[k + w] + 3);
                        if (x < w - 1) v = Math.Min(v, dist[k + w + 1] + 4);
                        if (x > 0) v = Math.Min(v, dist[k + w - 1] + 4);
                    }
                    dist[k] = v;
                }
            m_Dist = new float[w * h];
            for (int k = 0; k < w * h; k++)
                m_Dist[k] = dist[k] / 3f;
        }

        /// <summary>Best circle of this radius with its centre in the range, centres tried on a grid of radius/15 (at most 20).</summary>
        public bool FindCircle(int radius, int xMin, int xMax, int yMin, int yMax) =>
            Find(radius, xMin, xMax, yMin, yMax, Math.Min(20, Math.Max(1, radius / 15)), false);

        /// <summary>As FindCircle, trying every centre, and refining the radius to the mean distance of the ring's edge pixels.</summary>
        public bool FindCircleFine(int radius, int xMin, int xMax, int yMin, int yMax) =>
            Find(radius, xMin, xMax, yMin, yMax, 1, true);

        bool Find(int r, int x0, int x1, int y0, int y1, int step, bool refine)
        {
            BestCircle = new CIRCLE();
            if (m_Dist == null || r < 1)
                return false;
            int n = (int)Math.Min(720, Math.Max(32, 2 * Math.PI * r));
            int[] ring = new int[n];
            for (int i = 0; i < n; i++)
                ring[i] = (int)Math.Round(r * Math.Sin(2 * Math.PI * i / n)) * m_W + (int)Math.Round(r * Math.Cos(2 * Math.PI * i / n));
            float tau = Math.Max(2f, 0.1f * r);
            // only rings wholly inside the image
            for (int cy = Math.Max(y0, r); cy <= Math.Min(y1, m_H - 1 - r); cy += step)
                for (int cx = Math.Max(x0, r); cx <= Math.Min(x1, m_W - 1 - r); cx += step)
                {
                    int k = cy * m_W + cx;
                    double s = 0;
                    for (int i = 0; i < n; i++)
                        s += Math.Max(0f, 1 - m_Dist[k + ring[i]] / tau);
                    s /= n;
                    if (s > BestCircle.Q)
                    {
                        BestCircle.X = cx;
                        BestCircle.Y = cy;
                        BestCircle.Radius = r;
                        BestCircle.Q = s;
                    }
                }
            if (BestCircle.Q < MinQ)
                return false;
            if (refine)
            {
                double sum = 0;
                int cnt = 0;
                for (int y = Math.Max(0, BestCircle.Y - r - 2); y <= Math.Min(m_H - 1, BestCircle.Y + r + 2); y++)
                    for (int x = Math.Max(0, BestCircle.X - r - 2); x <= Math.Min(m_W - 1, BestCircle.X + r + 2); x++)
                    {
                        double d = Math.Sqrt((x - BestCircle.X) * (x - BestCircle.X) + (y - BestCircle.Y) * (y - BestCircle.Y));
                        if (m_Dist[y * m_W + x] == 0 && Math.Abs(d - r) <= 2)
                        {
                            sum += d;
                            cnt++;
                        }
                    }
                if (cnt > 0)
                    BestCircle.Radius = sum / cnt;
            }
            return true;
        }
    }
}
