using System;
using System.ComponentModel;
using System.Timers;
using System.Windows.Forms;

using System.Drawing;

namespace SyraLin.UserControls
{
    /// <summary>
    /// Tooltip provider that anchors a DotNetBar super tooltip to a tree node, web visitor node or
    /// grid row held in Source, and raises DisplayTooltip and HideTooltip for the host to act on.
    /// </summary>
    public class SuperToolTipProviderEX : Component, DevComponents.DotNetBar.ISuperTooltipInfoProvider
    {
        #region Local Variables

        private Object source;
        #endregion

        #region Timers

        protected System.Timers.Timer _ShowDelay;
        protected int ShowDelayMiliseconds;
        #endregion

        /// <summary>
        /// Occurs when the tooltip item is being displayed.
        /// </summary>
        public event EventHandler DisplayTooltip;

        /// <summary>
        /// Occurs when the tooltip item is being hidden.
        /// </summary>
        public event EventHandler HideTooltip;

        /// <summary>
        /// Screen rectangle used as the anchor. Show() sets the whole rectangle from the source's
        /// bounds, while the Show(x, y) overloads set only its Location and keep the last size.
        /// </summary>
        private Rectangle _Location = Rectangle.Empty;

        /// <summary>
        /// Returns the rectangle position, and size of the source object
        /// </summary>
        public Rectangle ComponentRectangle
        {
            // Empty whenever no source is set, even if an earlier Show left a rectangle behind.
            get
            {
                if (source == null) return Rectangle.Empty;
                else
                    return _Location;
            }
        }

        public Object Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }

        public SuperToolTipProviderEX()
        {

        }

        /// <summary>
        /// Measure a string using a passingf font object, and the graphics context to display the font on.
        /// </summary>
        public System.Drawing.Size MeasureToolTipString(string StringToMeasure, System.Drawing.Font _Font, System.Drawing.Graphics grfx)
        {
            try
            {
                // Text is wrapped inside a 500 by 500 layout box, so a long string measures at
                // most about 500 pixels wide before the 5 pixel height padding.
                System.Drawing.SizeF size = grfx.MeasureString(StringToMeasure, _Font, new System.Drawing.SizeF(500, 500));
                // The Graphics passed in is disposed here, so callers must not use it after this
                // call. On an exception it is not disposed and Size.Empty is returned.
                grfx.Dispose();
                grfx = null;
                // Rounded to whole pixels with 5 extra in height. A measure of 120.4 by 15.6 gives
                // 120 by 21.
                return new System.Drawing.Size(Convert.ToInt32(size.Width), Convert.ToInt32(size.Height) + 5);
            }
            catch
            {
            }

            return System.Drawing.Size.Empty;
        }

        /// <summary>
        /// Display tooltip and shows it opposite the top control.
        /// </summary>
        public void Show()
        {

            if (DisplayTooltip != null)
            {

                if (source != null)
                {

                    // Dispatch is on the runtime type's short name, so a subclass of one of these
                    // types matches none of the cases. For such a source the event still fires
                    // with the previous anchor.
                    Type MyType = source.GetType();

                    #region "Determine location of where the control is being positioned, to create an approriate tooltip anchor point"

                    switch (MyType.Name)
                    {

                        case "Node":

                            Crownwood.DotNetMagic.Controls.Node mNode;
                            mNode = (Crownwood.DotNetMagic.Controls.Node)source;

                            _Location = mNode.Bounds;

                            // Node bounds are relative to the tree control, so they are converted
                            // to screen coordinates before use.
                            _Location.Location = mNode.TreeControl.PointToScreen(_Location.Location);
                            // Moves the anchor 20 pixels down so the tooltip opens under the row
                            // and not over it.
                            _Location.Y += 20;
                            mNode = null;
                            break;

                        case "WebVisitorNode":
                            SyraLin.Objects.WebVisitorNode mwNode = (SyraLin.Objects.WebVisitorNode)source;

                            _Location = mwNode.Bounds;

                            _Location.Location = mwNode.TreeControl.PointToScreen(_Location.Location);
                            _Location.Y += 20;
                            mwNode = null;
                            break;

                        case "DataGridViewRow":
                            DataGridViewRow mRow = (DataGridViewRow)source;
                            // A row has no bounds of its own here, so the anchor comes from the
                            // whole grid's Bounds. Those are relative to the grid's parent and are
                            // converted to screen coordinates through that parent.
                            _Location = mRow.DataGridView.Bounds;
                            if (mRow.DataGridView.Parent != null)
                            {
                                _Location.Location = mRow.DataGridView.Parent.PointToScreen(_Location.Location);
                            }


                            _Location.Y += 20;
                            // Shifts the anchor to the grid's right edge, so the tooltip opens
                            // beside the grid rather than over it.
                            _Location.X += mRow.DataGridView.Bounds.Width;
                            mRow = null;
                            break;

                    }
                    #endregion

                    DisplayTooltip(this, new EventArgs());

                }


            }
        }

        /// <summary>
        /// Displays tooltip starting in the top left corner of the tooltip object, 
        /// relative to the value of X and Y
        /// </summary>
        public void Show(int x, int y)
        {
            //If tooltip and handler are not null, display tooltip relative to screen X & Y position.
            if (DisplayTooltip != null)
            {
                if (source != null)
                {
                    // Only the position changes. The size left over from an earlier Show() is
                    // kept.
                    _Location.Location = new Point(x, y);
                    DisplayTooltip(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Display tooltip position relatively to X and Y, after a delay
        /// </summary>
        public void Show(int x, int y, int _ShowDelayMiliseconds)
        {
            //If tooltip timer value is less than 1 second, display it immediately
            if (_ShowDelayMiliseconds < 1000)
            {
                // Delays under 1000 ms skip the timer and show at once. A delay of 999 shows
                // immediately, and 1000 is delayed.
                Show(x, y);
            }

            else
            {
                //Hide the current tooltip on the source control's thread
                if (source != null && HideTooltip != null)
                {

                    // The current tooltip is hidden through Control.Invoke on the owning control,
                    // so this overload must run only when that control's handle exists. Invoke
                    // with a null HideTooltip delegate would throw.
                    Type MyType = source.GetType();

                    #region "Determine where the control is being positioned, and hide the current tooltip"
                    switch (MyType.Name)
                    {

                        case "Node":

                            Crownwood.DotNetMagic.Controls.Node mNode;

                            mNode = (Crownwood.DotNetMagic.Controls.Node)source;
                            mNode.TreeControl.Invoke(HideTooltip, new Object[] { this, new EventArgs() });
                            mNode = null;
                            break;

                        case "WebVisitorNode":
                            SyraLin.Objects.WebVisitorNode mwNode;

                            mwNode = (SyraLin.Objects.WebVisitorNode)source;
                            mwNode.TreeControl.Invoke(HideTooltip, new Object[] { this, new EventArgs() });
                            mwNode = null;
                            break;

                        case "DataGridViewRow":
                            DataGridViewRow mRow = (DataGridViewRow)source;

                            mRow.DataGridView.Invoke(HideTooltip, new Object[] { this, new EventArgs() });
                            mRow = null;
                            break;

                    }
                    #endregion

                }
                    #region "Set Tooltip Display Attributes and Start Show Timer"

                    // These three steps run even when source is null. The timer then finds no
                    // source when it elapses and stops without showing anything.
                    ShowDelayMiliseconds = _ShowDelayMiliseconds;
                    _Location.Location = new Point(x, y);
                    ShowDelay();
                
                    #endregion
            }




        }

        #region "Show Delegate Timers"
        //Start delay timer
        protected void ShowDelay()
        {

            // Only one pending show is wanted, so the previous timer is stopped and unhooked
            // before a new one replaces it. The old timer is not disposed.
            StopShowDelay();


            // A System.Timers.Timer raises Elapsed on a thread-pool thread, so ShowDelay_Elapsed
            // has to marshal to the UI thread before raising DisplayTooltip.
            _ShowDelay = new System.Timers.Timer();

            _ShowDelay.Interval = ShowDelayMiliseconds;
            // Enabled is set before Elapsed is hooked, but the smallest interval that reaches here
            // is 1000 ms, so the handler is attached long before the first tick.
            _ShowDelay.Enabled = true;
            _ShowDelay.Elapsed += new System.Timers.ElapsedEventHandler(ShowDelay_Elapsed);
            _ShowDelay.Start();



        }

        //Stop show delay timer
        protected void StopShowDelay()
        {
            if (_ShowDelay != null)
            {
                _ShowDelay.Stop();
                _ShowDelay.Enabled = false;
                // A new delegate instance still removes the handler, because delegate equality
                // compares the target and the method.
                _ShowDelay.Elapsed -= new System.Timers.ElapsedEventHandler(ShowDelay_Elapsed);
            }
        }


        /// <summary>
        /// On timer complete, display the tooltip on the source control's thread and stop the show timer.
        /// </summary>
        protected void ShowDelay_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Clearing Source while a show is pending cancels it on the next tick.
            if (source == null)
            {
                StopShowDelay();
                return;
            }

            // SignalTime is when the tick was raised, so for any tick handled promptly the sum is
            // later than Now and the show goes ahead.
            if (e.SignalTime.AddMilliseconds(ShowDelayMiliseconds) >= System.DateTime.Now)
            {
                Type MyType;
                MyType = source.GetType();

                #region "Determine location of where the control is being positioned, and pass instructions to display tooltips when delegate is called"
                switch (MyType.Name)
                {

                    case "Node":

                        Crownwood.DotNetMagic.Controls.Node mNode;

                        mNode = (Crownwood.DotNetMagic.Controls.Node)source;
                        // A node or row detached from its control has a null TreeControl or
                        // DataGridView, and then the show is skipped and not attempted.
                        if (mNode.TreeControl != null)
                        {
                            // Invoke blocks this timer thread until the UI thread has run the
                            // DisplayTooltip handlers.
                            mNode.TreeControl.Invoke(DisplayTooltip, new Object[] { this, new EventArgs() });
                        }
                        mNode = null;
                        break;

                    case "WebVisitorNode":
                        SyraLin.Objects.WebVisitorNode mwNode;
                        mwNode = (SyraLin.Objects.WebVisitorNode)source;
                        if (mwNode.TreeControl != null)
                        {
                            mwNode.TreeControl.Invoke(DisplayTooltip, new Object[] { this, new EventArgs() });
                        }
                        mwNode = null;
                        break;

                    case "DataGridViewRow":
                        DataGridViewRow mRow = (DataGridViewRow)source;
                        if (mRow.DataGridView != null)
                        {
                            mRow.DataGridView.Invoke(DisplayTooltip, new Object[] { this, new EventArgs() });
                        }
                        mRow = null;
                        break;

                }
                #endregion

                // The timer is stopped after the first display, so each delayed Show fires at most
                // once.
                StopShowDelay();





            }
        }
        #endregion


        /// <summary>
        /// Hide Tooltip
        /// </summary>
        public void Hide()
        {
            // The hide event is raised only while a source is set, and it is raised on the
            // caller's thread.
            if (HideTooltip != null && source != null)
            {

                HideTooltip(this, new EventArgs());

            }
        }
    }
}
