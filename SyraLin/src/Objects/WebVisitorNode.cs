using System;
using System.Timers;
using CSAPIOBJRef.APIObjects;

namespace SyraLin.Objects
{
    /// <summary>
    /// A web visitor in the operator tree. The text is the visitor's IP followed by the time on
    /// the site, e.g. "10.0.0.7 (0d 0h 5m 12s)"; a timer works it out every second from the
    /// visitor held in Tag and hands it to UpdateNodeText, whose handler sets Text on the UI thread.
    /// </summary>
    public class WebVisitorNode : Crownwood.DotNetMagic.Controls.Node
    {
        public delegate void dgUpdateNodeText(WebVisitorNode _Node, string text);
        public event dgUpdateNodeText UpdateNodeText;

        private Timer _timerVisitTime;

        public WebVisitorNode(oWebVisitor oWebVisitor)
        {
            Tag = oWebVisitor;
            Text = GetNodeText(oWebVisitor, DateTime.Now);
            _timerVisitTime = new Timer(1000);
            _timerVisitTime.Elapsed += new ElapsedEventHandler(_timerVisitTime_Elapsed);
            _timerVisitTime.Start();
        }

        /// <summary>
        /// The visit is measured from the arrival time to now. A negative time (clock skew between
        /// server and console) or a missing arrival time shows as 0.
        /// </summary>
        public static string GetNodeText(oWebVisitor visitor, DateTime now)
        {
            if (visitor == null)
            {
                return "";
            }
            TimeSpan ts;
            try
            {
                ts = now.Subtract(visitor.VisitArriveTimeDate);
            }
            catch
            {
                ts = TimeSpan.Zero; // an arrival time that does not parse
            }
            if (ts < TimeSpan.Zero || ts.TotalDays > 3650)
            {
                ts = TimeSpan.Zero;
            }
            return visitor.IP + " (" + ts.Days + "d " + ts.Hours + "h " + ts.Minutes + "m " + ts.Seconds + "s)";
        }

        private void _timerVisitTime_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (UpdateNodeText != null && Tag is oWebVisitor)
                {
                    UpdateNodeText(this, GetNodeText((oWebVisitor)Tag, DateTime.Now));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops the clock before the node leaves the tree, so a removed node raises no more text
        /// updates.
        /// </summary>
        public new void Dispose()
        {
            if (_timerVisitTime != null)
            {
                _timerVisitTime.Stop();
                _timerVisitTime.Elapsed -= new ElapsedEventHandler(_timerVisitTime_Elapsed);
                _timerVisitTime.Dispose();
                _timerVisitTime = null;
            }
            base.Dispose();
        }
    }
}
