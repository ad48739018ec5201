/*
 * Builds one dotnetCHARTING chart inside a WinForms user control from a list of statistics items,
 * and passes clicks on its data points back to the parent graphs form. The constructor stores the
 * items, chart type, date range, site text and parent form, turns drilldown off on that form, then
 * calls BuildGraph. BuildGraph resets the chart and picks axes, title, date grouping and drilldown
 * chain from the graph type and from the interval code on the item that IndexOf(0) returns.
 * graph_Click reads the clicked element's tooltip, which BuildGraph mapped to Date, Value1 or
 * Value2, turns drilldown back on and asks the form for the next level.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using stats = SyraLin.syralin.stats;
using dotnetCHARTING.WinForms;



namespace SyraLin.UserControls
{
    public partial class ctrlStatChart : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Items the chart is built from. BuildGraph gets them as a parameter. graph_Click reads
        /// them again to check the interval code and to rebuild an hourly chart.
        /// </summary>
        private GraphItems _GraphItems;
        /// <summary>
        /// Start of the date range. Only the Unique_Visitors hourly, monthly and daily branches use
        /// it, as the series StartDate.
        /// </summary>
        private DateTime _Start;
        /// <summary>
        /// End of the date range, paired with _Start. Only the same three Unique_Visitors branches
        /// use it, as the series EndDate.
        /// </summary>
        private DateTime _Stop;
        /// <summary>
        /// Text from the caller's website selection. The page view and landing page titles put it
        /// before "//" and the page name held in Value1.
        /// </summary>
        private string _cmbWebsite;
        /// <summary>
        /// Parent graphs form. HandleGraphDrill switches its drilldown through this field, and
        /// graph_Click sends the next data request through it. HandleGraphDrill checks it for null;
        /// graph_Click does not.
        /// </summary>
        private frmGraphs _GraphingForm;
        /// <summary>
        /// Chart type given to the constructor. BuildGraph applies it to graph.Type, and in every
        /// dated branch it decides whether a DrillDownChain is set: Points charts get none.
        /// </summary>
        private ChartType _ChartType;

        /// <summary>
        /// Statistic being charted. It chooses the switch case in BuildGraph, and graph_Click
        /// compares it as text to pick which request to send to the parent form.
        /// </summary>
        private stats.GraphType _GraphType;

        /// <summary>
        /// Read-only view of the statistic this control was built for. The type is fixed in the
        /// constructor and has no setter.
        /// </summary>
        public stats.GraphType GraphingType
        {
            get { return _GraphType; }
        }

        /// <summary>
        /// Order matters here. InitializeComponent creates graph before it is touched, and every
        /// field is stored before HandleGraphDrill and BuildGraph run, because BuildGraph reads
        /// _ChartType, _Start, _Stop and _cmbWebsite straight from the fields.
        /// </summary>
        public ctrlStatChart(GraphItems _GraphingItems, stats.GraphType _GraphingType, string cmbWebsite, ChartType _ChartingType, DateTime _StartDate, DateTime _StopDate, frmGraphs _Parent)
        {
            // Creates the designer-built chart (palette, legend, chart and volume areas, a Click
            // handler wired to graph_Click) and docks it to fill the control. The lines that
            // follow all need graph to exist.
            InitializeComponent();
            // Replaces the empty Application value from the designer with Settings.strChartKey
            // before any series is added.
            graph.Application = Settings.strChartKey;
            _cmbWebsite = cmbWebsite;
            _GraphingForm = _Parent;
            _GraphType = _GraphingType;
            _GraphItems = _GraphingItems;
            _Start = _StartDate;
            _Stop = _StopDate;
            _ChartType = _ChartingType;
            // Turns drilldown off on the parent form while the chart is first built. graph_Click
            // turns it back on with true once the user clicks a data element that is not hourly.
            // Exceptions are swallowed inside HandleGraphDrill, so this call cannot stop
            // construction.
            HandleGraphDrill(false);
            // The fields are passed in and arrive as parameters with the same names, so inside
            // BuildGraph those names refer to the parameters, which hold the same values.
            BuildGraph(_GraphItems, _GraphType);
        }

        /// <summary>
        /// Fills the chart for one statistic. It resets titles, shading and drilldown, then splits
        /// on graph type. In most cases it splits again on the interval code ("HH", "MM", "DD",
        /// "YYYY"), or falls back to a category axis when the code is empty or null. Each branch
        /// maps fields with a DataEngine and adds the resulting series. graph_Click calls it again
        /// to redraw the same hourly data.
        /// </summary>
        private void BuildGraph(GraphItems _GraphItems, stats.GraphType _GraphType)
        {
            // Every exception raised while building goes to the catch at the end and is shown in a
            // message box. It never reaches the constructor or graph_Click.
            try
            {
                // Removes series from an earlier build. Without this, the rebuild from graph_Click
                // would add a second copy of the hourly series next to the first.
                graph.SeriesCollection.Clear();
                // Sets a default title: the enum name with underscores as spaces, so
                // Total_Page_Views gives "Total Page Views". Most branches below replace it with a
                // more specific title.
                graph.Title = _GraphType.ToString().Replace("_", " ");

                // The legend is shown for every graph type. The designer sets the chart area
                // legend visible too, so this keeps it on after a rebuild.
                graph.LegendBox.Visible = true;
                graph.ShadingEffect = true;
                graph.ShadingEffectMode = ShadingEffectMode.Three;
                // Overrides the designer's Use3D = true, so charts draw flat and the three-mode
                // shading effect supplies the depth look.
                graph.Use3D = false;
                // Debug is reset to false here and then set back to true by every case of the
                // switch, so only a graph type outside the listed cases is built with it off.
                graph.Debug = false;

                // Four DrilldownBack calls match the four entries of the longest chain set below
                // ("Years,Months,Days,Hours"). With one level popped per call, a chart left at any
                // depth returns to its top level before the new data goes in.
                graph.DrilldownBack();
                graph.DrilldownBack();
                graph.DrilldownBack();
                graph.DrilldownBack();
                // Applied before the switch. The branches only read _ChartType to decide whether a
                // DrillDownChain is set; they never change the type.
                graph.Type = _ChartType;

                // A graph type with no case here adds no series, so the chart keeps an empty
                // SeriesCollection and the default title from above.
                switch (_GraphType)
                {


                    // Unique_Visitors is the only case that checks neither for an empty nor for a
                    // null interval code. A code other than the four listed adds no series. It is
                    // also the only case that fills graph.Series itself, in its hourly, monthly
                    // and daily branches.
                    case stats.GraphType.Unique_Visitors:
                        graph.ChartArea.XAxis.Label.Text = "Date";
                        graph.ChartArea.YAxis.Label.Text = "Count";
                        // The relative path "temp" replaces the designer's TempDirectory, so it
                        // resolves against the process's current directory when used.
                        graph.TempDirectory = "temp";
                        graph.Debug = true;

                        // Names the default series with the same underscore-to-space text as the
                        // title, e.g. "Unique Visitors".
                        graph.Series.Name = _GraphType.ToString().Replace("_", " ");

                        // Guards the Max call below, since Linq's Max throws on an empty sequence.
                        // With no items the case adds nothing, and the axis and title stay as set
                        // above.
                        if (_GraphItems.Count > 0)
                        {
                            // Y axis
                            float min = 0.5f;
                            // The Y range ends at the highest count, so every bar fits. With
                            // counts 3, 12 and 7 the axis runs from 0.5 to 12.
                            float max = _GraphItems.Cast<stats.GraphItem>().Max(x => x.count);
                            // Range scale makes the axis use the explicit ScaleRange on the next
                            // line in place of a range the library works out for itself.
                            graph.YAxis.Scale = dotnetCHARTING.WinForms.Scale.Range;
                            graph.YAxis.ScaleRange = new ScaleRange(min, max);
                            // Adds ticks at both ends of the range so the top and bottom values
                            // are labelled. With a top count of 20, ticks appear at 20 and 0.5.
                            graph.YAxis.ExtraTicks.Add(new AxisTick(max));
                            graph.YAxis.ExtraTicks.Add(new AxisTick(min));
                            //X Axis....
                            graph.XAxis.TickLabelMode = TickLabelMode.Smart;

                            // The interval code comes from the item returned by IndexOf(0). "HH"
                            // groups the X axis by hour and uses a one-level drilldown chain.
                            if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "HH")
                            {
                                graph.XAxis.TimeInterval = TimeInterval.Hours;
                                graph.DateGrouping = TimeInterval.Hours;

                                // Points charts get no drilldown chain, so clicks on them lead
                                // only to the parent form request in graph_Click. Other chart
                                // types let the library drill within the loaded data.
                                if (_ChartType != ChartType.Points)
                                {
                                    // Hour is the smallest grouping used here, so the chain has
                                    // only the one level it is already at.
                                    graph.DrillDownChain = "Hours";
                                }

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                // Replaces the underscore title from the top of the method; all
                                // four interval branches of this case set the same text.
                                graph.Title = "Unique Visitors";
                                // The DataEngine maps Date to X, Count to Y and Date again to the
                                // tooltip. graph_Click later turns that tooltip back into a
                                // DateTime for the request to the parent form.
                                sc = de.GetSeries();
                                // Bounds the default series by the constructor's date range. Only
                                // the hourly, monthly and daily Unique_Visitors branches do this;
                                // the yearly branch and the other cases leave these bounds unset.
                                graph.Series.StartDate = _Start;
                                graph.Series.EndDate = _Stop;
                                // Colours elements of the default series; series from the
                                // DataEngine go in through SeriesCollection.Add below.
                                graph.Series.DefaultElement.Color = System.Drawing.Color.LightSteelBlue;
                                // The raw item list is also bound to the default series here, in
                                // addition to the series collection built by the DataEngine.
                                graph.Series.Data = _GraphItems;
                                // Adds the DataEngine series to the collection cleared at the top
                                // of the method, so after this branch it holds that one group.
                                graph.SeriesCollection.Add(sc);
                                
                            }
                            else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "MM")
                            {
                                // "MM" sets monthly axis intervals and grouping. Its drilldown
                                // chain below runs three levels down to hours.
                                graph.XAxis.TimeInterval = TimeInterval.Months;
                                graph.DateGrouping = TimeInterval.Months;

                                if (_ChartType != ChartType.Points)
                                {
                                    // Chain order runs coarse to fine: a month click drills to
                                    // days, then to hours.
                                    graph.DrillDownChain = "Months,Days,Hours";
                                }

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                // Format our DateTime XAxis:
                                de.FormatString = "MMMM";
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                graph.Title = "Unique Visitors";
                                // Using the "MMMM" pattern set above, the DataEngine formats dates
                                // as full month names, so a March value shows as "March", not a
                                // full date.
                                sc = de.GetSeries();
                                graph.Series.StartDate = _Start;
                                graph.Series.EndDate = _Stop;
                                graph.Series.DefaultElement.Color = System.Drawing.Color.LightSteelBlue;
                                graph.Series.Data = _GraphItems;
                                // Same add as the hourly branch; only the grouping, chain and date
                                // format differ.
                                graph.SeriesCollection.Add(sc);
                            }
                            else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "DD")
                            {
                                // "DD" sets daily intervals and grouping, with a two-level chain
                                // down to hours.
                                graph.XAxis.TimeInterval = TimeInterval.Days;
                                graph.DateGrouping = TimeInterval.Days;

                                if (_ChartType != ChartType.Points)
                                {
                                    // Two levels: a day drills to its hours.
                                    graph.DrillDownChain = "Days,Hours";
                                }

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                // Format our DateTime XAxis:
                                de.FormatString = "d";
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                graph.Title = "Unique Visitors";
                                // Format "d" is the .NET short date pattern, so labels follow the
                                // current culture's short date form.
                                sc = de.GetSeries();
                                graph.Series.StartDate = _Start;
                                graph.Series.EndDate = _Stop;
                                graph.Series.DefaultElement.Color = System.Drawing.Color.LightSteelBlue;
                                graph.Series.Data = _GraphItems;
                                graph.SeriesCollection.Add(sc);
                            }
                            else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "YYYY")
                            {
                                // The yearly branch sets only DateGrouping and leaves
                                // XAxis.TimeInterval at the value it already holds.
                                graph.DateGrouping = TimeInterval.Years;

                                if (_ChartType != ChartType.Points)
                                {
                                    // The full four-level chain; it is the reason BuildGraph calls
                                    // DrilldownBack four times before each build.
                                    graph.DrillDownChain = "Years,Months,Days,Hours";
                                }
                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                // Format our DateTime XAxis:
                                de.FormatString = "d";
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                graph.Title = "Unique Visitors";
                                sc = de.GetSeries();

                                // Only the DataEngine series is added here; StartDate, EndDate,
                                // the element colour and Data are not set on graph.Series in this
                                // branch.
                                graph.SeriesCollection.Add(sc);
                            }
                        }

                        // Ends Unique_Visitors. Debug, TempDirectory and the axis labels set in
                        // this case stay on the chart object for any later build.
                        break;
                    // Total_Platforms charts either counts over time (when the interval code has
                    // text) or counts per platform name in Value1 (when it is empty or null).
                    case stats.GraphType.Total_Platforms:
                        graph.Debug = true;
                        // Same guard as above: Max below needs at least one item, and an empty
                        // list leaves the chart without a series.
                        if (_GraphItems.Count > 0)
                        {

                            // Y axis
                            float min = 0.5f;
                            // For Total_Platforms the top of the Y range is again the highest
                            // count.
                            float max = _GraphItems.Cast<stats.GraphItem>().Max(x => x.count);
                            // Same Y range rule as Unique_Visitors: fixed bottom of 0.5, top at
                            // the largest count.
                            graph.YAxis.Scale = dotnetCHARTING.WinForms.Scale.Range;
                            graph.YAxis.ScaleRange = new ScaleRange(min, max);
                            graph.YAxis.ExtraTicks.Add(new AxisTick(max));
                            graph.YAxis.ExtraTicks.Add(new AxisTick(min));
                            //X Axis....
                            graph.XAxis.TickLabelMode = TickLabelMode.Smart;

                            // Empty and null codes both go to the category branch. The checks use
                            // == and !=, so a code made only of spaces would pass here and then
                            // match none of the four intervals.
                            if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != "" && ((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != null)
                            {
                                // Platform hourly branch. Unlike Unique_Visitors it sets no series
                                // dates, colour or axis label text.
                                if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "HH")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Hours;
                                    graph.DateGrouping = TimeInterval.Hours;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        // One-level chain, as in every hourly branch.
                                        graph.DrillDownChain = "Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // The title names the platform held in Value1 of the item that
                                    // IndexOf(0) returns; a Value1 of "X" gives "Platform For: X".
                                    graph.Title = "Platform For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                    
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "MM")
                                {
                                    // Monthly platform counts; grouping and axis interval both
                                    // move to months.
                                    graph.XAxis.TimeInterval = TimeInterval.Months;
                                    graph.DateGrouping = TimeInterval.Months;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        // Three-level chain, identical to the other monthly
                                        // branches.
                                        graph.DrillDownChain = "Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "MMMM";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Same title rule as the hourly branch; the period does not
                                    // appear in it.
                                    graph.Title = "Platform For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "DD")
                                {
                                    // Daily platform counts.
                                    graph.XAxis.TimeInterval = TimeInterval.Days;
                                    graph.DateGrouping = TimeInterval.Days;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        // Two-level chain from days to hours.
                                        graph.DrillDownChain = "Days,Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // The title again comes only from Value1; the date range is
                                    // not in it.
                                    graph.Title = "Platform For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                    
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "YYYY")
                                {
                                    // As in every yearly branch, only DateGrouping changes here
                                    // and the axis TimeInterval is left as it is.
                                    graph.DateGrouping = TimeInterval.Years;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        // Four-level chain from years down to hours.
                                        graph.DrillDownChain = "Years,Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Title rule shared with the other interval branches of this
                                    // case.
                                    graph.Title = "Platform For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                            }
                            else
                            {
                                // graph_Click compares the axis label with "Platforms" to tell
                                // this category form from the dated form, so changing this text
                                // needs the same change there.
                                graph.ChartArea.XAxis.Label.Text = "Platforms";

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Value1,yAxis=Count,ToolTip=Value1");
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                // Plain "Platform" title for the category form, with no Value1
                                // appended.
                                graph.Title = "Platform";
                                // In the category form the DataEngine maps Value1 to X and to the
                                // tooltip, so a click passes the platform name to the parent form.
                                sc = de.GetSeries();
                                graph.SeriesCollection.Add(sc);
                                
                            }
                        }

                        // Ends Total_Platforms. Debug stays true from the start of the case.
                        break;
                    // Total_Languages follows the same dated-or-category pattern as
                    // Total_Platforms, with language names in Value1.
                    case stats.GraphType.Total_Languages:
                        graph.Debug = true;
                        if (_GraphItems.Count > 0)
                        {

                            // Y axis
                            float min = 0.5f;
                            // Same rule as above: the highest count is the top of the Y range.
                            float max = _GraphItems.Cast<stats.GraphItem>().Max(x => x.count);
                            graph.YAxis.Scale = dotnetCHARTING.WinForms.Scale.Range;
                            graph.YAxis.ScaleRange = new ScaleRange(min, max);
                            graph.YAxis.ExtraTicks.Add(new AxisTick(max));
                            graph.YAxis.ExtraTicks.Add(new AxisTick(min));
                            //X Axis....
                            graph.XAxis.TickLabelMode = TickLabelMode.Smart;

                            // A non-empty interval code selects a time series for one language;
                            // otherwise each language becomes a category.
                            if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != "" && ((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != null)
                            {
                                if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "HH")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Hours;
                                    graph.DateGrouping = TimeInterval.Hours;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Value1 supplies the language name; a Value1 of "X" gives
                                    // "Language For: X".
                                    graph.Title = "Language For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "MM")
                                {
                                    // Monthly branch with the three-level chain and month-name
                                    // labels.
                                    graph.XAxis.TimeInterval = TimeInterval.Months;
                                    graph.DateGrouping = TimeInterval.Months;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "MMMM";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Same title form as the hourly branch.
                                    graph.Title = "Language For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "DD")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Days;
                                    graph.DateGrouping = TimeInterval.Days;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Days,Hours";
                                    }



                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Daily branch title; the short date format comes from
                                    // FormatString "d".
                                    graph.Title = "Language For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "YYYY")
                                {
                                    // Yearly grouping only; the X axis TimeInterval is not changed
                                    // in this branch.
                                    graph.DateGrouping = TimeInterval.Years;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Years,Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Same language title as the other dated branches.
                                    graph.Title = "Language For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                            }
                            else
                            {
                                // graph_Click tests for exactly "Language", case-sensitively, to
                                // choose the category request.
                                graph.ChartArea.XAxis.Label.Text = "Language";

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Value1,yAxis=Count,ToolTip=Value1");
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                // Category title without a language name.
                                graph.Title = "Language";
                                sc = de.GetSeries();
                                graph.SeriesCollection.Add(sc);
                            }
                        }

                        break;
                    // Total_Browser_Type_Version uses the same layout, with the browser type and
                    // version text in Value1.
                    case stats.GraphType.Total_Browser_Type_Version:
                        graph.Debug = true;
                        if (_GraphItems.Count > 0)
                        {

                            // Y axis
                            float min = 0.5f;
                            // Top of the Y range is the largest count among all items; with counts
                            // 2, 40 and 15 the axis spans 0.5 to 40.
                            float max = _GraphItems.Cast<stats.GraphItem>().Max(x => x.count);
                            graph.YAxis.Scale = dotnetCHARTING.WinForms.Scale.Range;
                            graph.YAxis.ScaleRange = new ScaleRange(min, max);
                            graph.YAxis.ExtraTicks.Add(new AxisTick(max));
                            graph.YAxis.ExtraTicks.Add(new AxisTick(min));
                            //X Axis....
                            graph.XAxis.TickLabelMode = TickLabelMode.Smart;

                            // Dated form when the code has text, category form when it is empty or
                            // null.
                            if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != "" && ((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != null)
                            {
                                if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "HH")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Hours;
                                    graph.DateGrouping = TimeInterval.Hours;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Title joins the fixed prefix with Value1 of the item that
                                    // IndexOf(0) returns.
                                    graph.Title = "BrowserType_Version For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "MM")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Months;
                                    graph.DateGrouping = TimeInterval.Months;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Months,Days,Hours";
                                    }
                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "MMMM";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Monthly branch; labels use the full month name.
                                    graph.Title = "BrowserType_Version For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "DD")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Days;
                                    graph.DateGrouping = TimeInterval.Days;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Days,Hours";
                                    }



                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Daily branch; labels use the culture's short date.
                                    graph.Title = "BrowserType_Version For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "YYYY")
                                {
                                    // Yearly grouping only; the axis TimeInterval is not set here.
                                    graph.DateGrouping = TimeInterval.Years;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Years,Months,Days,Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "BrowserType_Version For: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                            }
                            else
                            {
                                // Must match the string graph_Click compares against
                                // ("BrowserType_Version") for the category request to be chosen.
                                graph.ChartArea.XAxis.Label.Text = "BrowserType_Version";

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Value1,yAxis=Count,ToolTip=Value1");
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                graph.Title = "BrowserType_Version";
                                sc = de.GetSeries();
                                graph.SeriesCollection.Add(sc);
                            }
                        }

                        break;
                    // Total_Page_Views charts page views over time for one page, or per page name
                    // (Value1) when no interval code is set.
                    case stats.GraphType.Total_Page_Views:
                        graph.Debug = true;
                        if (_GraphItems.Count > 0)
                        {

                            // Y axis
                            float min = 0.5f;
                            // For page views the top of the Y range is again the highest count.
                            float max = _GraphItems.Cast<stats.GraphItem>().Max(x => x.count);
                            // Same Y range setup: 0.5 to the largest count, with ticks at both
                            // ends.
                            graph.YAxis.Scale = dotnetCHARTING.WinForms.Scale.Range;
                            graph.YAxis.ScaleRange = new ScaleRange(min, max);
                            graph.YAxis.ExtraTicks.Add(new AxisTick(max));
                            graph.YAxis.ExtraTicks.Add(new AxisTick(min));
                            //X Axis....
                            graph.XAxis.TickLabelMode = TickLabelMode.Smart;

                            // Chooses between the dated and the per-page form.
                            if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != "" && ((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != null)
                            {
                                if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "HH")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Hours;
                                    graph.DateGrouping = TimeInterval.Hours;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // The title joins the site text and the page name with "//": a
                                    // site text of "site" and a Value1 of "home" give "Total
                                    // Pageviews For The Page: site//home".
                                    graph.Title = "Total Pageviews For The Page: " + _cmbWebsite + "//" + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "MM")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Months;
                                    graph.DateGrouping = TimeInterval.Months;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Months,Days,Hours";
                                    }
                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "MMMM";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Monthly form; same title construction as the hourly branch.
                                    graph.Title = "Total Pageviews For The Page: " + _cmbWebsite + "//" + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "DD")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Days;
                                    graph.DateGrouping = TimeInterval.Days;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Days,Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Daily form; same title construction.
                                    graph.Title = "Total Pageviews For The Page: " + _cmbWebsite + "//" + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "YYYY")
                                {
                                    // Yearly grouping only, as in every yearly branch.
                                    graph.DateGrouping = TimeInterval.Years;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Years,Months,Days,Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Title matches the other dated page-view branches.
                                    graph.Title = "Total Pageviews For The Page: " + _cmbWebsite + "//" + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                            }
                            else
                            {
                                // graph_Click lowercases the label and compares it with "page", so
                                // this text is matched without regard to case for page views.
                                graph.ChartArea.XAxis.Label.Text = "Page";

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Value1,yAxis=Count,ToolTip=Value1");
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                // Category title for the per-page form.
                                graph.Title = "Total Pageviews";
                                sc = de.GetSeries();
                                graph.SeriesCollection.Add(sc);
                            }
                        }

                        break;
                    // Landing_Page_Views mirrors Total_Page_Views, but its dated branches also set
                    // the X axis label to "Date".
                    case stats.GraphType.Landing_Page_Views:
                        graph.Debug = true;
                        if (_GraphItems.Count > 0)
                        {

                            // Y axis
                            float min = 0.5f;
                            // For landing page views the top of the Y range is again the highest
                            // count.
                            float max = _GraphItems.Cast<stats.GraphItem>().Max(x => x.count);
                            graph.YAxis.Scale = dotnetCHARTING.WinForms.Scale.Range;
                            graph.YAxis.ScaleRange = new ScaleRange(min, max);
                            graph.YAxis.ExtraTicks.Add(new AxisTick(max));
                            graph.YAxis.ExtraTicks.Add(new AxisTick(min));
                            //X Axis....
                            graph.XAxis.TickLabelMode = TickLabelMode.Smart;

                            if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != "" && ((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != null)
                            {
                                if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "HH")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Hours;
                                    graph.DateGrouping = TimeInterval.Hours;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Hours";
                                    }

                                    // Setting "Date" here means graph_Click's "page" test fails
                                    // for the dated form, so it sends the request with true.
                                    graph.ChartArea.XAxis.Label.Text = "Date";

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Same site-and-page title rule as Total_Page_Views, with a
                                    // "Landing" prefix.
                                    graph.Title = "Landing Pageviews For The Page: " + _cmbWebsite + "//" + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "MM")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Months;
                                    graph.DateGrouping = TimeInterval.Months;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Months,Days,Hours";
                                    }
                                    // Each dated branch of this case sets the label again, since
                                    // any one of the four branches may be the one that runs.
                                    graph.ChartArea.XAxis.Label.Text = "Date";
                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "MMMM";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Landing Pageviews For The Page: " + _cmbWebsite + "//" + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "DD")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Days;
                                    graph.DateGrouping = TimeInterval.Days;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Days,Hours";
                                    }

                                    // Daily branch label, for the same click test.
                                    graph.ChartArea.XAxis.Label.Text = "Date";
                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Landing Pageviews For The Page: " + _cmbWebsite + "//" + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "YYYY")
                                {
                                    graph.DateGrouping = TimeInterval.Years;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Years,Months,Days,Hours";
                                    }
                                    // Yearly branch label, for the same click test.
                                    graph.ChartArea.XAxis.Label.Text = "Date";
                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Landing Pageviews For The Page: " + _cmbWebsite + "//" + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value1.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                            }
                            else
                            {
                                // Category form label; graph_Click's lowercase compare with "page"
                                // matches it and sends the request with false.
                                graph.ChartArea.XAxis.Label.Text = "Page";

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Value1,yAxis=Count,ToolTip=Value1");
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                // Category title for landing pages.
                                graph.Title = "Landing Pageviews";
                                sc = de.GetSeries();
                                graph.SeriesCollection.Add(sc);
                            }
                        }
                        break;
                    // Total_Chats and the four chat cases after it set no Y scale range or extra
                    // ticks, so the chart uses its default Y scaling for them.
                    case stats.GraphType.Total_Chats:
                        graph.Debug = true;
                        if (_GraphItems.Count > 0)
                        {
                            // The same empty-or-null test chooses between a time series for one
                            // operator and one category per operator.
                            if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != "" && ((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != null)
                            {
                                if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "HH")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Hours;
                                    graph.DateGrouping = TimeInterval.Hours;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Chat titles take the operator from Value2, where the
                                    // non-chat cases use Value1.
                                    graph.Title = "Total Chats For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "MM")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Months;
                                    graph.DateGrouping = TimeInterval.Months;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "MMMM";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total Chats For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "DD")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Days;
                                    graph.DateGrouping = TimeInterval.Days;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total Chats For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "YYYY")
                                {
                                    graph.DateGrouping = TimeInterval.Years;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Years,Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Yearly chat branch; only DateGrouping is set.
                                    graph.Title = "Total ChatsFor The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                            }
                            else
                            {
                                // graph_Click compares with "OperatorName" for all five chat
                                // types.
                                graph.ChartArea.XAxis.Label.Text = "OperatorName";

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Value1,yAxis=Count,ToolTip=Value2");
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                // In the category form X is Value1 but the tooltip is Value2, so a
                                // click sends Value2 to the parent form and not the axis text.
                                graph.Title = "Total Chats";
                                sc = de.GetSeries();
                                graph.SeriesCollection.Add(sc);
                            }
                        }
                        break;
                    // Total_Incoming has the same structure and mappings as Total_Chats; only the
                    // titles differ.
                    case stats.GraphType.Total_Incoming:
                        graph.Debug = true;
                        if (_GraphItems.Count > 0)
                        {
                            // Dated or per-operator form, by the interval code.
                            if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != "" && ((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != null)
                            {
                                if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "HH")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Hours;
                                    graph.DateGrouping = TimeInterval.Hours;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Operator name for the title again comes from Value2.
                                    graph.Title = "Total Incoming Chats For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "MM")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Months;
                                    graph.DateGrouping = TimeInterval.Months;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "MMMM";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total Incoming Chats For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "DD")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Days;
                                    graph.DateGrouping = TimeInterval.Days;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total Incoming Chats For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "YYYY")
                                {
                                    graph.DateGrouping = TimeInterval.Years;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Years,Months,Days,Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total Incoming Chats For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                            }
                            else
                            {
                                // Same "OperatorName" label the click handler checks for chat
                                // types.
                                graph.ChartArea.XAxis.Label.Text = "OperatorName";

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Value1,yAxis=Count,ToolTip=Value2");
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                // Category title for incoming chats.
                                graph.Title = "Total Incoming  Chats";
                                sc = de.GetSeries();
                                graph.SeriesCollection.Add(sc);
                            }
                        }
                        break;
                    // Total_From_Chat_Pop_Ups uses the same dated and per-operator branches as
                    // Total_Chats.
                    case stats.GraphType.Total_From_Chat_Pop_Ups:
                        graph.Debug = true;
                        if (_GraphItems.Count > 0)
                        {
                            if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != "" && ((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != null)
                            {
                                if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "HH")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Hours;
                                    graph.DateGrouping = TimeInterval.Hours;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Title uses Value2 of the item that IndexOf(0) returns, as in
                                    // the other chat cases.
                                    graph.Title = "Total From Chat Pop Ups  For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "MM")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Months;
                                    graph.DateGrouping = TimeInterval.Months;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "MMMM";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total From Chat Pop Ups  For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "DD")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Days;
                                    graph.DateGrouping = TimeInterval.Days;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total From Chat Pop Ups  For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "YYYY")
                                {
                                    graph.DateGrouping = TimeInterval.Years;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Years,Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total From Chat Pop Ups  For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                            }
                            else
                            {
                                // Matching "OperatorName" label for the click test.
                                graph.ChartArea.XAxis.Label.Text = "OperatorName";

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Value1,yAxis=Count,ToolTip=Value2");
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                // The category title is the same text that Total_Chats uses,
                                // "Total Chats".
                                graph.Title = "Total Chats";
                                sc = de.GetSeries();
                                graph.SeriesCollection.Add(sc);
                            }
                        }
                        break;
                    // Total_By_Sales_Person repeats the chat layout with its own titles.
                    case stats.GraphType.Total_By_Sales_Person:
                        graph.Debug = true;
                        if (_GraphItems.Count > 0)
                        {
                            if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != "" && ((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != null)
                            {
                                if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "HH")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Hours;
                                    graph.DateGrouping = TimeInterval.Hours;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Operator name comes from Value2.
                                    graph.Title = "Total Sales Person Details For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "MM")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Months;
                                    graph.DateGrouping = TimeInterval.Months;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "MMMM";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total Sales Person Details For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "DD")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Days;
                                    graph.DateGrouping = TimeInterval.Days;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Days,Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total Sales Person Details For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "YYYY")
                                {
                                    graph.DateGrouping = TimeInterval.Years;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Years,Months,Days,Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total Sales Person Details For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                            }
                            else
                            {
                                // Label checked by graph_Click for this chat type too.
                                graph.ChartArea.XAxis.Label.Text = "OperatorName";

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Value1,yAxis=Count,ToolTip=Value2");
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                // Category title for the sales person form.
                                graph.Title = "Total Sales Person";
                                sc = de.GetSeries();
                                graph.SeriesCollection.Add(sc);
                            }
                        }
                        break;
                    // Duration_of_chats plots durations through the Count field with the same chat
                    // layout; Y still maps to Count.
                    case stats.GraphType.Duration_of_chats:
                        graph.Debug = true;
                        if (_GraphItems.Count > 0)
                        {
                            if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != "" && ((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != null)
                            {
                                if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "HH")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Hours;
                                    graph.DateGrouping = TimeInterval.Hours;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Hours";
                                    }


                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    // Operator name comes from Value2.
                                    graph.Title = "Total Duration of Chats For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "MM")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Months;
                                    graph.DateGrouping = TimeInterval.Months;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "MMMM";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total Duration of Chats For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "DD")
                                {
                                    graph.XAxis.TimeInterval = TimeInterval.Days;
                                    graph.DateGrouping = TimeInterval.Days;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total Duration of Chats For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                                else if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType == "YYYY")
                                {
                                    graph.DateGrouping = TimeInterval.Years;

                                    if (_ChartType != ChartType.Points)
                                    {
                                        graph.DrillDownChain = "Years,Months,Days,Hours";
                                    }

                                    // Create a DataEngine Object
                                    DataEngine de = new DataEngine(_GraphItems, "xAxis=Date,yAxis=Count,ToolTip=Date");
                                    // Format our DateTime XAxis:
                                    de.FormatString = "d";
                                    // Create a SeriesCollection from the GraphItems - Easy and fast.
                                    SeriesCollection sc = new SeriesCollection();
                                    graph.Title = "Total Duration of Chats For The Operator: " + ((stats.GraphItem)_GraphItems.IndexOf(0)).Value2.ToString();
                                    sc = de.GetSeries();
                                    graph.SeriesCollection.Add(sc);
                                }
                            }
                            else
                            {
                                // Label checked by graph_Click for the per-operator request.
                                graph.ChartArea.XAxis.Label.Text = "OperatorName";

                                // Create a DataEngine Object
                                DataEngine de = new DataEngine(_GraphItems, "xAxis=Value1,yAxis=Count,ToolTip=Value2");
                                // Create a SeriesCollection from the GraphItems - Easy and fast.
                                SeriesCollection sc = new SeriesCollection();
                                // Category title for chat durations.
                                graph.Title = "Total Chat Duration";
                                sc = de.GetSeries();
                                graph.SeriesCollection.Add(sc);
                            }
                        }
                        break;
                }

                // Refresh repaints the WinForms control; RefreshChart on the next line asks the
                // chart to redraw from the settings and series applied above.
                graph.Refresh();
                // Runs after the switch, so it also covers a case that added no series.
                graph.RefreshChart();
            }
            catch (Exception ex)
            {
                // Shows the exception message and stack trace on separate lines, then returns. The
                // chart keeps whatever state was reached before the failure.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        // Goes back a "drilldown" graph.
        public void GraphDrillBack()
        {
            // Any exception from the drill step or the repaint is discarded, so a call with no
            // level to go back to has no visible effect.
            try
            {
                // First pop the stack...
                graph.DrilldownBack();
                // Marks the control for repaint so the level popped on the previous line becomes
                // visible.
                graph.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles clicks on the chart. Hourly charts are rebuilt in place. Otherwise drilldown is
        /// turned back on and the clicked element's tooltip is sent to the parent form, as a date
        /// or as text according to the graph type and the current X axis label.
        /// </summary>
        private void graph_Click(object sender, EventArgs e)
        {
            // HitTest reports the chart object under the pointer; only a data Element goes on to
            // the logic below.
            HitTestInfo testInfo = graph.HitTest();

            // Check to see if a user has clicked on an area of the chart that
            // is "clickable" - in dotnetCHARTING, a chart "element" represents
            // different elements within the chart.
            if (testInfo.Object is Element)
            {
                // The element's ToolTip holds whichever field BuildGraph mapped to ToolTip: Date
                // in dated charts, Value1 or Value2 in category charts.
                Element e1 = (Element)testInfo.Object;

                // Same empty-or-null test as in BuildGraph, run on the stored _GraphItems, so it
                // matches the form the chart was built in.
                if (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != "" && ((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType != null)
                {
                    // Only "HH" has its own case; every other code falls through to the parent
                    // form request below.
                    switch (((stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType)
                    {
                        case "HH":
                            // Hourly is the last level of every drilldown chain, so the same data
                            // is rebuilt, which resets drill levels through the DrilldownBack
                            // calls, and the handler returns before drilldown is turned back on.
                            BuildGraph(_GraphItems, _GraphType);
                            return;
                    }
                }

                // NOW we can renable it, with the last known setting.
                HandleGraphDrill(true);

                // Graph types are compared by their enum text, so renaming an enum member would
                // silently skip its branch here.
                if (_GraphType.ToString() == "Unique_Visitors")
                {
                    // The tooltip date is passed as both start and stop of the requested range,
                    // with an empty string and true as the other two arguments.
                    _GraphingForm.GetGraphTypeAsync(Convert.ToDateTime(e1.ToolTip), Convert.ToDateTime(e1.ToolTip), String.Empty, true);
                }
                else if (_GraphType.ToString() == "Total_Page_Views" || _GraphType.ToString() == "Landing_Page_Views")
                {
                    // Determine if the X Axis is a Date or Page name...
                    if (graph.ChartArea.XAxis.Label.Text.ToLower().ToString() == "page")
                    {
                        // Category form: the page name from the tooltip goes with false.
                        _GraphingForm.GetGraphTypePageAsync(Convert.ToString(e1.ToolTip), false);
                    }
                    else
                    {
                        // Dated form: the tooltip text, which holds the Date value, goes with
                        // true.
                        _GraphingForm.GetGraphTypePageAsync(Convert.ToString(e1.ToolTip), true);
                    }
                }
                else if (_GraphType.ToString() == "Total_Languages")
                {
                    // Determine if the X Axis is a Date or Page name...
                    if (graph.ChartArea.XAxis.Label.Text.ToString() == "Language")
                    {
                        // A "Language" label means the category chart, so the language name is
                        // sent with false.
                        _GraphingForm.GetGraphTypePageAsync(Convert.ToString(e1.ToolTip), false);
                    }
                    else
                    {
                        _GraphingForm.GetGraphTypePageAsync(Convert.ToString(e1.ToolTip), true);
                    }
                }
                else if (_GraphType.ToString() == "Total_Platforms")
                {
                    // Determine if the X Axis is a Date or Page name...
                    if (graph.ChartArea.XAxis.Label.Text.ToString() == "Platforms")
                    {
                        // A "Platforms" label means the category chart, so the platform name is
                        // sent with false.
                        _GraphingForm.GetGraphTypePageAsync(Convert.ToString(e1.ToolTip), false);
                    }
                    else
                    {
                        _GraphingForm.GetGraphTypePageAsync(Convert.ToString(e1.ToolTip), true);
                    }
                }
                else if (_GraphType.ToString() == "Total_Browser_Type_Version")
                {
                    // Determine if the X Axis is a Date or Page name...
                    if (graph.ChartArea.XAxis.Label.Text.ToString() == "BrowserType_Version")
                    {
                        // An exact "BrowserType_Version" label means the category chart; any other
                        // label sends the tooltip with true.
                        _GraphingForm.GetGraphTypePageAsync(Convert.ToString(e1.ToolTip), false);
                    }
                    else
                    {
                        _GraphingForm.GetGraphTypePageAsync(Convert.ToString(e1.ToolTip), true);
                    }
                }
                else if (_GraphType.ToString() == "Total_Chats" || _GraphType.ToString() == "Total_Incoming" || _GraphType.ToString() == "Total_From_Chat_Pop_Ups" || _GraphType.ToString() == "Total_By_Sales_Person" || _GraphType.ToString() == "Duration_of_chats")
                {
                    // Determine if the X Axis is a Date or Page name...
                    if (graph.ChartArea.XAxis.Label.Text.ToString() == "OperatorName")
                    {
                        // For all five chat types the category form sends the Value2 tooltip with
                        // false.
                        _GraphingForm.GetGraphTypePageAsync(Convert.ToString(e1.ToolTip), false);
                    }
                    else
                    {
                        // The dated chat form sends the tooltip's date text with true.
                        _GraphingForm.GetGraphTypePageAsync(Convert.ToString(e1.ToolTip), true);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the drilldown state to the parent form. The constructor calls it with false and
        /// graph_Click with true.
        /// </summary>
        private void HandleGraphDrill(bool _Enabled)
        {
            // Yea it you can NEVER have this drilldown thrid party stuff null within the form with the controls that are owned by the form,
            // This happens due to the form being shown with the drill down graph design...  (No real fix but we can always ignore it and re enable it)
            try
            {
                // Skips the call when no parent form was given; exceptions from the form's own
                // method are swallowed by the empty catch.
                if (_GraphingForm != null)
                    _GraphingForm.EnableGraphingDrill(_Enabled);
            }
            catch
            {
            }
        }           
    }

}
