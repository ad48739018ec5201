// Stand-in for the SyraLin stats web service proxy (SyraLin.syralin.stats.CSStats) in SyraLin's build.
// Graphs are computed from the events file ($SYRALIN_STATS, else <local app data>/SyraLin/stats.txt), read
// on every call. One event a line, tab-separated, time as yyyy-MM-ddTHH:mm:ss; blank and '#' lines skipped:
//   view <time> <websiteID> <visitorID> <page> <platform> <language> <browser>
//   chat <time> <websiteID> <operatorName> <operatorID> <minutes> <origin: incoming|popup|operator>
// A visitor's first view in the file is a landing page view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using SyraLin.WebServicesStandIn;

namespace SyraLin.syralin.stats
{
    public enum GraphType
    {
        Unique_Visitors, Total_Page_Views, Landing_Page_Views, Total_Platforms, Total_Languages, Total_Browser_Type_Version,
        Total_Chats, Total_Incoming, Total_From_Chat_Pop_Ups, Total_By_Sales_Person, Duration_of_chats
    }

    /// <summary>One interval ("HH" items carry midnight in Date and the hour in IntervalMetric), or, with
    /// an empty IntervalType, one category's total (Value1 the category).</summary>
    public class GraphItem
    {
        public int ID { get; set; }
        public DateTime Date { get; set; }
        public string IntervalType { get; set; }
        public int IntervalMetric { get; set; }
        public int count { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public string Value3 { get; set; }
        public GraphItem() { IntervalType = Value1 = Value2 = Value3 = ""; }
    }

    public delegate void GetGraphTypeCompletedEventHandler(object sender, GetGraphTypeCompletedEventArgs e);
    public delegate void GetGraphTypePageCompletedEventHandler(object sender, GetGraphTypePageCompletedEventArgs e);
    public delegate void GetMovingGraphTypeCompletedEventHandler(object sender, GetMovingGraphTypeCompletedEventArgs e);

    public class GetGraphTypeCompletedEventArgs : ResultEventArgs<GraphItem[]>
    {
        public GetGraphTypeCompletedEventArgs(GraphItem[] r, Exception e, object s) : base(r, e, s) { }
    }

    public class GetGraphTypePageCompletedEventArgs : ResultEventArgs<GraphItem[]>
    {
        public GetGraphTypePageCompletedEventArgs(GraphItem[] r, Exception e, object s) : base(r, e, s) { }
    }

    public class GetMovingGraphTypeCompletedEventArgs : ResultEventArgs<GraphItem[]>
    {
        public GetMovingGraphTypeCompletedEventArgs(GraphItem[] r, Exception e, object s) : base(r, e, s) { }
    }

    public class CSStats : Component
    {
        private int _aborts;

        public int Timeout { get; set; }
        public event GetGraphTypeCompletedEventHandler GetGraphTypeCompleted;
        public event GetGraphTypePageCompletedEventHandler GetGraphTypePageCompleted;
        public event GetMovingGraphTypeCompletedEventHandler GetMovingGraphTypeCompleted;

        /// <summary>Category types answer one total per category; Unique_Visitors one item per interval.</summary>
        public void GetGraphTypeAsync(GraphType type, int operatorID, int websiteID, DateTime start, DateTime stop, string interval)
        {
            Run(() => Graph(type, websiteID, start, stop, interval, null, false),
                (r, e, s) => { if (GetGraphTypeCompleted != null) GetGraphTypeCompleted(this, new GetGraphTypeCompletedEventArgs(r, e, s)); });
        }

        /// <summary>One item per interval for the one category (page, platform, operator...) named by value.</summary>
        public void GetGraphTypePageAsync(GraphType type, int operatorID, int websiteID, DateTime start, DateTime stop, string interval, string value)
        {
            Run(() => Graph(type, websiteID, start, stop, interval, value ?? "", false),
                (r, e, s) => { if (GetGraphTypePageCompleted != null) GetGraphTypePageCompleted(this, new GetGraphTypePageCompletedEventArgs(r, e, s)); });
        }

        /// <summary>One item per hour, Date the hour itself and Value2 the count.</summary>
        public void GetMovingGraphTypeAsync(GraphType type, int operatorID, int websiteID, DateTime start, DateTime stop)
        {
            Run(() => Graph(type, websiteID, start, stop, "HH", null, true),
                (r, e, s) => { if (GetMovingGraphTypeCompleted != null) GetMovingGraphTypeCompleted(this, new GetMovingGraphTypeCompletedEventArgs(r, e, s)); });
        }

        /// <summary>Calls still running end with a cancelled-request error.</summary>
        public void Abort() { _aborts++; }

        private void Run(Func<GraphItem[]> work, StandIn.Done<GraphItem[]> done)
        {
            int aborts = _aborts;
            StandIn.Run(null, work, (r, e, s) =>
            {
                // Abort never stops the work here: each call still reads the events file and
                // builds the whole graph, and only its completion is swapped for the
                // cancelled-request error. The real web service proxy's Abort cuts off the HTTP
                // request that is in flight.
                if (aborts != _aborts) { r = null; e = new WebException("The request was aborted: The request was canceled.", WebExceptionStatus.RequestCanceled); }
                done(r, e, s);
            });
        }

        private class Event { public DateTime Time; public string[] F; public string Category, Label; public int Measure; }

        private static GraphItem[] Graph(GraphType type, int websiteID, DateTime start, DateTime stop, string interval, string category, bool moving)
        {
            if (stop < start) throw new ArgumentException("The end of the range is before its start.");
            bool isChat = type >= GraphType.Total_Chats;
            List<Event> events = Read(isChat ? "chat" : "view", websiteID, type);
            bool byCategory = type != GraphType.Unique_Visitors;
            List<GraphItem> items = new List<GraphItem>();
            if (byCategory && category == null && !moving)
            {
                foreach (var g in events.Where(e => e.Time >= start && e.Time <= stop).GroupBy(e => e.Category).OrderBy(g => g.Key))
                    items.Add(new GraphItem { ID = items.Count + 1, Date = start, Value1 = g.Key, Value2 = g.First().Label, count = g.Sum(e => e.Measure) });
                return items.ToArray();
            }
            for (DateTime t = Floor(start, interval); t <= stop; t = Next(t, interval))
            {
                DateTime next = Next(t, interval);
                var inside = events.Where(e => e.Time >= start && e.Time <= stop && e.Time >= t && e.Time < next
                    && (!byCategory || category == null || e.Category == category)).ToList();
                int n = type == GraphType.Unique_Visitors ? inside.Select(e => e.F[0]).Distinct().Count() : inside.Sum(e => e.Measure);
                items.Add(new GraphItem
                {
                    ID = items.Count + 1, IntervalType = interval, count = n,
                    Date = interval == "HH" && !moving ? t.Date : t,
                    IntervalMetric = interval == "HH" ? t.Hour : interval == "DD" ? t.Day : interval == "MM" ? t.Month : t.Year,
                    Value1 = byCategory ? category ?? "" : "",
                    Value2 = byCategory && inside.Count > 0 ? inside[0].Label : byCategory ? category ?? "" : n.ToString()
                });
            }
            return items.ToArray();
        }

        private static List<Event> Read(string kind, int websiteID, GraphType type)
        {
            List<Event> events = new List<Event>();
            string file = StandIn.DataPath("SYRALIN_STATS", "stats.txt");
            if (!File.Exists(file)) return events;
            HashSet<string> visitorsSeen = new HashSet<string>();
            var lines = File.ReadAllLines(file).Select(l => l.Trim().Split('\t'))
                .Where(f => f.Length >= 3 && !f[0].StartsWith("#"))
                .Select(f => new { F = f, Time = DateTime.ParseExact(f[1].Trim(), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) })
                .OrderBy(x => x.Time);
            foreach (var line in lines)
            {
                string[] f = line.F.Skip(3).Select(s => s.Trim()).ToArray();
                bool landing = line.F[0] == "view" && f.Length > 0 && visitorsSeen.Add(f[0]);
                if (line.F[0] != kind || line.F[2].Trim() != websiteID.ToString() || f.Length < 4) continue;
                Event e = new Event { Time = line.Time, F = f, Measure = 1 };
                switch (type)
                {
                    case GraphType.Total_Page_Views: e.Category = f[1]; break;
                    case GraphType.Landing_Page_Views: if (!landing) continue; e.Category = f[1]; break;
                    case GraphType.Total_Platforms: e.Category = f[2]; break;
                    case GraphType.Total_Languages: e.Category = f[3]; break;
                    case GraphType.Total_Browser_Type_Version: if (f.Length < 5) continue; e.Category = f[4]; break;
                    case GraphType.Total_Incoming: if (f[3] != "incoming") continue; e.Category = f[0]; break;
                    case GraphType.Total_From_Chat_Pop_Ups: if (f[3] != "popup") continue; e.Category = f[0]; break;
                    case GraphType.Total_By_Sales_Person: if (f[3] != "operator") continue; e.Category = f[0]; break;
                    case GraphType.Duration_of_chats: e.Category = f[0]; e.Label = f[1]; e.Measure = int.Parse(f[2]); break;
                    default: e.Category = f[0]; break;
                }
                if (e.Label == null) e.Label = e.Category;
                events.Add(e);
            }
            return events;
        }

        private static DateTime Floor(DateTime t, string interval)
        {
            switch (interval)
            {
                case "HH": return new DateTime(t.Year, t.Month, t.Day, t.Hour, 0, 0);
                case "DD": return t.Date;
                case "MM": return new DateTime(t.Year, t.Month, 1);
                case "YYYY": return new DateTime(t.Year, 1, 1);
                default: throw new ArgumentException("Unknown interval '" + interval + "' (HH, DD, MM or YYYY).");
            }
        }

        private static DateTime Next(DateTime t, string interval)
        {
            return interval == "HH" ? t.AddHours(1) : interval == "DD" ? t.AddDays(1) : interval == "MM" ? t.AddMonths(1) : t.AddYears(1);
        }
    }
}
