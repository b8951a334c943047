/*
 * Shapes that can be drawn, moved and hit-tested over an image. Each Draw stores the extent it
 * just painted in m_Bounds, and the base HitTest and the scale bar's Offset read that stored
 * extent. A shape therefore has to be drawn once before clicks on it can be tested. MovePoint and
 * the results-table updates change the shape's state and then ask Owner to repaint, so the next
 * paint calls Draw with the new state. Every pen, font and brush is made new for each Draw and
 * disposed as soon as that Draw ends.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZENNERIO
{
    /// <summary>
    /// A shape drawn over a DisplayPanel image. Points are held in image pixels and drawn through
    /// a Graphics scaled to the image, so zoom does not change them and a saved image gets the
    /// same shapes as the screen.
    /// </summary>
    public abstract class Overlay
    {
        /// <summary>
        /// UnitDiv and UnitText map these to microns per unit and a suffix, so each value converts
        /// a micron figure for display.
        /// </summary>
        public enum SCALEUNITS { UNITS_MICRON = 0, UNITS_MM = 1, UNITS_CM = 2 }
        /// <summary>
        /// Only OverlayScaleBar reads this, and CUSTOM places its box at point 0 instead of an
        /// image corner.
        /// </summary>
        public enum PLACEMENT { TOP_LEFT = 0, TOP_RIGHT = 1, BOTTOM_LEFT = 2, BOTTOM_RIGHT = 3, CUSTOM = 4 }

        public Color Color { get; set; } = Color.Red;
        public float Thickness { get; set; } = 2;
        public int FontSize { get; set; } = 12;
        public bool AutoDeleteOnMouseUp { get; set; }

        /// <summary>
        /// These are image pixel coordinates; single-point shapes use only P0, and OverlayCircle
        /// keeps its radius in R instead of P1.
        /// </summary>
        internal Point P0, P1;
        /// <summary>
        /// This may stay null, and then moves change the points without asking for a repaint.
        /// </summary>
        internal Control Owner;
        /// <summary>
        /// Every Draw overwrites this; until the first Draw it is the empty rectangle at the
        /// origin.
        /// </summary>
        protected RectangleF m_Bounds; // extent of the last drawing, image pixels

        /// <summary>Point 0 is where the shape was started; point 1 follows the mouse.</summary>
        public virtual void MovePoint(int idx, Point p)
        {
            if (idx == 0) P0 = p; else P1 = p;
            Owner?.Invalidate();
        }

        internal virtual void Offset(int dx, int dy) { P0.Offset(dx, dy); P1.Offset(dx, dy); }

        /// <summary>
        /// This default treats the whole drawn box, widened by tol on every side, as a hit, so it
        /// also covers a shape's interior; line-like shapes override it to test only near their
        /// strokes.
        /// </summary>
        internal virtual bool HitTest(Point p, float tol)
        {
            RectangleF r = m_Bounds;
            r.Inflate(tol, tol);
            return r.Contains(p);
        }

        internal abstract void Draw(Graphics g);

        protected Pen MakePen() => new Pen(Color, Thickness);
        protected Font MakeFont(bool bold = false) => new Font("Arial", FontSize, bold ? FontStyle.Bold : FontStyle.Regular);
        /// <summary>
        /// Builds the box between two points in either order, for example (10,40) and (30,5) giving
        /// left 10, top 5, width 20, height 35.
        /// </summary>
        protected static RectangleF Span(Point a, Point b) => RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        /// <summary>
        /// These are microns per unit: 1000 for mm, 10000 for cm and 1 for microns.
        /// </summary>
        protected static double UnitDiv(SCALEUNITS u) => u == SCALEUNITS.UNITS_MM ? 1000 : u == SCALEUNITS.UNITS_CM ? 10000 : 1;
        protected static string UnitText(SCALEUNITS u) => u == SCALEUNITS.UNITS_MM ? "mm" : u == SCALEUNITS.UNITS_CM ? "cm" : "µm";

        /// <summary>
        /// Projects p onto the line through a and b, clamps the projection to the segment, and
        /// returns the distance to that nearest point; a zero-length segment gives the distance to
        /// a.
        /// </summary>
        protected static double DistToSegment(Point p, Point a, Point b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
            // For a=(0,0), b=(10,0), p=(15,3): t = 150/100 = 1.5 is clamped to 1, the nearest
            // point is (10,0) and the distance is about 5.83.
            double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2));
            double ex = a.X + t * dx - p.X, ey = a.Y + t * dy - p.Y;
            return Math.Sqrt(ex * ex + ey * ey);
        }
    }

    /// <summary>A measuring line labelled with its length in pixels and/or in Units.</summary>
    public class OverlayLine : Overlay
    {
        public double MicronsPerPixel { get; set; } = 1.0;
        public SCALEUNITS Units { get; set; }
        public int NumericDecimalPlaces { get; set; } = 2;
        public bool bShowLengthPix, bShowLengthScaled;

        /// <summary>Length in image pixels.</summary>
        public double GetLength()
        {
            double dx = P1.X - P0.X, dy = P1.Y - P0.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// A hit counts up to tol beyond the stroke's outer edge, which lies half the pen width
        /// from the centre line.
        /// </summary>
        internal override bool HitTest(Point p, float tol) => DistToSegment(p, P0, P1) <= tol + Thickness / 2;

        internal override void Draw(Graphics g)
        {
            using (Pen pen = MakePen()) g.DrawLine(pen, P0, P1);
            m_Bounds = Span(P0, P1);
            // Both labels can be shown at once, separated by two spaces, and with neither the line
            // is drawn without text.
            string s = bShowLengthPix ? GetLength().ToString("F1") + " px" : "";
            if (bShowLengthScaled)
                s += (s.Length > 0 ? "  " : "") + (GetLength() * MicronsPerPixel / UnitDiv(Units)).ToString("F" + Math.Max(0, NumericDecimalPlaces)) + " " + UnitText(Units);
            if (s.Length == 0)
                return;
            // The label sits 4 pixels right of and below the line's midpoint, and it is not
            // counted in m_Bounds.
            using (Font f = MakeFont()) using (Brush b = new SolidBrush(Color))
                g.DrawString(s, f, b, (P0.X + P1.X) / 2f + 4, (P0.Y + P1.Y) / 2f + 4);
        }
    }

    public class OverlayArrow : Overlay
    {
        /// <summary>
        /// This uses the full pen width rather than half of it, giving the arrow a wider band for
        /// clicks.
        /// </summary>
        internal override bool HitTest(Point p, float tol) => DistToSegment(p, P0, P1) <= tol + Thickness;

        internal override void Draw(Graphics g)
        {
            m_Bounds = Span(P0, P1);
            double dx = P1.X - P0.X, dy = P1.Y - P0.Y, len = Math.Sqrt(dx * dx + dy * dy);
            using (Pen pen = MakePen()) g.DrawLine(pen, P0, P1);
            // Very short arrows keep only the line, because the unit direction below divides by
            // len.
            if (len < 1)
                return;
            // The head grows with the pen: at Thickness 2, h is 14, so the triangle reaches 14
            // back from the tip and 7 out to each side along the perpendicular (uy, -ux).
            float h = 4 * Thickness + 6, ux = (float)(dx / len), uy = (float)(dy / len);
            PointF[] head = { P1, new PointF(P1.X - h * ux + h / 2 * uy, P1.Y - h * uy - h / 2 * ux), new PointF(P1.X - h * ux - h / 2 * uy, P1.Y - h * uy + h / 2 * ux) };
            using (Brush b = new SolidBrush(Color)) g.FillPolygon(b, head);
        }
    }

    /// <summary>A circle about Location; dragging point 1 sets the radius.</summary>
    public class OverlayCircle : Overlay
    {
        public double R { get; set; }
        public Point Location { get => P0; set => P0 = value; }

        /// <summary>
        /// Point 1 is never stored; the distance from the centre to the dragged point becomes the
        /// radius.
        /// </summary>
        public override void MovePoint(int idx, Point p)
        {
            if (idx == 0) P0 = p;
            else R = Math.Sqrt((p.X - P0.X) * (p.X - P0.X) + (p.Y - P0.Y) * (p.Y - P0.Y));
            Owner?.Invalidate();
        }

        /// <summary>
        /// A hit is a ring: the click's distance from the centre must be within tol plus half the
        /// pen width of R, so the inside of the circle does not count.
        /// </summary>
        internal override bool HitTest(Point p, float tol) =>
            Math.Abs(Math.Sqrt((p.X - P0.X) * (p.X - P0.X) + (p.Y - P0.Y) * (p.Y - P0.Y)) - R) <= tol + Thickness / 2;

        internal override void Draw(Graphics g)
        {
            // This is the square around the circle, and DrawEllipse draws the circle that fits
            // inside it.
            m_Bounds = new RectangleF((float)(P0.X - R), (float)(P0.Y - R), (float)(2 * R), (float)(2 * R));
            using (Pen pen = MakePen()) g.DrawEllipse(pen, m_Bounds);
        }
    }

    public class OverlayRectangle : Overlay
    {
        /// <summary>
        /// Only a band along the border counts. For a box from 0 to 100 with tol 3 and Thickness 2,
        /// the outer test reaches -4 to 104 and the inner box covers 4 to 96, so (2,50) hits and
        /// (50,50) does not.
        /// </summary>
        internal override bool HitTest(Point p, float tol)
        {
            RectangleF inner = Span(P0, P1);
            inner.Inflate(-tol - Thickness / 2, -tol - Thickness / 2);
            return base.HitTest(p, tol + Thickness / 2) && !inner.Contains(p);
        }

        internal override void Draw(Graphics g)
        {
            m_Bounds = Span(P0, P1);
            using (Pen pen = MakePen()) g.DrawRectangle(pen, m_Bounds.X, m_Bounds.Y, m_Bounds.Width, m_Bounds.Height);
        }
    }

    /// <summary>Text whose top-left corner is point 0; dragging moves it.</summary>
    public class OverlayText : Overlay
    {
        readonly string m_Text;
        public bool Bold { get; set; }

        public OverlayText(string text) { m_Text = text ?? ""; }

        /// <summary>
        /// Any handle moves the text's corner, so the text has no second point to stretch.
        /// </summary>
        public override void MovePoint(int idx, Point p) => base.MovePoint(0, p);

        internal override void Draw(Graphics g)
        {
            using (Font f = MakeFont(Bold)) using (Brush b = new SolidBrush(Color))
            {
                // Measuring with the same Graphics and font gives a hit box that matches the
                // painted text.
                m_Bounds = new RectangleF(P0, g.MeasureString(m_Text, f));
                g.DrawString(m_Text, f, b, P0);
            }
        }
    }

    /// <summary>Square cells of a fixed pixel size filling the rectangle from point 0 to point 1.</summary>
    public class OverlayGrid : Overlay
    {
        readonly double m_Cell;

        public OverlayGrid(double cellSizePix) { m_Cell = cellSizePix; }

        internal override bool HitTest(Point p, float tol) => false; // shapes are drawn inside it

        internal override void Draw(Graphics g)
        {
            m_Bounds = Span(P0, P1);
            // Cells smaller than one pixel draw no lines; only the bounds are kept.
            if (m_Cell < 1)
                return;
            RectangleF r = m_Bounds;
            using (Pen pen = MakePen())
            {
                // Round(width / cell) + 1 lines start at the left edge. A width of 100 with
                // 30-pixel cells gives lines at 0, 30, 60 and 90, while a width of 110 gives a
                // fifth line at 120.
                for (int i = 0; i <= (int)Math.Round(r.Width / m_Cell); i++)
                    g.DrawLine(pen, (float)(r.Left + i * m_Cell), r.Top, (float)(r.Left + i * m_Cell), r.Bottom);
                for (int i = 0; i <= (int)Math.Round(r.Height / m_Cell); i++)
                    g.DrawLine(pen, r.Left, (float)(r.Top + i * m_Cell), r.Right, (float)(r.Top + i * m_Cell));
            }
        }
    }

    /// <summary>
    /// A bar _LengthInMicrons long at _PixelScaleMicronsPerPix, with end ticks and its length in
    /// _Units above it, placed in a corner of an image of _ImageSize or, for CUSTOM, at point 0.
    /// </summary>
    public class OverlayScaleBar : Overlay
    {
        public double _LengthInMicrons, _PixelScaleMicronsPerPix;
        public SCALEUNITS _Units;
        public PLACEMENT _Placement = PLACEMENT.BOTTOM_RIGHT;
        public bool _ShowText = true, _Background, _InvertColours;
        public Point _ImageSize;

        public override void MovePoint(int idx, Point p) => base.MovePoint(0, p);

        internal override void Offset(int dx, int dy)
        {
            // The corner placement is turned into a fixed point first, so a drag starts from where
            // the bar was last drawn and later image sizes no longer move it.
            P0 = Point.Round(m_Bounds.Location); // a dragged bar keeps where it was drawn
            _Placement = PLACEMENT.CUSTOM;
            base.Offset(dx, dy);
        }

        internal override void Draw(Graphics g)
        {
            // A non-positive scale skips drawing, which also leaves m_Bounds at its previous
            // value.
            if (_PixelScaleMicronsPerPix <= 0)
                return;
            // The bar's pixel length is microns divided by microns per pixel, so 100 µm at 0.5 µm
            // per pixel gives 200 px; with Thickness 2 the end ticks are 10 tall, and m is a
            // 10-pixel margin.
            float len = (float)(_LengthInMicrons / _PixelScaleMicronsPerPix), t = Thickness, tick = 3 * t + 4, m = 10;
            // The "0.###" format drops trailing zeros, so 100 µm in mm prints as "0.1 mm".
            string s = (_LengthInMicrons / UnitDiv(_Units)).ToString("0.###") + " " + UnitText(_Units);
            Color fg = Color, bg = Color.White;
            if (_InvertColours)
            {
                // Inverting uses each channel's complement with full opacity and turns the
                // background black.
                fg = Color.FromArgb(255 - fg.R, 255 - fg.G, 255 - fg.B);
                bg = Color.Black;
            }
            using (Font f = MakeFont())
            {
                SizeF ts = _ShowText ? g.MeasureString(s, f) : SizeF.Empty;
                // The box is wide enough for the longer of the bar and the label, with a margin on
                // each side; its height stacks the label, the tick height and both margins.
                float w = Math.Max(len, ts.Width) + 2 * m, h = ts.Height + tick + 2 * m;
                bool right = _Placement == PLACEMENT.TOP_RIGHT || _Placement == PLACEMENT.BOTTOM_RIGHT;
                bool bottom = _Placement == PLACEMENT.BOTTOM_LEFT || _Placement == PLACEMENT.BOTTOM_RIGHT;
                PointF o = _Placement == PLACEMENT.CUSTOM ? (PointF)P0
                    : new PointF(right ? _ImageSize.X - w - m : m, bottom ? _ImageSize.Y - h - m : m);
                m_Bounds = new RectangleF(o, new SizeF(w, h));
                if (_Background)
                    using (Brush b = new SolidBrush(bg)) g.FillRectangle(b, m_Bounds);
                // The bar is centred in the box and drawn halfway down the ticks, just below the
                // label.
                float x0 = o.X + (w - len) / 2, y = o.Y + m + ts.Height + tick / 2;
                using (Pen pen = new Pen(fg, t))
                {
                    g.DrawLine(pen, x0, y, x0 + len, y);
                    g.DrawLine(pen, x0, y - tick / 2, x0, y + tick / 2);
                    g.DrawLine(pen, x0 + len, y - tick / 2, x0 + len, y + tick / 2);
                }
                if (_ShowText)
                    using (Brush b = new SolidBrush(fg)) g.DrawString(s, f, b, o.X + (w - ts.Width) / 2, o.Y + m);
            }
        }
    }

    /// <summary>A counting marker centred on point 0, with its count beside it unless GlyphNumber is -1.</summary>
    public class OverlayGlyph : Overlay
    {
        public enum GlyphStyle { CROSS = 0, CIRCLE = 1, SQUARE = 2, TRIANGLE = 3 }

        public GlyphStyle Style { get; set; }
        public Size Size { get; set; } = new Size(10, 10);
        public int GlyphNumber { get; set; } = -1;

        public override void MovePoint(int idx, Point p) => base.MovePoint(0, p);

        internal override void Draw(Graphics g)
        {
            float w = Size.Width, h = Size.Height;
            // The marker box is Size centred on point 0, and this box alone becomes the hit area.
            RectangleF r = m_Bounds = new RectangleF(P0.X - w / 2, P0.Y - h / 2, w, h);
            using (Pen pen = MakePen())
                switch (Style)
                {
                    case GlyphStyle.CROSS:
                        g.DrawLine(pen, r.Left, P0.Y, r.Right, P0.Y);
                        g.DrawLine(pen, P0.X, r.Top, P0.X, r.Bottom);
                        break;
                    case GlyphStyle.CIRCLE: g.DrawEllipse(pen, r); break;
                    case GlyphStyle.SQUARE: g.DrawRectangle(pen, r.X, r.Y, w, h); break;
                    // TRIANGLE, and any other style value, draws an upward triangle from the top
                    // centre to the two bottom corners.
                    default: g.DrawPolygon(pen, new[] { new PointF(P0.X, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) }); break;
                }
            if (GlyphNumber < 0)
                return;
            using (Font f = MakeFont()) using (Brush b = new SolidBrush(Color))
                g.DrawString(GlyphNumber.ToString(), f, b, r.Right + 2, r.Top);
        }
    }

    /// <summary>A box at point 0 listing each glyph's count and share, with a swatch of its colour.</summary>
    public class OverlayGlyphResults : Overlay
    {
        int[] m_Counts = new int[0];
        Color[] m_Colours = new Color[0];

        /// <summary>
        /// A null array becomes empty, so Draw can always sum and enumerate.
        /// </summary>
        public void UpdateResultsTable(int[] counts) { m_Counts = counts ?? new int[0]; Owner?.Invalidate(); }
        public void UpdateGlyphColours(Color[] colours) { m_Colours = colours ?? new Color[0]; Owner?.Invalidate(); }

        public override void MovePoint(int idx, Point p) => base.MovePoint(0, p);

        internal override void Draw(Graphics g)
        {
            int total = m_Counts.Sum();
            // Counts {3, 1} give a total of 4 and rows "3  (75.0%)" and "1  (25.0%)"; if the total
            // is 0, only the bare counts are shown.
            string[] rows = m_Counts.Select(n => n + (total > 0 ? string.Format("  ({0:F1}%)", 100f * n / total) : "")).ToArray();
            using (Font f = MakeFont()) using (Pen pen = MakePen()) using (Brush text = new SolidBrush(Color))
            {
                // Each row is the font height plus 2 tall, and the widest row sets the box width;
                // with no rows the width falls back to 0.
                float lh = f.GetHeight(g) + 2, tw = rows.Select(s => g.MeasureString(s, f).Width).DefaultIfEmpty(0).Max();
                // The width fits a 6-pixel inset, a swatch of row height, the text and some
                // padding, and the height adds 5 pixels above and below the rows.
                m_Bounds = new RectangleF(P0.X, P0.Y, tw + lh + 14, rows.Length * lh + 10);
                g.DrawRectangle(pen, m_Bounds.X, m_Bounds.Y, m_Bounds.Width, m_Bounds.Height);
                for (int i = 0; i < rows.Length; i++)
                {
                    float y = P0.Y + 5 + i * lh;
                    // Rows that have no matching entry in the colour array get a swatch in the
                    // overlay's own Color.
                    using (Brush b = new SolidBrush(i < m_Colours.Length ? m_Colours[i] : Color))
                        g.FillRectangle(b, P0.X + 6, y + 2, lh - 4, lh - 4);
                    g.DrawString(rows[i], f, text, P0.X + 6 + lh, y);
                }
            }
        }
    }
}
