// Stand-in for dotnetCHARTING (WinForms) in SyraLin's build: the chart control, drawn with GDI+
// (Mono's System.Windows.Forms.DataVisualization throws NotImplementedException when used).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace dotnetCHARTING.WinForms
{
    public class Chart : UserControl, ISupportInitialize
    {
        readonly List<KeyValuePair<GraphicsPath, Element>> _hits = new List<KeyValuePair<GraphicsPath, Element>>();

        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            ChartArea = new ChartArea();
            SeriesCollection = new SeriesCollection();
            Series = new Series();
            Background = new Background { Color = Color.White };
            NoDataLabel = new Label { Text = "No Data" };
            Palette = new[] { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.DarkCyan };
        }

        public string Title { get; set; }
        public ChartType Type { get; set; }
        public ChartArea ChartArea { get; set; }
        public Axis XAxis { get { return ChartArea.XAxis; } }
        public Axis YAxis { get { return ChartArea.YAxis; } }
        public LegendBox LegendBox { get { return ChartArea.LegendBox; } }
        public SeriesCollection SeriesCollection { get; private set; }
        /// <summary>Settings every series falls back on: name, element colour and the date range shown.</summary>
        public Series Series { get; set; }
        public Background Background { get; set; }
        public Label NoDataLabel { get; set; }
        public Color[] Palette { get; set; }
        /// <summary>
        /// This stub stores DateGrouping but never reads it, so each dated element is drawn as its
        /// own point or bar, while dotnetCHARTING uses it to group dated elements into the chosen
        /// time interval.
        /// </summary>
        public TimeInterval DateGrouping { get; set; }
        /// <summary>Kept for the caller: this chart does not drill within itself, SyraLin fetches finer data on a click.</summary>
        public string DrillDownChain { get; set; }

        // Settings that this plain drawing keeps but does not use.
        public string Application { get; set; }
        public string ApplicationDNC { get; set; }
        public bool Debug { get; set; }
        public bool ShadingEffect { get; set; }
        public ShadingEffectMode ShadingEffectMode { get; set; }
        public bool Use3D { get; set; }
        public bool UseFile { get; set; }
        public string TempDirectory { get; set; }
        public string ToolTipTemplate { get; set; }
        public string DefaultCultureName { get; set; }
        public object DataGrid { get; set; }
        public Axis DefaultAxis { get; set; }
        public Element DefaultElement { get; set; }
        public Shadow DefaultShadow { get; set; }
        public Line SmartLabelLine { get; set; }
        public bool SmartPaletteAutoSync { get; set; }
        public DateTime StartDateOfYear { get; set; }
        public ChartArea VolumeArea { get; set; }
        public TimeInterval VolumeTimeInterval { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>No drill level is ever entered (see DrillDownChain), so there is none to leave.</summary>
        public void DrilldownBack() { }

        public void RefreshChart() { Invalidate(); }

        /// <summary>What lies under the mouse pointer: an Element, or the chart.</summary>
        public HitTestInfo HitTest()
        {
            Point p = PointToClient(MousePosition);
            foreach (KeyValuePair<GraphicsPath, Element> h in _hits)
                if (h.Key.IsVisible(p)) return new HitTestInfo(h.Value);
            return new HitTestInfo(this);
        }

        Color ColorOf(Series s, int i)
        {
            if (s.DefaultElement != null && !s.DefaultElement.Color.IsEmpty) return s.DefaultElement.Color;
            if (!Series.DefaultElement.Color.IsEmpty) return Series.DefaultElement.Color;
            return Palette[i % Palette.Length];
        }

        List<Element> Shown(Series s)
        {
            List<Element> list = new List<Element>();
            foreach (Element e in s.Elements)
            {
                bool dated = e.XDateTime != DateTime.MinValue;
                if (dated && Series.StartDate != DateTime.MinValue && e.XDateTime < Series.StartDate.Date) continue;
                if (dated && Series.EndDate != DateTime.MinValue && e.XDateTime > Series.EndDate) continue;
                list.Add(e);
            }
            return list;
        }

        void Hit(GraphicsPath path, Element e) { _hits.Add(new KeyValuePair<GraphicsPath, Element>(path, e)); }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(Background.Color.IsEmpty ? Color.White : Background.Color);
            foreach (KeyValuePair<GraphicsPath, Element> h in _hits) h.Key.Dispose();
            _hits.Clear();

            Rectangle area = ClientRectangle;
            area.Inflate(-8, -8);
            if (!string.IsNullOrEmpty(Title))
            {
                using (Font f = new Font(Font, FontStyle.Bold))
                    TextRenderer.DrawText(g, Title, f, new Rectangle(area.X, area.Y, area.Width, f.Height + 4), ForeColor, TextFormatFlags.HorizontalCenter);
                area.Y += Font.Height + 8;
                area.Height -= Font.Height + 8;
            }

            List<Series> series = new List<Series>();
            List<List<Element>> shown = new List<List<Element>>();
            foreach (Series s in SeriesCollection)
            {
                List<Element> els = Shown(s);
                if (els.Count > 0) { series.Add(s); shown.Add(els); }
            }
            if (series.Count == 0)
            {
                TextRenderer.DrawText(g, NoDataLabel.Text, Font, area, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }

            bool round = Type == ChartType.Pie || Type == ChartType.Donut;
            if (LegendBox != null && LegendBox.Visible)
            {
                List<KeyValuePair<string, Color>> entries = new List<KeyValuePair<string, Color>>();
                for (int i = 0; i < series.Count; i++)
                {
                    if (!round) entries.Add(new KeyValuePair<string, Color>(series[i].Name ?? Series.Name ?? "", ColorOf(series[i], i)));
                    else for (int j = 0; j < shown[i].Count; j++)
                        entries.Add(new KeyValuePair<string, Color>(shown[i][j].Name, Palette[j % Palette.Length]));
                }
                int w = 0;
                foreach (KeyValuePair<string, Color> en in entries) w = Math.Max(w, TextRenderer.MeasureText(en.Key, Font).Width);
                w = Math.Min(w + 24, area.Width / 3);
                Rectangle box = new Rectangle(area.Right - w, area.Y, w, entries.Count * (Font.Height + 4) + 6);
                using (Brush b = new SolidBrush(LegendBox.Background.Color.IsEmpty ? Color.White : LegendBox.Background.Color)) g.FillRectangle(b, box);
                g.DrawRectangle(Pens.Gray, box);
                for (int i = 0; i < entries.Count; i++)
                {
                    int y = box.Y + 4 + i * (Font.Height + 4);
                    using (Brush b = new SolidBrush(entries[i].Value)) g.FillRectangle(b, box.X + 4, y + 2, 10, 10);
                    TextRenderer.DrawText(g, entries[i].Key, Font, new Rectangle(box.X + 18, y, w - 20, Font.Height + 2), ForeColor, TextFormatFlags.EndEllipsis);
                }
                area.Width -= w + 8;
            }

            if (round) DrawRound(g, area, shown[0]);
            else DrawAxes(g, area, series, shown);
        }

        void DrawRound(Graphics g, Rectangle area, List<Element> els)
        {
            int d = Math.Min(area.Width, area.Height);
            Rectangle r = new Rectangle(area.X + (area.Width - d) / 2, area.Y + (area.Height - d) / 2, d, d);
            double total = 0;
            foreach (Element e in els) total += Math.Max(0, e.YValue);
            float start = -90;
            for (int i = 0; i < els.Count && total > 0; i++)
            {
                float sweep = (float)(Math.Max(0, els[i].YValue) / total * 360);
                if (sweep <= 0) continue;
                GraphicsPath path = new GraphicsPath();
                path.AddPie(r, start, sweep);
                using (Brush b = new SolidBrush(Palette[i % Palette.Length])) g.FillPath(b, path);
                g.DrawPath(Pens.White, path);
                Hit(path, els[i]);
                start += sweep;
            }
            if (Type == ChartType.Donut)
            {
                Rectangle hole = r;
                hole.Inflate(-d / 4, -d / 4);
                using (Brush b = new SolidBrush(Background.Color.IsEmpty ? Color.White : Background.Color)) g.FillEllipse(b, hole);
            }
        }

        void DrawAxes(Graphics g, Rectangle area, List<Series> series, List<List<Element>> shown)
        {
            double min = 0, max = 0;
            foreach (List<Element> els in shown) foreach (Element e in els) max = Math.Max(max, e.YValue);
            if (YAxis.Scale == WinForms.Scale.Range && YAxis.ScaleRange != null)
            {
                min = ToDouble(YAxis.ScaleRange.ValueLow, min);
                max = Math.Max(ToDouble(YAxis.ScaleRange.ValueHigh, max), min + 1);
            }
            if (max <= min) max = min + 1;
            bool horizontal = Type == ChartType.ComboHorizontal;
            int labelH = Font.Height + 4;
            Rectangle plot = new Rectangle(area.X + 48, area.Y + labelH + 4, area.Width - 56, area.Height - labelH * 3 - 8);
            if (plot.Width < 10 || plot.Height < 10) return;

            // value grid: five steps, plus the axis' extra ticks
            List<double> ticks = new List<double>();
            for (int i = 0; i <= 5; i++) ticks.Add(min + (max - min) * i / 5);
            foreach (AxisTick t in YAxis.ExtraTicks) ticks.Add(ToDouble(t.Value, double.NaN));
            foreach (double v in ticks)
            {
                if (double.IsNaN(v) || v < min || v > max) continue;
                float frac = (float)((v - min) / (max - min));
                string text = v.ToString("0.##", CultureInfo.CurrentCulture);
                if (horizontal)
                {
                    float x = plot.X + frac * plot.Width;
                    g.DrawLine(Pens.Gainsboro, x, plot.Y, x, plot.Bottom);
                    TextRenderer.DrawText(g, text, Font, new Point((int)x - 10, plot.Bottom + 2), ForeColor);
                }
                else
                {
                    float y = plot.Bottom - frac * plot.Height;
                    g.DrawLine(Pens.Gainsboro, plot.X, y, plot.Right, y);
                    TextRenderer.DrawText(g, text, Font, new Rectangle(area.X, (int)y - labelH / 2, 44, labelH), ForeColor, TextFormatFlags.Right);
                }
            }
            g.DrawRectangle(Pens.Gray, plot);
            TextRenderer.DrawText(g, XAxis.Label.Text, Font, new Rectangle(plot.X, plot.Bottom + labelH + 2, plot.Width, labelH), ForeColor, TextFormatFlags.HorizontalCenter);
            TextRenderer.DrawText(g, YAxis.Label.Text, Font, new Point(area.X, area.Y - 2), ForeColor);

            int n = 0;
            foreach (List<Element> els in shown) n = Math.Max(n, els.Count);
            float slot = (float)(horizontal ? plot.Height : plot.Width) / n;
            int every = Math.Max(1, (int)Math.Ceiling((horizontal ? labelH : 70) / slot));
            for (int i = 0; i < n; i += every)
            {
                string name = shown[0].Count > i ? shown[0][i].Name : "";
                Rectangle r = horizontal
                    ? new Rectangle(area.X, (int)(plot.Y + i * slot + slot / 2 - labelH / 2), 46, labelH)
                    : new Rectangle((int)(plot.X + i * slot + slot / 2 - 35), plot.Bottom + 2, 70, labelH);
                TextRenderer.DrawText(g, name, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }

            for (int s = 0; s < series.Count; s++)
            {
                List<Element> els = shown[s];
                Color c = ColorOf(series[s], s);
                PointF[] pts = new PointF[els.Count];
                for (int i = 0; i < els.Count; i++)
                {
                    float frac = (float)((Math.Min(Math.Max(els[i].YValue, min), max) - min) / (max - min));
                    float centre = (horizontal ? plot.Y : plot.X) + i * slot + slot / 2;
                    pts[i] = horizontal ? new PointF(plot.X + frac * plot.Width, centre) : new PointF(centre, plot.Bottom - frac * plot.Height);
                    GraphicsPath path = new GraphicsPath();
                    float bw = Math.Max(2, slot * 0.7f / series.Count), off = -slot * 0.35f + s * bw;
                    if (Type == ChartType.Combo)
                        path.AddRectangle(new RectangleF(centre + off, pts[i].Y, bw, plot.Bottom - pts[i].Y));
                    else if (horizontal)
                        path.AddRectangle(new RectangleF(plot.X, centre + off, pts[i].X - plot.X, bw));
                    else
                        path.AddEllipse(pts[i].X - 4, pts[i].Y - 4, 8, 8);
                    using (Brush b = new SolidBrush(c)) g.FillPath(b, path);
                    Hit(path, els[i]);
                }
                using (Pen p = new Pen(c, 2))
                {
                    if (Type == ChartType.Line && pts.Length > 1) g.DrawLines(p, pts);
                    else if (Type == ChartType.Spline && pts.Length > 1) g.DrawCurve(p, pts);
                    else if (Type == ChartType.Area && pts.Length > 1)
                    {
                        List<PointF> poly = new List<PointF>(pts);
                        poly.Add(new PointF(pts[pts.Length - 1].X, plot.Bottom));
                        poly.Add(new PointF(pts[0].X, plot.Bottom));
                        using (Brush b = new SolidBrush(Color.FromArgb(120, c))) g.FillPolygon(b, poly.ToArray());
                        g.DrawLines(p, pts);
                    }
                }
            }
        }

        static double ToDouble(object v, double fallback)
        {
            try { return v == null ? fallback : Convert.ToDouble(v, CultureInfo.InvariantCulture); }
            catch (FormatException) { return fallback; }
        }
    }
}
