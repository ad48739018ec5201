// Stand-in for dotnetCHARTING (WinForms) in SyraLin's build: the chart's object model.
// The style objects (lines, boxes, labels...) keep what the designer sets; Chart.cs draws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Reflection;

namespace dotnetCHARTING.WinForms
{
    /// <summary>The chart types SyraLin offers, numbered as its style filters count them.</summary>
    public enum ChartType { Combo = 0, ComboHorizontal = 1, Pie = 2, Donut = 4, Points = 6, Area = 9, Line = 15, Spline = 17 }
    public enum TimeInterval { Hours, Days, Weeks, Months, Quarters, Years }
    public enum Scale { Normal, Range }
    public enum TickLabelMode { Normal, Smart }
    public enum ShadingEffectMode { None, One, Two, Three }
    public enum Calculation { None, Sum }
    public enum RadarMode { False, True }
    public enum ScaleBreakStyle { Line, CrackHorizontal }
    public enum TitleBoxPosition { None, Top, Full }
    public enum BoxCorner { Square, Round }

    public class Background { public Color Color { get; set; } }
    public class Shadow { }
    public class Hotspot { }
    public class Truncation { }
    public class Line
    {
        public Color Color { get; set; }
        public DashStyle DashStyle { get; set; }
        public int Length { get; set; }
    }

    public class Label
    {
        public Label() { Text = ""; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color Color { get; set; }
        public Truncation Truncation { get; set; }
    }

    public class SmartLabel : Label { public Line Line { get; set; } }
    public class SubValue { public Line Line { get; set; } }

    public class Box
    {
        public Box() { Background = new Background(); Label = new Label(); Visible = true; }
        public Background Background { get; set; }
        public Line Line { get; set; }
        public Line InteriorLine { get; set; }
        public Label Label { get; set; }
        public Shadow Shadow { get; set; }
        public bool Visible { get; set; }
        public TitleBoxPosition Position { get; set; }
    }

    public class LegendEntry
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public int SortOrder { get; set; }
        public bool Visible { get; set; }
        public Background Background { get; set; }
        public Line DividerLine { get; set; }
        public Hotspot Hotspot { get; set; }
        public Label LabelStyle { get; set; }
    }

    public class LegendBox : Box
    {
        public BoxCorner CornerBottomRight { get; set; }
        public LegendEntry DefaultEntry { get; set; }
        public LegendEntry HeaderEntry { get; set; }
        public Label LabelStyle { get; set; }
        public int Padding { get; set; }
    }

    public class AxisTick
    {
        public AxisTick() { }
        public AxisTick(object value) { Value = value; }
        public object Value { get; set; }
        public object ValueHigh { get; set; }
        public object ValueLow { get; set; }
        public Line Line { get; set; }
        public Line GridLine { get; set; }
    }

    public class ScaleRange
    {
        public ScaleRange() { }
        public ScaleRange(object low, object high) { ValueLow = low; ValueHigh = high; }
        public object ValueLow { get; set; }
        public object ValueHigh { get; set; }
    }

    public class Axis
    {
        public Axis() { Label = new Label(); ExtraTicks = new List<AxisTick>(); }
        public Label Label { get; set; }
        public Scale Scale { get; set; }
        public ScaleRange ScaleRange { get; set; }
        public List<AxisTick> ExtraTicks { get; private set; }
        public TickLabelMode TickLabelMode { get; set; }
        public TimeInterval TimeInterval { get; set; }
        public float TickLabelAngle { get; set; }
        public AxisTick DefaultTick { get; set; }
        public AxisTick DefaultMinorTick { get; set; }
        public AxisTick ZeroTick { get; set; }
        public Line TickLabelSeparatorLine { get; set; }
        public Calculation CombinedElementsCalculation { get; set; }
        public object LabelMarker { get; set; }
        public double LogarithmicBase { get; set; }
        public string OverlappingCircularLabelSeparator { get; set; }
        public RadarMode RadarMode { get; set; }
        public ScaleBreakStyle ScaleBreakStyle { get; set; }
    }

    public class Element
    {
        public string Name { get; set; }
        public double YValue { get; set; }
        public DateTime XDateTime { get; set; }
        public string ToolTip { get; set; }
        public Color Color { get; set; }
        public SubValue DefaultSubValue { get; set; }
        public Hotspot Hotspot { get; set; }
        public LegendEntry LegendEntry { get; set; }
        public SmartLabel SmartLabel { get; set; }
        public AxisTick XAxisTick { get; set; }
        public AxisTick YAxisTick { get; set; }
    }

    public class Series
    {
        public Series() { DefaultElement = new Element(); }
        public string Name { get; set; }
        public Element DefaultElement { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public object Data { get; set; }
        internal readonly List<Element> Elements = new List<Element>();
    }

    public class SeriesCollection : IEnumerable
    {
        readonly List<Series> _list = new List<Series>();
        public void Add(Series series) { _list.Add(series); }
        public void Add(SeriesCollection series) { _list.AddRange(series._list); }
        public void Clear() { _list.Clear(); }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            Background = new Background();
            XAxis = new Axis();
            YAxis = new Axis();
            LegendBox = new LegendBox();
            TitleBox = new Box();
        }
        public Background Background { get; set; }
        public Axis XAxis { get; set; }
        public Axis YAxis { get; set; }
        public LegendBox LegendBox { get; set; }
        public Box TitleBox { get; set; }
        public Label Label { get; set; }
        public Line Line { get; set; }
        public Line InteriorLine { get; set; }
        public Shadow Shadow { get; set; }
        public Element DefaultElement { get; set; }
        public DateTime StartDateOfYear { get; set; }
    }

    /// <summary>Turns a list of objects into a series: "xAxis=Prop,yAxis=Prop,ToolTip=Prop" names the
    /// properties (any case) that give each element's name, value and tooltip.</summary>
    public class DataEngine
    {
        readonly IEnumerable _data;
        readonly Dictionary<string, string> _fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public DataEngine(IEnumerable data, string fields)
        {
            _data = data;
            foreach (string pair in fields.Split(','))
            {
                string[] kv = pair.Split('=');
                if (kv.Length == 2) _fields[kv[0].Trim()] = kv[1].Trim();
            }
        }

        /// <summary>The format of date values on the X axis.</summary>
        public string FormatString { get; set; }

        public SeriesCollection GetSeries()
        {
            Series s = new Series();
            foreach (object item in _data)
            {
                object x = Field(item, "xAxis"), y = Field(item, "yAxis"), tip = Field(item, "ToolTip");
                Element e = new Element
                {
                    YValue = y == null ? 0 : Convert.ToDouble(y, CultureInfo.InvariantCulture),
                    ToolTip = tip == null ? null : tip.ToString(),
                };
                if (x is DateTime)
                {
                    e.XDateTime = (DateTime)x;
                    e.Name = FormatString == null ? x.ToString() : ((DateTime)x).ToString(FormatString);
                }
                else e.Name = x == null ? "" : x.ToString();
                s.Elements.Add(e);
            }
            SeriesCollection sc = new SeriesCollection();
            sc.Add(s);
            return sc;
        }

        object Field(object item, string key)
        {
            string name;
            if (item == null || !_fields.TryGetValue(key, out name)) return null;
            PropertyInfo p = item.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return p == null ? null : p.GetValue(item, null);
        }
    }

    public class HitTestInfo
    {
        internal HitTestInfo(object hit) { Object = hit; }
        /// <summary>The Element under the point, or the Chart itself.</summary>
        public object Object { get; private set; }
    }
}
