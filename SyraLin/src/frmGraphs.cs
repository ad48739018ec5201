/*
 * Shows statistics for one of the user's websites as a chart and a table, fetched from a
 * statistics web service for a chosen graph type, chart style and date range. A request starts
 * from the Get Graph or Back buttons, or from public calls to GetGraphTypeAsync or
 * GetGraphTypePageAsync, whose isGraphClick flag asks for a drill down, and goes out through one
 * shared service proxy. The matching completion handler hops onto the UI thread, refills the
 * shared _GraphItems list, and then runs BuildGraph and BuildDataGrid in that order. The range and
 * interval type are derived from the two date pickers, stepping one level finer on a drill down
 * and one level coarser on Back, and the date strings involved are month/day/year, so each request
 * path switches the thread culture to en-US and restores the culture captured in frmGraphs_Load. A
 * one-second timer cycles the status bar while a request is pending, and two helpers read and
 * merge per-website XML caches under the user's Documents folder.
 */
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Globalization;
using System.Xml;

using DevComponents.DotNetBar;
using dotnetCHARTING.WinForms;

using CSAPIOBJRef.APIObjects;
using CharStat = SyraLin.UserControls.ctrlStatChart;

namespace SyraLin
{
    /// <summary>
    /// The two constructors differ only in operator mode and in whether the cache folder is
    /// created. Both subscribe to the parent client's website events and to the proxy's two
    /// completion events. Everything that depends on the website list or on the culture is left to
    /// frmGraphs_Load, which WinForms raises before the form is first displayed.
    /// </summary>
    public class frmGraphs : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Holds designer-created components such as toolTip1, which is constructed with this
        /// container; Dispose releases them when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevComponents.DotNetBar.Bar statusStripInfo;
        /// <summary>
        /// A status-bar label holding only spaces; it starts hidden and is far-aligned with right
        /// padding, next to the progress bar.
        /// </summary>
        private DevComponents.DotNetBar.LabelItem txtEmpty;
        /// <summary>
        /// Three-row layout: row 0 is the fixed 106-pixel filter panel, row 2 is the results grid,
        /// and row 1, about two thirds of the remaining height, holds no control in the designer
        /// and is filled at run time by the chart control that BuildGraph adds.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableGraphSelectionItems;
        /// <summary>
        /// Read-only, single-select grid with four columns. BuildDataGrid rewrites its header texts
        /// and column visibility for each graph type, and dataGridStatResults_SortCompare takes
        /// over its sorting for every column.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridStatResults;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.ComboBox cmbGraphType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbWebsite;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbGraphStyles;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The four grid columns are addressed only by index 0 to 3 in BuildDataGrid, so their
        /// order here decides which value lands under which header. The Date column keeps a fixed
        /// 150-pixel width, and the other three share the remaining width.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value3;

        /// <summary>
        /// Starts a whole-site request. It is disabled while a request is pending and is re-enabled
        /// by the completion handlers, by Cancel, and by the failure paths in btnGetGraph_Click.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnGetGraph;
        /// <summary>
        /// Starts disabled and is enabled by BuildGraph, through EnableGraphingDrill, once a chart
        /// has been built.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnGraphDrillBack;
        private ToolTip toolTip1;
        /// <summary>
        /// Enabled only from the moment btnGetGraph_Click sends a request until a completion
        /// handler or its own click switches it off again.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnCancelGraphStream;
        /// <summary>
        /// Status-bar progress indicator. _ProgressTimer drives it from 0 to 100 and back, and a
        /// result sets it to 100.
        /// </summary>
        private DevComponents.DotNetBar.ProgressBarItem progressLoading;
        /// <summary>
        /// The Clear Graph Data button, wired to ClearCache_Click.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItem1;



        /// <summary>
        /// Parent form passed to the constructor. Its CS_AGSXMPP_Client supplies the website list.
        /// Each request indexes that list with cmbWebsite.SelectedIndex, and the two stay in step
        /// only because frmGraphs_Load fills the combo from the same list in the same order.
        /// </summary>
        private frmMainhWnd _frmMain;
        /// <summary>
        /// One service proxy serves every request from this form, so Abort in
        /// btnCancelGraphStream_Click acts on whatever call this proxy has pending. Which
        /// completion handler receives the result, whole-site or page, depends on which proxy
        /// method was called.
        /// </summary>
        private syralin.stats.CSStats _StatsService;
        /// <summary>
        /// The items currently on display. The completion handlers and GetGraphCacheLastRecordID
        /// clear and refill it. BuildGraph and BuildDataGrid read it, and so do the drill-down
        /// paths and btnGraphDrillBack_Click, which take the interval type and Value1 from the item
        /// read through IndexOf(0).
        /// </summary>
        private GraphItems _GraphItems = new GraphItems();
        /// <summary>
        /// Range of the last request started from btnGetGraph_Click or set by Back, widened to
        /// whole days. BuildGraph passes both values to the chart control. GetGraphTypeAsync and
        /// GetGraphTypePageAsync use a parameter or local of the same name, so they leave these
        /// fields unchanged.
        /// </summary>
        private System.DateTime _Start;
        private System.DateTime _Stop;
        /// <summary>
        /// Ticks once per second on a thread-pool thread while a request is pending. It is started
        /// in btnGetGraph_Click and stopped by the completion handlers or by a failed send.
        /// </summary>
        private System.Timers.Timer _ProgressTimer;
        /// <summary>
        /// The chart control currently in the table layout, or null before the first build.
        /// BuildGraph replaces it, and the style handlers compare its GraphingType with the
        /// selected type before redrawing.
        /// </summary>
        private CharStat _StatChart;
        /// <summary>
        /// IETF tag of the thread culture captured in frmGraphs_Load. Every handler that switches
        /// to en-US compares against this tag and restores it.
        /// </summary>
        private String _UICulture = "";
        private DevComponents.DotNetBar.ButtonItem btnMovingGraph;
        /// <summary>
        /// True while a moving graph is being requested. BuildGraph leaves the existing chart in
        /// place while it is set, and the completion handlers clear it after each result.
        /// </summary>
        private bool isMovingGraph;
        /// <summary>
        /// Operator mode. It is set only by the two-argument constructor and read in frmGraphs_Load
        /// to trim the graph-type list and disable the moving graph button.
        /// </summary>
        private bool operatorstats = false;
        /// <summary>
        /// Website id of the selection at the time btnMovingGraph_Click ran. It is public and is
        /// set before _frmMain.StartingMovingGraph is called.
        /// </summary>
        public int btnMgWebsiteId;
        private DevComponents.DotNetBar.Bar barMenu;



        /// <summary>
        /// Releases the designer container when disposing is true, then lets the base form release
        /// its own resources. The chart control added at run time is a child of the table layout
        /// and is not in this container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Apart from sizes and styles it fixes the event wiring:
        /// cmbWebsite has no handler, and cmbGraphStyles reacts only to SelectionChangeCommitted,
        /// which a user choice raises but a programmatic SelectedIndex does not. Both date pickers
        /// send KeyDown to dateTimePicker2_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraphs));
            this.btnGetGraph = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancelGraphStream = new DevComponents.DotNetBar.ButtonItem();
            this.btnGraphDrillBack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.btnMovingGraph = new DevComponents.DotNetBar.ButtonItem();
            this.statusStripInfo = new DevComponents.DotNetBar.Bar();
            this.progressLoading = new DevComponents.DotNetBar.ProgressBarItem();
            this.txtEmpty = new DevComponents.DotNetBar.LabelItem();
            this.tableGraphSelectionItems = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbGraphStyles = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.cmbGraphType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbWebsite = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridStatResults = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.barMenu = new DevComponents.DotNetBar.Bar();
            ((System.ComponentModel.ISupportInitialize)(this.statusStripInfo)).BeginInit();
            this.tableGraphSelectionItems.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStatResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGetGraph
            // 
            this.btnGetGraph.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGetGraph.CanCustomize = false;
            this.btnGetGraph.Image = global::SyraLin.Properties.Resources.icon_graph;
            this.btnGetGraph.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.btnGetGraph.ImagePaddingHorizontal = 8;
            this.btnGetGraph.Name = "btnGetGraph";
            this.btnGetGraph.Text = "Get Graph";
            this.btnGetGraph.Click += new System.EventHandler(this.btnGetGraph_Click);
            // 
            // btnCancelGraphStream
            // 
            this.btnCancelGraphStream.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCancelGraphStream.Enabled = false;
            this.btnCancelGraphStream.Image = global::SyraLin.Properties.Resources.icon_exit;
            this.btnCancelGraphStream.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.btnCancelGraphStream.ImagePaddingHorizontal = 8;
            this.btnCancelGraphStream.Name = "btnCancelGraphStream";
            this.btnCancelGraphStream.Text = "Cancel Graph";
            this.btnCancelGraphStream.Click += new System.EventHandler(this.btnCancelGraphStream_Click);
            // 
            // btnGraphDrillBack
            // 
            this.btnGraphDrillBack.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGraphDrillBack.Enabled = false;
            this.btnGraphDrillBack.Image = global::SyraLin.Properties.Resources.backArrow;
            this.btnGraphDrillBack.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.btnGraphDrillBack.ImagePaddingHorizontal = 8;
            this.btnGraphDrillBack.Name = "btnGraphDrillBack";
            this.btnGraphDrillBack.Text = "Back";
            this.btnGraphDrillBack.Tooltip = "Changes graph to previous view.";
            this.btnGraphDrillBack.Click += new System.EventHandler(this.btnGraphDrillBack_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Image = global::SyraLin.Properties.Resources.icon_delete;
            this.buttonItem1.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "Clear Graph Data";
            this.buttonItem1.Click += new System.EventHandler(this.ClearCache_Click);
            // 
            // btnMovingGraph
            // 
            this.btnMovingGraph.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMovingGraph.CanCustomize = false;
            this.btnMovingGraph.Image = global::SyraLin.Properties.Resources.movinggraph;
            this.btnMovingGraph.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.btnMovingGraph.ImagePaddingHorizontal = 8;
            this.btnMovingGraph.Name = "btnMovingGraph";
            this.btnMovingGraph.Text = "Get Moving Graph";
            this.btnMovingGraph.Click += new System.EventHandler(this.btnMovingGraph_Click);
            // 
            // statusStripInfo
            // 
            this.statusStripInfo.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.statusStripInfo.CanAutoHide = false;
            this.statusStripInfo.CanCustomize = false;
            this.statusStripInfo.CanDockLeft = false;
            this.statusStripInfo.CanDockRight = false;
            this.statusStripInfo.CanDockTab = false;
            this.statusStripInfo.CanDockTop = false;
            this.statusStripInfo.CanReorderTabs = false;
            this.statusStripInfo.CanUndock = false;
            this.statusStripInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusStripInfo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.progressLoading,
            this.txtEmpty});
            this.statusStripInfo.Location = new System.Drawing.Point(0, 499);
            this.statusStripInfo.Name = "statusStripInfo";
            this.statusStripInfo.RoundCorners = false;
            this.statusStripInfo.Size = new System.Drawing.Size(749, 19);
            this.statusStripInfo.Stretch = true;
            this.statusStripInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.statusStripInfo.TabIndex = 109;
            this.statusStripInfo.TabStop = false;
            this.statusStripInfo.Text = "bar1";
            // 
            // progressLoading
            // 
            this.progressLoading.ChunkGradientAngle = 0F;
            this.progressLoading.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.progressLoading.Name = "progressLoading";
            this.progressLoading.RecentlyUsed = false;
            // 
            // txtEmpty
            // 
            this.txtEmpty.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.txtEmpty.Name = "txtEmpty";
            this.txtEmpty.PaddingRight = 15;
            this.txtEmpty.Text = "       ";
            this.txtEmpty.TextAlignment = System.Drawing.StringAlignment.Center;
            this.txtEmpty.Visible = false;
            // 
            // tableGraphSelectionItems
            // 
            this.tableGraphSelectionItems.ColumnCount = 1;
            this.tableGraphSelectionItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableGraphSelectionItems.Controls.Add(this.panel1, 0, 0);
            this.tableGraphSelectionItems.Controls.Add(this.dataGridStatResults, 0, 2);
            this.tableGraphSelectionItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableGraphSelectionItems.Location = new System.Drawing.Point(0, 27);
            this.tableGraphSelectionItems.Margin = new System.Windows.Forms.Padding(0);
            this.tableGraphSelectionItems.Name = "tableGraphSelectionItems";
            this.tableGraphSelectionItems.RowCount = 3;
            this.tableGraphSelectionItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableGraphSelectionItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.70831F));
            this.tableGraphSelectionItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.2917F));
            this.tableGraphSelectionItems.Size = new System.Drawing.Size(749, 472);
            this.tableGraphSelectionItems.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbGraphStyles);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.dateTimePicker2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.cmbGraphType);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbWebsite);
            this.panel1.Controls.Add(this.label2);
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(743, 100);
            this.panel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Graph Start Date:";
            // 
            // cmbGraphStyles
            // 
            this.cmbGraphStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGraphStyles.ForeColor = System.Drawing.Color.Black;
            this.cmbGraphStyles.FormattingEnabled = true;
            this.cmbGraphStyles.Location = new System.Drawing.Point(408, 28);
            this.cmbGraphStyles.Name = "cmbGraphStyles";
            this.cmbGraphStyles.Size = new System.Drawing.Size(156, 21);
            this.cmbGraphStyles.TabIndex = 15;
            this.cmbGraphStyles.SelectionChangeCommitted += new System.EventHandler(this.cmbGraphStyles_SelectionChangeCommitted);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(491, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Graph Style";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(213, 68);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(188, 20);
            this.dateTimePicker2.TabIndex = 13;
            this.dateTimePicker2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePicker2_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(210, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Graph End Date:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(19, 68);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(188, 20);
            this.dateTimePicker1.TabIndex = 11;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            this.dateTimePicker1.KeyDown += new KeyEventHandler(dateTimePicker2_KeyDown);
            // 
            // cmbGraphType
            // 
            this.cmbGraphType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGraphType.ForeColor = System.Drawing.Color.Black;
            this.cmbGraphType.FormattingEnabled = true;
            this.cmbGraphType.Location = new System.Drawing.Point(213, 27);
            this.cmbGraphType.Name = "cmbGraphType";
            this.cmbGraphType.Size = new System.Drawing.Size(188, 21);
            this.cmbGraphType.TabIndex = 9;
            this.cmbGraphType.SelectedIndexChanged += new System.EventHandler(this.cmbGraphType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(210, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Graph Type:";
            // 
            // cmbWebsite
            // 
            this.cmbWebsite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWebsite.ForeColor = System.Drawing.Color.Black;
            this.cmbWebsite.FormattingEnabled = true;
            this.cmbWebsite.Location = new System.Drawing.Point(19, 27);
            this.cmbWebsite.Name = "cmbWebsite";
            this.cmbWebsite.Size = new System.Drawing.Size(188, 21);
            this.cmbWebsite.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Website:";
            // 
            // dataGridStatResults
            // 
            this.dataGridStatResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridStatResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Date,
            this.Value1,
            this.Value2,
            this.Value3});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridStatResults.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridStatResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridStatResults.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridStatResults.Location = new System.Drawing.Point(3, 353);
            this.dataGridStatResults.MultiSelect = false;
            this.dataGridStatResults.Name = "dataGridStatResults";
            this.dataGridStatResults.ReadOnly = true;
            this.dataGridStatResults.RowHeadersVisible = false;
            this.dataGridStatResults.Size = new System.Drawing.Size(743, 116);
            this.dataGridStatResults.TabIndex = 0;
            this.dataGridStatResults.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridStatResults_SortCompare);
            // 
            // Date
            // 
            this.Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Date.FillWeight = 150F;
            this.Date.HeaderText = "Date";
            this.Date.MinimumWidth = 150;
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.Width = 150;
            // 
            // Value1
            // 
            this.Value1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Value1.HeaderText = "Value1";
            this.Value1.Name = "Value1";
            this.Value1.ReadOnly = true;
            // 
            // Value2
            // 
            this.Value2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Value2.HeaderText = "Value2";
            this.Value2.Name = "Value2";
            this.Value2.ReadOnly = true;
            // 
            // Value3
            // 
            this.Value3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Value3.HeaderText = "Value3";
            this.Value3.Name = "Value3";
            this.Value3.ReadOnly = true;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 2000;
            // 
            // barMenu
            // 
            this.barMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.barMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGetGraph,
            this.btnCancelGraphStream,
            this.btnGraphDrillBack,
            this.buttonItem1,
            this.btnMovingGraph});
            this.barMenu.Location = new System.Drawing.Point(0, 0);
            this.barMenu.Name = "barMenu";
            this.barMenu.Size = new System.Drawing.Size(749, 27);
            this.barMenu.Stretch = true;
            this.barMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barMenu.TabIndex = 110;
            this.barMenu.TabStop = false;
            // 
            // frmGraphs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.ClientSize = new System.Drawing.Size(749, 518);
            this.Controls.Add(this.tableGraphSelectionItems);
            this.Controls.Add(this.barMenu);
            this.Controls.Add(this.statusStripInfo);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "frmGraphs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quick Stats";
            this.Load += new System.EventHandler(this.frmGraphs_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGraphs_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.statusStripInfo)).EndInit();
            this.tableGraphSelectionItems.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStatResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMenu)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// The cache folder is ensured before the controls are built. Website add and remove events
        /// are subscribed, but their handlers do nothing.
        /// </summary>
        public frmGraphs(frmMainhWnd _parent)
        {
            // The parent is stored first because the subscriptions below reach the client through
            // it.
            _frmMain = _parent;
            // GraphCacheCheck swallows any error, so the form still opens when the folder cannot
            // be created.
            GraphCacheCheck();
            InitializeComponent();
        
            // Both subscribed handlers are empty, so adding or removing a website on the client
            // does not change cmbWebsite once frmGraphs_Load has filled it.
            _frmMain.CS_AGSXMPP_Client.AddWebsite += new ClientAPI.ClientP.dgAddWebsite(this.CS_AGSXMPP_Client_AddWebsite);
            _frmMain.CS_AGSXMPP_Client.RemoveWebsite += new ClientAPI.ClientP.dgRemoveWebsite(this.CS_AGSXMPP_Client_RemoveWebsite);
            // Each form creates its own proxy, so two open graph windows do not share a pending
            // call or an Abort.
            _StatsService = new syralin.stats.CSStats();
            // The timeout is in milliseconds, so 60000 gives each web service call 60 seconds.
            _StatsService.Timeout = 60000;
            // These subscriptions route finished calls back into this form. GetGraphTypeAsync
            // results land in the first handler and GetGraphTypePageAsync results in the second.
            _StatsService.GetGraphTypeCompleted += new SyraLin.syralin.stats.GetGraphTypeCompletedEventHandler(_StatsService_GetGraphTypeCompleted);
            _StatsService.GetGraphTypePageCompleted += new SyraLin.syralin.stats.GetGraphTypePageCompletedEventHandler(_StatsService_GetGraphTypePageCompleted);
            // The timer is created stopped and does nothing until btnGetGraph_Click enables it
            // after sending a request.
            _ProgressTimer = new System.Timers.Timer();
            // The interval is in milliseconds, so the bar moves one step per second. A full sweep
            // from 0 up to 100 and back to 0 takes 101 ticks, about 101 seconds.
            _ProgressTimer.Interval = 1000.00;
            _ProgressTimer.Elapsed += new System.Timers.ElapsedEventHandler(_ProgressTimer_Elapsed);
        }

        /// <summary>
        /// Choosing this overload is what turns on operator mode, and the value of opstats is not
        /// read. Unlike the other constructor, it does not ensure the cache folder exists.
        /// </summary>
        public frmGraphs(frmMainhWnd _parent, bool opstats)
        {
            // The flag is set before InitializeComponent and read only in frmGraphs_Load, so it is
            // in place by the time the graph-type list is built.
            operatorstats = true;
            _frmMain = _parent;
            InitializeComponent();
        
            // The remaining wiring matches the one-argument constructor, including the 60-second
            // service timeout and the one-second progress timer.
            _frmMain.CS_AGSXMPP_Client.AddWebsite += new ClientAPI.ClientP.dgAddWebsite(this.CS_AGSXMPP_Client_AddWebsite);
            _frmMain.CS_AGSXMPP_Client.RemoveWebsite += new ClientAPI.ClientP.dgRemoveWebsite(this.CS_AGSXMPP_Client_RemoveWebsite);
            _StatsService = new syralin.stats.CSStats();
            _StatsService.Timeout = 60000;
            _StatsService.GetGraphTypeCompleted += new SyraLin.syralin.stats.GetGraphTypeCompletedEventHandler(_StatsService_GetGraphTypeCompleted);
            _StatsService.GetGraphTypePageCompleted += new SyraLin.syralin.stats.GetGraphTypePageCompletedEventHandler(_StatsService_GetGraphTypePageCompleted);
            _ProgressTimer = new System.Timers.Timer();
            _ProgressTimer.Interval = 1000.00;
            _ProgressTimer.Elapsed += new System.Timers.ElapsedEventHandler(_ProgressTimer_Elapsed);
        }

        /// <summary>
        /// Fills the website, graph type and style combos and sets the default date range. It reads
        /// _frmMain.CS_AGSXMPP_Client.Websites, so the website list must already be populated when
        /// the form is loaded. With no websites, the website combo has no selection.
        /// </summary>
        private void frmGraphs_Load(object sender, System.EventArgs e)
        {
            // The culture at load time is stored so that each handler can put it back after
            // switching to en-US for date parsing.
            this._UICulture = System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag;
            // Websites are listed by Domain in the client's order. That is the order later used to
            // map SelectedIndex back to a website id.
            foreach (oWebsite w in _frmMain.CS_AGSXMPP_Client.Websites)
            {
                cmbWebsite.Items.Add(w.Domain);
                // The first website added becomes the visible selection.
                if (cmbWebsite.Items.Count == 1)
                {
                    // On a drop-down list combo, assigning Text selects the entry with that text.
                    // The first website therefore becomes the selected item that requests and
                    // BuildGraph read.
                    cmbWebsite.Text = w.Domain;
                }
            }
            cmbGraphType.Items.Clear();
            // In operator mode, the visitor and page statistics types are left out of the type
            // list, and the moving graph button is disabled.
            if (operatorstats)
            {
                btnMovingGraph.Enabled = false;
                // Enum.GetValues returns members in ascending numeric order, so the combo lists
                // graph types in enum order. Index 0 is the lowest-valued type that survives the
                // filter.
                foreach (syralin.stats.GraphType g in Enum.GetValues(typeof(syralin.stats.GraphType)))
                {
                    switch (g)
                    {
                        case syralin.stats.GraphType.Landing_Page_Views:
                        case syralin.stats.GraphType.Total_Browser_Type_Version:
                        case syralin.stats.GraphType.Total_Languages:
                        case syralin.stats.GraphType.Total_Page_Views:
                        case syralin.stats.GraphType.Total_Platforms:
                        case syralin.stats.GraphType.Unique_Visitors:
                            // Breaking without adding is what leaves these six types out. Every
                            // other type falls to default and is added.
                            break;
                        default:
                            cmbGraphType.Items.Add(g);
                            break;
                    }
                }
            }
            else
            {
                // The state set here is not final. Selecting index 0 below raises
                // cmbGraphType_SelectedIndexChanged, which keeps the button enabled only if the
                // first type is Unique_Visitors.
                btnMovingGraph.Enabled = true;
                foreach (syralin.stats.GraphType g in Enum.GetValues(typeof(syralin.stats.GraphType)))
                {
                    // Outside operator mode every graph type is offered, including the visitor and
                    // page types that Back sends as page-filtered requests.
                    cmbGraphType.Items.Add(g);
                }
            }
            // This assumes at least one graph type was added. With an empty list, setting index 0
            // throws.
            cmbGraphType.SelectedIndex = 0;

            foreach (dotnetCHARTING.WinForms.ChartType c in Enum.GetValues(typeof(dotnetCHARTING.WinForms.ChartType)))
            {
                // Chart styles are excluded by their numeric enum value. The same exclusion set
                // appears in GetGraphTypeAsync and GetGraphTypePageAsync, and all three must be
                // kept in step.
                if (c != (dotnetCHARTING.WinForms.ChartType)11
                    && c != (dotnetCHARTING.WinForms.ChartType)7
                    && c != (dotnetCHARTING.WinForms.ChartType)5
                    && c != (dotnetCHARTING.WinForms.ChartType)10
                    && c != (dotnetCHARTING.WinForms.ChartType)8
                    && c != (dotnetCHARTING.WinForms.ChartType)3
                    && c != (dotnetCHARTING.WinForms.ChartType)13
                    && c != (dotnetCHARTING.WinForms.ChartType)14
                    && c != (dotnetCHARTING.WinForms.ChartType)12
                    && c != (dotnetCHARTING.WinForms.ChartType)16)
                {
                    // Styles are stored as ChartType values, not strings, so BuildGraph can cast
                    // SelectedItem straight back to ChartType. The same holds for GraphType values
                    // in cmbGraphType.
                    cmbGraphStyles.Items.Add(c);
                }
            }
            // Setting the index in code raises only SelectedIndexChanged, not
            // SelectionChangeCommitted, so no chart is built while the form loads.
            cmbGraphStyles.SelectedIndex = 0;

            // MaxDate is set before Value so the default start is checked against today's limit.
            // The end picker gets no limit and keeps its default of the current date and time.
            try
            {
                // MaxDate stops a start date in the future from being chosen. The default start is
                // 31 days back. Any picker exception is ignored.
                dateTimePicker1.MaxDate = DateTime.Now;
                dateTimePicker1.Value = DateTime.Now.AddDays(-31);
            }
            catch { }
        }


        /// <summary>
        /// Delegate with the handler's own signature, so the handler can pass itself to Invoke and
        /// run again on the UI thread.
        /// </summary>
        private delegate void dg_StatsService_GetGraphTypeCompleted(object sender, syralin.stats.GetGraphTypeCompletedEventArgs e);
        /// <summary>
        /// Receives whole-site results. On success it refills _GraphItems, builds the chart and the
        /// grid, and completes the progress display. On a null result or any failure it shows a
        /// message instead. In every case the buttons and the timer are reset at the end.
        /// </summary>
        private void _StatsService_GetGraphTypeCompleted(object sender, syralin.stats.GetGraphTypeCompletedEventArgs e)
        {
            // Completion events from the service proxy may arrive off the UI thread. The handler
            // re-enters itself through Invoke so that every control is touched on the UI thread.
            if (this.InvokeRequired)
            {
                dg_StatsService_GetGraphTypeCompleted d = new dg_StatsService_GetGraphTypeCompleted(_StatsService_GetGraphTypeCompleted);
                // Invoke waits until the UI thread has run the handler, and the original sender
                // and arguments are passed through unchanged.
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // Reading e.Result can throw when the call failed or was cancelled. The outer
                // catch turns that into the same message as a null result.
                try
                {

                    if (e.Result != null)
                    {
                        // The previous result is cleared only once a non-null result has arrived.
                        // A failed call leaves the last graph's items in place for the drill-back
                        // logic.
                        _GraphItems.Clear();
                        string hourlyDateText;
                        // Items are handled in the order the service returned them, and that order
                        // is kept in _GraphItems, the chart and the grid.
                        foreach (syralin.stats.GraphItem g in e.Result)
                        {
                            try
                            {
                                // Hourly items come back with a date at midnight and the hour held
                                // separately in IntervalMetric. The midnight suffix is stripped
                                // from the date text and the hour is appended, with AM or PM
                                // chosen by whether the hour is 12 or more. For example, a date of
                                // 3/5/2024 12:00:00 AM with IntervalMetric 9 becomes "3/5/2024
                                // 9:00:00 AM". This relies on the en-US date text, which has that
                                // exact " 12:00:00 AM" suffix.
                                if (g.IntervalType == "HH")
                                {
                                    hourlyDateText = string.Empty;
                                    // For example, IntervalMetric 12 takes this branch and appends
                                    // 12:00:00 PM, which is noon of the same day.
                                    if (g.IntervalMetric >= 12)
                                    {

                                        hourlyDateText = g.Date.ToString(CultureInfo.GetCultureInfo("en-US"));
                                        hourlyDateText = hourlyDateText.Replace(" 12:00:00 AM", string.Empty);
                                        // Passing en-US explicitly makes the conversion
                                        // independent of the thread culture, which this handler
                                        // does not switch.
                                        g.Date = Convert.ToDateTime(hourlyDateText.Trim() + " " + g.IntervalMetric + ":00:00 PM", CultureInfo.GetCultureInfo("en-US"));
                                    }
                                    else if (g.IntervalMetric < 12)
                                    {

                                        hourlyDateText = g.Date.ToString(CultureInfo.GetCultureInfo("en-US"));
                                        hourlyDateText = hourlyDateText.Replace(" 12:00:00 AM", string.Empty);
                                        g.Date = Convert.ToDateTime(hourlyDateText.Trim() + " " + g.IntervalMetric + ":00:00 AM", CultureInfo.GetCultureInfo("en-US"));
                                    }
                                }
                                // The Add call sits inside the per-item try. An item whose date
                                // rebuild throws is therefore dropped from _GraphItems, and the
                                // remaining items are still loaded.
                                _GraphItems.Add(g);
                            }
                            catch (System.Exception ex)
                            {
                                // The exception text is produced and then discarded, so a dropped
                                // item leaves no message or log entry.
                                ex.ToString();
                            }
                        }

                        // The chart is built before the grid. Both read _GraphItems and the
                        // currently selected graph type, not the type that was requested.
                        BuildGraph();
                        // BuildDataGrid swallows its own errors, so a grid failure does not stop
                        // the progress display from being completed below.
                        BuildDataGrid();
                        // isMovingGraph is cleared here so that the next BuildGraph call replaces
                        // the chart again.
                        isMovingGraph = false;
                        // Setting 100 shows completion. The next tick would wrap the bar to 0,
                        // which is why the timer is stopped straight after.
                        progressLoading.Value = 100;
                        _ProgressTimer.Enabled = false;
                        _ProgressTimer.Stop();
                    }
                    else
                    {
                        // A null result leaves _GraphItems, the chart and the grid exactly as they
                        // were.
                        MessageBox.Show("There was an error retrieving the stat data from the server.\r\nPlease try again later!");
                    }
                }
                catch
                {
                    MessageBox.Show("There was an error retrieving the stat data from the server.\r\nPlease try again later!");
                }
                // Get Graph is re-enabled on every path through this handler, including both error
                // paths.
                btnGetGraph.Enabled = true;
                // After any completed request, the moving graph button is enabled only when
                // Unique_Visitors is the selected type. This matches the rule in
                // cmbGraphType_SelectedIndexChanged.
                if ((cmbGraphType.SelectedItem).ToString() == "Unique_Visitors")
                {
                    btnMovingGraph.Enabled = true;
                }
             	else
                {
                    btnMovingGraph.Enabled = false;
                }             
                // Cancel applies only while a call is pending, so it is switched off once any
                // result has been handled.
                btnCancelGraphStream.Enabled = false;
                // Repeated here so the timer also stops on the null-result and exception paths,
                // which skip the stop calls above.
                _ProgressTimer.Enabled = false;
                _ProgressTimer.Stop();
            }
        }


        /// <summary>
        /// Delegate used to run the page completion handler again on the UI thread.
        /// </summary>
        private delegate void dg_StatsService_GetGraphTypePageCompleted(object sender, syralin.stats.GetGraphTypePageCompletedEventArgs e);
        /// <summary>
        /// This handler mirrors _StatsService_GetGraphTypeCompleted for page-filtered requests. The
        /// only difference is that it leaves the moving graph button unchanged.
        /// </summary>
        private void _StatsService_GetGraphTypePageCompleted(object sender, syralin.stats.GetGraphTypePageCompletedEventArgs e)
        {
            // The same thread hop as in the whole-site handler: when raised off the UI thread, the
            // handler calls itself through Invoke and returns.
            if (this.InvokeRequired)
            {
                dg_StatsService_GetGraphTypePageCompleted d = new dg_StatsService_GetGraphTypePageCompleted(_StatsService_GetGraphTypePageCompleted);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                try
                {
                    

                    // A non-null result replaces the displayed items. Null leaves the previous
                    // items, chart and grid untouched and only shows the message.
                    if (e.Result != null)
                    {
                        _GraphItems.Clear();
                        string hourlyDateText;
                        foreach (syralin.stats.GraphItem g in e.Result)
                        {
                            try
                            {
                                // The same midnight-to-hour rebuild is used as for whole-site
                                // results. An item that fails conversion is skipped.
                                if (g.IntervalType == "HH")
                                {
                                    hourlyDateText = string.Empty;
                                    if (g.IntervalMetric >= 12)
                                    {

                                        hourlyDateText = g.Date.ToString(CultureInfo.GetCultureInfo("en-US"));
                                        hourlyDateText = hourlyDateText.Replace(" 12:00:00 AM", string.Empty);
                                        g.Date = Convert.ToDateTime(hourlyDateText.Trim() + " " + g.IntervalMetric + ":00:00 PM", CultureInfo.GetCultureInfo("en-US"));
                                    }
                                    else if (g.IntervalMetric < 12)
                                    {
                                        hourlyDateText = g.Date.ToString(CultureInfo.GetCultureInfo("en-US"));
                                        hourlyDateText = hourlyDateText.Replace(" 12:00:00 AM", string.Empty);
                                        g.Date = Convert.ToDateTime(hourlyDateText.Trim() + " " + g.IntervalMetric + ":00:00 AM", CultureInfo.GetCultureInfo("en-US")); 
                                    }
                                }
                                _GraphItems.Add(g);
                            }
                            catch (System.Exception ex)
                            {
                                ex.ToString();
                            }
                        }

                        // The chart and the grid are rebuilt from the page-filtered items, with
                        // the graph type that is selected in the combo at this moment.
                        BuildGraph();
                        BuildDataGrid();
                        isMovingGraph = false;
                        progressLoading.Value = 100;
                        _ProgressTimer.Enabled = false;
                        _ProgressTimer.Stop();
                    }
                    else
                    {
                        MessageBox.Show("There was an error retrieving the stat data from the server.\r\nPlease try again later!");
                    }
                }
                catch
                {
                    MessageBox.Show("There was an error retrieving the stat data from the server.\r\nPlease try again later!");
                }
                // The button and timer reset runs after success and after both failure paths, as
                // in the whole-site handler.
                btnGetGraph.Enabled = true;
                btnCancelGraphStream.Enabled = false;
                _ProgressTimer.Enabled = false;
                _ProgressTimer.Stop();
            }
        }

        /// <summary>
        /// Delegate for running the timer handler again on the UI thread.
        /// </summary>
        private delegate void dg_ProgressTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e);
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the progress update is
        /// marshalled to the UI thread. The bar advances one step per second and wraps from 100
        /// back to 0, so a long request keeps cycling.
        /// </summary>
        private void _ProgressTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                dg_ProgressTimer_Elapsed d = new dg_ProgressTimer_Elapsed(_ProgressTimer_Elapsed);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // Worked sequence: 98, 99 and 100 on successive ticks, then 0 on the next, so the
                // bar restarts instead of stalling at full.
                if (progressLoading.Value == 100)
                {
                    progressLoading.Value = 0;
                }
                else
                {
                    progressLoading.Value = (progressLoading.Value + 1);

                }
            }
        }

        /// <summary>
        /// Unlike the next handler, this one is not wired up in InitializeComponent.
        /// </summary>
        private void cmbGraphStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no items there is nothing to draw, so a style change before the first result
            // arrives is ignored.
            if (_GraphItems != null && _GraphItems.Count > 0)
            {
                // With items but no chart yet, the chart is built without the type check, since
                // there is no chart type to compare against.
                if (_StatChart == null)
                {
                    BuildGraph();
                    return;
                }
                // Only a chart that already matches the selected graph type is rebuilt. BuildGraph
                // pairs _GraphItems with the type selected in the combo, and after a type change
                // without a new request the items still belong to the old type.
                if (_StatChart.GraphingType == (syralin.stats.GraphType)cmbGraphType.SelectedItem)
                {                    
                    BuildGraph();
                }
            }
        }

        /// <summary>
        /// A style change redraws the chart only when data exists and the chart still shows the
        /// selected graph type. If no chart exists yet, one is built.
        /// </summary>
        private void cmbGraphStyles_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_GraphItems != null && _GraphItems.Count > 0)
            {
                if (_StatChart == null)
                {
                    BuildGraph();
                    return;
                }
                // The cast works because frmGraphs_Load fills cmbGraphType with GraphType values.
                // When the types differ, the user has changed the type without fetching, and the
                // redraw waits for the next result.
                if (_StatChart.GraphingType == (syralin.stats.GraphType)cmbGraphType.SelectedItem)
                {                    
                    BuildGraph();
                }
            }
        }


        /// <summary>
        /// The table layout is chosen per item from the selected graph type. Header text and column
        /// visibility are rewritten for every row, so the last item's interval type decides the
        /// interval header.
        /// </summary>
        private void BuildDataGrid()
        {
            // Clearing first keeps the grid to the current _GraphItems only. With an empty list
            // the grid ends up empty and the headers keep their previous text.
            dataGridStatResults.Rows.Clear();

            try
            {
                // The layout switch runs once per item, not once per call, so header and
                // visibility changes are repeated for each row.
                foreach (syralin.stats.GraphItem g in _GraphItems)
                {
                    // The cast requires cmbGraphType to hold a GraphType. Any exception in the
                    // loop is swallowed, and the grid keeps the rows added up to that point.
                    switch ((syralin.stats.GraphType)cmbGraphType.SelectedItem)
                    {
                        // For unique visitors the columns are date, interval number and count. The
                        // fourth column is hidden.
                        case syralin.stats.GraphType.Unique_Visitors:

                            // Unique visitors always use the dated three-column layout, whatever
                            // the interval type. Only the column 1 header depends on the interval
                            // type.
                            this.dataGridStatResults.Columns[0].HeaderText = "Date";
                            this.dataGridStatResults.Columns[2].HeaderText = "Count";
                            this.dataGridStatResults.Columns[2].Visible = true;
                            this.dataGridStatResults.Columns[3].Visible = false;

                            if (g.IntervalType == "HH")
                            {
                                this.dataGridStatResults.Columns[1].HeaderText = "Hour";
                            }
                            else if (g.IntervalType == "DD")
                            {
                                this.dataGridStatResults.Columns[1].HeaderText = "Day";
                            }
                            else if (g.IntervalType == "MM")
                            {
                                this.dataGridStatResults.Columns[1].HeaderText = "Month";
                            }
                            else if (g.IntervalType == "YYYY")
                            {
                                this.dataGridStatResults.Columns[1].HeaderText = "Year";
                            }
                            // The row supplies three values, so column 3 stays empty. For example,
                            // an item with IntervalMetric 9 and count 40 shows its date, 9 and 40.
                            dataGridStatResults.Rows.Add(new object[] { g.Date, g.IntervalMetric, g.count });
                            break;
                        // Total_Platforms and the four cases after it share one pattern. A
                        // non-empty IntervalType gives the dated four-column layout with Value1 as
                        // the label, and an empty or null one gives a two-column summary.
                        case syralin.stats.GraphType.Total_Platforms:
                            // An item with an interval type gets date, interval, label and count.
                            // An item without one gets only count and label in the first two
                            // columns, with the last two hidden.
                            if (g.IntervalType != null && g.IntervalType != string.Empty)
                            {
                                // Column 2 carries the label from Value1 and column 3 the count.
                                this.dataGridStatResults.Columns[0].HeaderText = "Date";
                                this.dataGridStatResults.Columns[2].HeaderText = "Platform";
                                this.dataGridStatResults.Columns[3].HeaderText = "Count";
                                if (g.IntervalType == "HH")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Hour";
                                }
                                else if (g.IntervalType == "DD")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Day";
                                }
                                else if (g.IntervalType == "MM")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Month";
                                }
                                else if (g.IntervalType == "YYYY")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Year";
                                }
                                // Visibility is set after the row is added. On the first row, this
                                // is what brings back columns hidden by an earlier undated build.
                                dataGridStatResults.Rows.Add(new object[] { g.Date, g.IntervalMetric, g.Value1, g.count });
                                this.dataGridStatResults.Columns[2].Visible = true;
                                this.dataGridStatResults.Columns[3].Visible = true;
                            }
                            else
                            {
                                // In the undated layout the headers are swapped: column 0,
                                // normally Date, holds the count and column 1 the label.
                                this.dataGridStatResults.Columns[0].HeaderText = "Count";
                                this.dataGridStatResults.Columns[1].HeaderText = "Platform";
                                // Only two values are given, so columns 2 and 3 get no value
                                // before they are hidden.
                                dataGridStatResults.Rows.Add(new object[] { g.count, g.Value1 });
                                this.dataGridStatResults.Columns[2].Visible = false;
                                this.dataGridStatResults.Columns[3].Visible = false;
                            }
                            break;
                        // The same two layouts as Total_Platforms, with the label column headed
                        // Language.
                        case syralin.stats.GraphType.Total_Languages:
                            if (g.IntervalType != null && g.IntervalType != string.Empty)
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Date";
                                this.dataGridStatResults.Columns[2].HeaderText = "Language";
                                this.dataGridStatResults.Columns[3].HeaderText = "Count";
                                if (g.IntervalType == "HH")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Hour";
                                }
                                else if (g.IntervalType == "DD")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Day";
                                }
                                else if (g.IntervalType == "MM")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Month";
                                }
                                else if (g.IntervalType == "YYYY")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Year";
                                }
                                dataGridStatResults.Rows.Add(new object[] { g.Date, g.IntervalMetric, g.Value1, g.count });
                                this.dataGridStatResults.Columns[2].Visible = true;
                                this.dataGridStatResults.Columns[3].Visible = true;
                            }
                            else
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Count";
                                this.dataGridStatResults.Columns[1].HeaderText = "Language";
                                dataGridStatResults.Rows.Add(new object[] { g.count, g.Value1 });
                                this.dataGridStatResults.Columns[2].Visible = false;
                                this.dataGridStatResults.Columns[3].Visible = false;
                            }
                            break;
                        // The same two layouts, with the label column headed BrowserType_Version.
                        case syralin.stats.GraphType.Total_Browser_Type_Version:
                            if (g.IntervalType != null && g.IntervalType != string.Empty)
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Date";
                                this.dataGridStatResults.Columns[2].HeaderText = "BrowserType_Version";
                                this.dataGridStatResults.Columns[3].HeaderText = "Count";
                                if (g.IntervalType == "HH")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Hour";
                                }
                                else if (g.IntervalType == "DD")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Day";
                                }
                                else if (g.IntervalType == "MM")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Month";
                                }
                                else if (g.IntervalType == "YYYY")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Year";
                                }
                                dataGridStatResults.Rows.Add(new object[] { g.Date, g.IntervalMetric, g.Value1, g.count });
                                this.dataGridStatResults.Columns[2].Visible = true;
                                this.dataGridStatResults.Columns[3].Visible = true;
                            }
                            else
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Count";
                                this.dataGridStatResults.Columns[1].HeaderText = "BrowserType_Version";
                                dataGridStatResults.Rows.Add(new object[] { g.count, g.Value1 });
                                this.dataGridStatResults.Columns[2].Visible = false;
                                this.dataGridStatResults.Columns[3].Visible = false;
                            }
                            break;
                        // The same two layouts, with the label column headed Page.
                        case syralin.stats.GraphType.Total_Page_Views:
                            if (g.IntervalType != null && g.IntervalType != string.Empty)
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Date";
                                this.dataGridStatResults.Columns[2].HeaderText = "Page";
                                this.dataGridStatResults.Columns[3].HeaderText = "Count";
                                if (g.IntervalType == "HH")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Hour";
                                }
                                else if (g.IntervalType == "DD")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Day";
                                }
                                else if (g.IntervalType == "MM")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Month";
                                }
                                else if (g.IntervalType == "YYYY")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Year";
                                }
                                dataGridStatResults.Rows.Add(new object[] { g.Date, g.IntervalMetric, g.Value1, g.count });
                                this.dataGridStatResults.Columns[2].Visible = true;
                                this.dataGridStatResults.Columns[3].Visible = true;
                            }
                            else
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Count";
                                this.dataGridStatResults.Columns[1].HeaderText = "Page";
                                dataGridStatResults.Rows.Add(new object[] { g.count, g.Value1 });
                                this.dataGridStatResults.Columns[2].Visible = false;
                                this.dataGridStatResults.Columns[3].Visible = false;
                            }
                            break;
                        // Landing page views use the Total_Page_Views layouts and header texts
                        // exactly, so the two types look identical in the grid.
                        case syralin.stats.GraphType.Landing_Page_Views:
                            if (g.IntervalType != null && g.IntervalType != string.Empty)
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Date";
                                this.dataGridStatResults.Columns[2].HeaderText = "Page";
                                this.dataGridStatResults.Columns[3].HeaderText = "Count";
                                if (g.IntervalType == "HH")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Hour";
                                }
                                else if (g.IntervalType == "DD")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Day";
                                }
                                else if (g.IntervalType == "MM")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Month";
                                }
                                else if (g.IntervalType == "YYYY")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Year";
                                }
                                dataGridStatResults.Rows.Add(new object[] { g.Date, g.IntervalMetric, g.Value1, g.count });
                                this.dataGridStatResults.Columns[2].Visible = true;
                                this.dataGridStatResults.Columns[3].Visible = true;
                            }
                            else
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Count";
                                this.dataGridStatResults.Columns[1].HeaderText = "Page";
                                dataGridStatResults.Rows.Add(new object[] { g.count, g.Value1 });
                                this.dataGridStatResults.Columns[2].Visible = false;
                                this.dataGridStatResults.Columns[3].Visible = false;
                            }
                            break;
                        // The chat types differ from the visitor types in the undated layout,
                        // where the label from Value1 comes first and the count second.
                        case syralin.stats.GraphType.Total_Chats:
                            if (g.IntervalType != null && g.IntervalType != string.Empty)
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Date";
                                this.dataGridStatResults.Columns[2].HeaderText = "OperatorName";
                                this.dataGridStatResults.Columns[3].HeaderText = "Count";
                                if (g.IntervalType == "HH")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Hour";
                                }
                                else if (g.IntervalType == "DD")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Day";
                                }
                                else if (g.IntervalType == "MM")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Month";
                                }
                                else if (g.IntervalType == "YYYY")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Year";
                                }
                                // For the chat types, the dated layout shows Value2 in the third
                                // column. The undated layout shows Value1 first, followed by the
                                // count.
                                dataGridStatResults.Rows.Add(new object[] { g.Date, g.IntervalMetric, g.Value2, g.count });
                                this.dataGridStatResults.Columns[2].Visible = true;
                                this.dataGridStatResults.Columns[3].Visible = true;
                            }
                            else
                            {
                                // The header order is OperatorName then Count, the reverse of the
                                // visitor summary layouts.
                                this.dataGridStatResults.Columns[0].HeaderText = "OperatorName";
                                this.dataGridStatResults.Columns[1].HeaderText = "Count";
                                dataGridStatResults.Rows.Add(new object[] { g.Value1, g.count });
                                this.dataGridStatResults.Columns[3].Visible = false;
                                this.dataGridStatResults.Columns[2].Visible = false;
                            }
                            break;
                        // The same two layouts as Total_Chats.
                        case syralin.stats.GraphType.Total_Incoming:
                            if (g.IntervalType != null && g.IntervalType != string.Empty)
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Date";
                                this.dataGridStatResults.Columns[2].HeaderText = "OperatorName";
                                this.dataGridStatResults.Columns[3].HeaderText = "Count";
                                if (g.IntervalType == "HH")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Hour";
                                }
                                else if (g.IntervalType == "DD")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Day";
                                }
                                else if (g.IntervalType == "MM")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Month";
                                }
                                else if (g.IntervalType == "YYYY")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Year";
                                }
                                dataGridStatResults.Rows.Add(new object[] { g.Date, g.IntervalMetric, g.Value2, g.count });
                                this.dataGridStatResults.Columns[2].Visible = true;
                                this.dataGridStatResults.Columns[3].Visible = true;
                            }
                            else
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "OperatorName";
                                this.dataGridStatResults.Columns[1].HeaderText = "Count";
                                dataGridStatResults.Rows.Add(new object[] { g.Value1, g.count });
                                this.dataGridStatResults.Columns[3].Visible = false;
                                this.dataGridStatResults.Columns[2].Visible = false;
                            }
                            break;
                        // The same two layouts as Total_Chats.
                        case syralin.stats.GraphType.Total_From_Chat_Pop_Ups:
                            if (g.IntervalType != null && g.IntervalType != string.Empty)
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Date";
                                this.dataGridStatResults.Columns[2].HeaderText = "OperatorName";
                                this.dataGridStatResults.Columns[3].HeaderText = "Count";
                                if (g.IntervalType == "HH")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Hour";
                                }
                                else if (g.IntervalType == "DD")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Day";
                                }
                                else if (g.IntervalType == "MM")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Month";
                                }
                                else if (g.IntervalType == "YYYY")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Year";
                                }
                                dataGridStatResults.Rows.Add(new object[] { g.Date, g.IntervalMetric, g.Value2, g.count });
                                this.dataGridStatResults.Columns[2].Visible = true;
                                this.dataGridStatResults.Columns[3].Visible = true;
                            }
                            else
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "OperatorName";
                                this.dataGridStatResults.Columns[1].HeaderText = "Count";
                                dataGridStatResults.Rows.Add(new object[] { g.Value1, g.count });
                                this.dataGridStatResults.Columns[3].Visible = false;
                                this.dataGridStatResults.Columns[2].Visible = false;
                            }
                            break;
                        // The same two layouts as Total_Chats.
                        case syralin.stats.GraphType.Total_By_Sales_Person:
                            if (g.IntervalType != null && g.IntervalType != string.Empty)
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Date";
                                this.dataGridStatResults.Columns[2].HeaderText = "OperatorName";
                                this.dataGridStatResults.Columns[3].HeaderText = "Count";
                                if (g.IntervalType == "HH")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Hour";
                                }
                                else if (g.IntervalType == "DD")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Day";
                                }
                                else if (g.IntervalType == "MM")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Month";
                                }
                                else if (g.IntervalType == "YYYY")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Year";
                                }
                                dataGridStatResults.Rows.Add(new object[] { g.Date, g.IntervalMetric, g.Value2, g.count });
                                this.dataGridStatResults.Columns[2].Visible = true;
                                this.dataGridStatResults.Columns[3].Visible = true;
                            }
                            else
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "OperatorName";
                                this.dataGridStatResults.Columns[1].HeaderText = "Count";
                                dataGridStatResults.Rows.Add(new object[] { g.Value1, g.count });
                                this.dataGridStatResults.Columns[3].Visible = false;
                                this.dataGridStatResults.Columns[2].Visible = false;
                            }
                            break;
                        // Chat duration has its own headers. The dated layout shows Value1 under
                        // OperatorID and the count under the duration header.
                        case syralin.stats.GraphType.Duration_of_chats:
                            if (g.IntervalType != null && g.IntervalType != string.Empty)
                            {
                                this.dataGridStatResults.Columns[0].HeaderText = "Date";
                                this.dataGridStatResults.Columns[2].HeaderText = "OperatorID";
                                // The count column is labelled as a duration in minutes. The value
                                // shown is g.count as received, with no conversion here.
                                this.dataGridStatResults.Columns[3].HeaderText = "Duration in minutes";

                                if (g.IntervalType == "HH")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Hour";
                                }
                                else if (g.IntervalType == "DD")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Day";
                                }
                                else if (g.IntervalType == "MM")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Month";
                                }
                                else if (g.IntervalType == "YYYY")
                                {
                                    this.dataGridStatResults.Columns[1].HeaderText = "Year";
                                }

                                // Unlike the other chat types, the dated layout reads Value1, not
                                // Value2, for column 2.
                                dataGridStatResults.Rows.Add(new object[] { g.Date, g.IntervalMetric, g.Value1, g.count });
                                this.dataGridStatResults.Columns[2].Visible = true;
                                this.dataGridStatResults.Columns[3].Visible = true;
                            }
                            else
                            {
                                // For the undated chat duration layout, three columns are used:
                                // Value1, Value2, and the count under the duration header.
                                this.dataGridStatResults.Columns[0].HeaderText = "OperatorName";
                                this.dataGridStatResults.Columns[1].HeaderText = "OperatorID";
                                this.dataGridStatResults.Columns[2].HeaderText = "Duration in minutes";

                                dataGridStatResults.Rows.Add(new object[] { g.Value1, g.Value2, g.count });
                                this.dataGridStatResults.Columns[3].Visible = false;
                            }
                            break;
                        // The default path changes no header text or column visibility, so those
                        // keep whatever the previous row or build set.
                        default:
                            // Graph types without a case of their own show the date as text, with
                            // Value1 and Value2.
                            dataGridStatResults.Rows.Add(new object[] { g.Date.ToString(), g.Value1, g.Value2 });
                            break;
                    }
                }
            }
            catch
            {
            }
            // Refresh forces a repaint after the header and visibility changes.
            dataGridStatResults.Refresh();
        }


        /// <summary>
        /// Puts a chart for _GraphItems into the middle row of the layout and enables Back. The
        /// chart receives the items list, the selected type, the website domain, the selected
        /// style, the last _Start and _Stop, and this form.
        /// </summary>
        private void BuildGraph()
        {
            // Returns before anything is built or enabled, so Back keeps its state when no graph
            // type is selected.
            if (cmbGraphType.SelectedItem == null)
            {
                return;
            }
            try
            {
                // While a moving graph is running, the existing chart is left in place and not
                // rebuilt. Drill back is still enabled below.
                if (!isMovingGraph)
                {
                    // An existing chart is removed and disposed before its replacement is added.
                    // Without this, each request would stack another chart control in the table.
                    if (tableGraphSelectionItems.Controls.Contains(_StatChart))
                    {
                        tableGraphSelectionItems.Controls.Remove(_StatChart);
                        _StatChart.Dispose();
                        // Clearing the field before constructing the new chart means that if the
                        // constructor throws, the field does not point at the disposed control.
                        _StatChart = null;
                        // The chart is built from the current combo selections and the last _Start
                        // and _Stop values. This form is passed so the chart can call back into
                        // it. cmbWebsite must have a selection, or SelectedItem.ToString throws,
                        // and that exception is shown in the message box.
                        _StatChart = new UserControls.ctrlStatChart(_GraphItems, (syralin.stats.GraphType)cmbGraphType.SelectedItem, cmbWebsite.SelectedItem.ToString(), (dotnetCHARTING.WinForms.ChartType)cmbGraphStyles.SelectedItem, _Start, _Stop, this);
                        _StatChart.Dock = DockStyle.Fill;
                        _StatChart.Show();
                        // Added without a cell position, the chart takes the first free cell of
                        // the one-column table. That is row 1, between the filter panel and the
                        // grid.
                        tableGraphSelectionItems.Controls.Add(_StatChart);
                        // BringToFront moves the chart to the top of the z-order among the table's
                        // controls.
                        _StatChart.BringToFront();
                    }
                    else
                    {
                        // First build: no chart is in the layout yet, so the new one is created
                        // directly with the same arguments.
                        _StatChart = new UserControls.ctrlStatChart(_GraphItems, (syralin.stats.GraphType)cmbGraphType.SelectedItem, cmbWebsite.SelectedItem.ToString(), (dotnetCHARTING.WinForms.ChartType)cmbGraphStyles.SelectedItem, _Start, _Stop, this);
                        _StatChart.Dock = DockStyle.Fill;
                        _StatChart.Show();
                        tableGraphSelectionItems.Controls.Add(_StatChart);
                        _StatChart.BringToFront();
                    }
                }
                // Back is enabled on every pass that does not throw, including passes where a
                // moving graph kept the old chart. An exception skips this line.
                this.EnableGraphingDrill(true);
            }
            catch (System.Exception exp)
            {
                // Build failures are shown to the user with the stack trace rather than swallowed.
                MessageBox.Show(exp.Message + "\r\n" + exp.StackTrace);
            }
        }

        /// <summary>
        /// Only the exact string "0" maps to "No". Any other value, including an empty string or
        /// null, maps to "Yes".
        /// </summary>
        private string GetBooleanValue(string value)
        {
            if (value == "0")
            {
                return "No";
            }
            else
            {
                return "Yes";
            }
        }

        private void CS_AGSXMPP_Client_RemoveWebsite(oWebsite Website)
        {
        }

        private void CS_AGSXMPP_Client_AddWebsite(oWebsite Website)
        {
        }


        /// <summary>
        /// Sends a whole-site request for the picker range after checking the order of the dates.
        /// The result comes back through _StatsService_GetGraphTypeCompleted. The culture switch,
        /// the interval choice and the final restore all happen within this handler.
        /// </summary>
        private void btnGetGraph_Click(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToDateTime parses with the thread's current culture. The date strings
                // built below are month/day/year with an AM/PM suffix, so the thread is switched
                // to en-US first and restored to the culture captured on load at the end of the
                // handler.
                if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag.ToLower() != "en-us")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                }

                // The sender's Name chooses between two sets of button states. A sender that is
                // not a ButtonItem throws here and is reported by the catch below as a connection
                // error.
                if (((sender as ButtonItem).Name) == "btnMovingGraph")
                {
                    // On the moving graph path only that button is disabled. Get Graph and Cancel
                    // keep their state, and isMovingGraph makes BuildGraph keep the current chart.
                    btnMovingGraph.Enabled = false;
                    isMovingGraph = true;
                }
                else
                {
                    // A normal request blocks a second Get Graph and offers Cancel until the
                    // result arrives.
                    btnGetGraph.Enabled = false;
                    btnCancelGraphStream.Enabled = true;
                    isMovingGraph = false;
                }
                string sWise = string.Empty;
                string _StartTime;
                string _StopTime;
                // ts.Days is negative only when the end picker is at least one whole day before
                // the start picker. A later time on the same day gives 0, so that case passes the
                // check.
                TimeSpan ts = dateTimePicker2.Value.Subtract(dateTimePicker1.Value);
                if (ts.Days.ToString().IndexOf("-") == -1)
                {
                    sWise = string.Empty;
                    _Start = (DateTime)dateTimePicker1.Value;
                    _Stop = (DateTime)dateTimePicker2.Value;
                    // The range is widened to whole days. For example, a start picker showing
                    // 3/5/2024 14:20 becomes 3/5/2024 12:00:00 AM, and an end picker on 3/9/2024
                    // becomes 3/9/2024 11:59:59 PM.
                    _StartTime = _Start.Month.ToString() + "/" + _Start.Day.ToString() + "/" + _Start.Year.ToString() + " 12:00:00 AM";
                    _StopTime = _Stop.Month.ToString() + "/" + _Stop.Day.ToString() + "/" + _Stop.Year.ToString() + " 11:59:59 PM";

                    // These parses run under the en-US culture set above, which reads the strings
                    // as month/day/year.
                    _Start = Convert.ToDateTime(_StartTime);
                    _Stop = Convert.ToDateTime(_StopTime);
                    // The interval type sent to the service is the coarsest unit in which start
                    // and stop differ. 1/30 to 2/2 of the same year gives "MM". 3/1 to 3/9 gives
                    // "DD". A single day gives "HH". Ranges that cross a year boundary give
                    // "YYYY", even when they are only a few days long.
                    if (_Start.Year != _Stop.Year)
                    {
                        sWise = "YYYY";
                    }
                    else if (_Start.Year == _Stop.Year)
                    {
                        if (_Start.Month != _Stop.Month)
                        {
                            sWise = "MM";
                        }
                        else if (_Start.Month == _Stop.Month)
                        {
                            if (_Start.Day != _Stop.Day)
                            {
                                sWise = "DD";
                            }
                            else
                            {
                                // Example: start and end both on 3/5 give HH, so the service
                                // returns hourly items whose dates the completion handler then
                                // rebuilds from IntervalMetric.
                                sWise = "HH";
                            }
                        }
                    }

                    // The request is fired before the progress timer starts. The result arrives in
                    // _StatsService_GetGraphTypeCompleted, which stops the timer again.
                    GetGraphTypeAsync(_Start, _Stop, sWise, false);
                    // The call is sent first, so a send that throws never starts the timer. The
                    // catch below still stops it and resets the bar.
                    _ProgressTimer.Enabled = true;
                    _ProgressTimer.Start();
                    // The bar restarts from 0 for each new request.
                    progressLoading.Value = 0;
                }
                else
                {
                    // A rejected range sends nothing, and the Get Graph and Cancel states set
                    // above are put back here.
                    MessageBox.Show("Please ensure the ending date is greater than the starting date!");
                    btnGetGraph.Enabled = true;
                    btnCancelGraphStream.Enabled = false;
                }
            }
            catch
            {
                // Any exception in building or sending the request resets the progress bar and the
                // buttons, so the form is left ready for another attempt.
                _ProgressTimer.Enabled = false;
                _ProgressTimer.Stop();
                progressLoading.Value = 0;
                btnGetGraph.Enabled = true;
                btnCancelGraphStream.Enabled = false;
                MessageBox.Show("There was an error connecting to the stats server!\r\nPlease try again later.");
            }
            // The culture is restored whether the request succeeded or failed. It runs after the
            // try/catch for that reason.
            if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag != this._UICulture)
            {
                // The restore uses the tag captured in frmGraphs_Load. The thread returns to the
                // culture it had when the form loaded, which need not be the one it had when this
                // handler began.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(this._UICulture);
            }
        }

        /// <summary>
        /// Sends a whole-site request. With isGraphClick false it sends the range and interval
        /// given by the caller and adjusts the style list for the selected type. With isGraphClick
        /// true it drills one level finer from the first displayed item. Results arrive in
        /// _StatsService_GetGraphTypeCompleted.
        /// </summary>
        public void GetGraphTypeAsync(DateTime _Start, DateTime _Stop, string sWise, bool isGraphClick)
        {
            // The parameters _Start and _Stop hide the fields of the same names. The range changes
            // in the drill-down branch affect only this call, and the fields, along with the range
            // BuildGraph later passes to the chart, keep their earlier values.
            try
            {
                // This is needed for the drill-down branch, whose Convert.ToDateTime calls parse
                // month/day/year strings with the thread culture.
                if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag.ToLower() != "en-us")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                }

                string lastIntervalType = string.Empty;                

                // isGraphClick false means the caller has already computed the range and interval.
                // True means drill down one level from the interval of the current items.
                if (!isGraphClick)
                {
                    // The website id comes from the client's list at the combo's selected index.
                    // The request is handed to the proxy before the style list is touched.
                    _StatsService.GetGraphTypeAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise);

                    // Page view graphs get a reduced style list. The list is cleared and rebuilt,
                    // and the first entry is selected. The excluded values listed here are a
                    // superset of the general filter.
                    if ((cmbGraphType.SelectedItem).ToString() == "Total_Page_Views" || (cmbGraphType.SelectedItem).ToString() == "Landing_Page_Views")
                    {
                        // Clearing drops every style. The loop then adds back only the values
                        // outside the longer exclusion list.
                        cmbGraphStyles.Items.Clear();
                        foreach (dotnetCHARTING.WinForms.ChartType c in Enum.GetValues(typeof(dotnetCHARTING.WinForms.ChartType)))
                        {
                            if (c != (dotnetCHARTING.WinForms.ChartType)11
                            && c != (dotnetCHARTING.WinForms.ChartType)7
                            && c != (dotnetCHARTING.WinForms.ChartType)5
                            && c != (dotnetCHARTING.WinForms.ChartType)10
                            && c != (dotnetCHARTING.WinForms.ChartType)8
                            && c != (dotnetCHARTING.WinForms.ChartType)3
                            && c != (dotnetCHARTING.WinForms.ChartType)13
                            && c != (dotnetCHARTING.WinForms.ChartType)14
                            && c != (dotnetCHARTING.WinForms.ChartType)12
                            && c != (dotnetCHARTING.WinForms.ChartType)16
                            && c != (dotnetCHARTING.WinForms.ChartType)1
                            && c != (dotnetCHARTING.WinForms.ChartType)2
                            && c != (dotnetCHARTING.WinForms.ChartType)4
                            && c != (dotnetCHARTING.WinForms.ChartType)6
                            && c != (dotnetCHARTING.WinForms.ChartType)7
                            && c != (dotnetCHARTING.WinForms.ChartType)9
                            && c != (dotnetCHARTING.WinForms.ChartType)15
                            && c != (dotnetCHARTING.WinForms.ChartType)17)
                            {
                                cmbGraphStyles.Items.Add(c);
                            }
                        }
                        // Selecting index 0 in code does not raise SelectionChangeCommitted, so
                        // the chart is not redrawn here. The new style takes effect when the
                        // result arrives and BuildGraph runs.
                        cmbGraphStyles.SelectedIndex = 0;
                    }
                    else
                    {
                        // For other types, the general style filter is re-applied. The Contains
                        // check adds back styles removed by a page view request without
                        // duplicating any that remain.
                        foreach (dotnetCHARTING.WinForms.ChartType c in Enum.GetValues(typeof(dotnetCHARTING.WinForms.ChartType)))
                        {
                            if (c != (dotnetCHARTING.WinForms.ChartType)11
                                && c != (dotnetCHARTING.WinForms.ChartType)7
                                && c != (dotnetCHARTING.WinForms.ChartType)5
                                && c != (dotnetCHARTING.WinForms.ChartType)10
                                && c != (dotnetCHARTING.WinForms.ChartType)8
                                && c != (dotnetCHARTING.WinForms.ChartType)3
                                && c != (dotnetCHARTING.WinForms.ChartType)13
                                && c != (dotnetCHARTING.WinForms.ChartType)14
                                && c != (dotnetCHARTING.WinForms.ChartType)12
                                && c != (dotnetCHARTING.WinForms.ChartType)16)
                            {
                                // Re-added styles go to the end of the list, so after a page view
                                // request the order can differ from the one built at load.
                                if (!cmbGraphStyles.Items.Contains(c))
                                {
                                    cmbGraphStyles.Items.Add(c);
                                }
                            }
                        }
                    }              
                }
                else
                {
                    // The drill down depends on the first displayed item's interval type. The
                    // sWise passed in is replaced by the next finer unit.
                    if (_GraphItems != null)
                    {
                        // The interval type read through _GraphItems.IndexOf(0) decides the next
                        // finer level: YYYY goes to MM, MM goes to DD, and DD goes to HH.
                        lastIntervalType = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType;
                        if (lastIntervalType == "YYYY")
                        {
                            sWise = "MM";
                            // Drilling into a year keeps the given start and runs to the last
                            // second of that year.
                            string sLongDate = "12/31/" + _Start.Year.ToString() + " 11:59:59 PM";
                            // Example: a start in March gives a stop of 12/31 of the same year at
                            // 11:59:59 PM, and the start keeps its own day and time.
                            _Stop = Convert.ToDateTime(sLongDate.ToString());
                        }
                        // This is a separate if, not an else-if. After the YYYY branch,
                        // lastIntervalType is still "YYYY", so this branch does not run for it.
                        if (lastIntervalType == "MM")
                        {
                            sWise = "DD";
                            // The end of the month is the start plus one month, minus the start's
                            // day number. For example, start 3/1 gives 4/1, then minus 1 day gives
                            // 3/31, and the time is set to 11:59:59 PM.
                            _Stop = _Start.AddMonths(1);
                            // Worked mid-month: a start of 3/15 gives 4/15, and subtracting 15
                            // days gives 3/31.
                            _Stop = _Stop.AddDays(-_Start.Day);
                            // ToShortDateString under en-US gives month/day/year, so with the time
                            // appended the string parses back under the same culture.
                            _Stop = Convert.ToDateTime(_Stop.ToShortDateString() + " 11:59:59 PM");
                        }
                        else if (lastIntervalType == "DD")
                        {
                            // Drilling into a day spans that single calendar day from midnight to
                            // 11:59:59 PM.
                            sWise = "HH";
                            string sLongDate = _Start.Month.ToString() + "/" + _Start.Day.ToString() + "/" + _Start.Year.ToString() + " 12:00:00 AM";
                            string pickerEnd = _Start.Month.ToString() + "/" + _Start.Day.ToString() + "/" + _Start.Year.ToString() + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(sLongDate);
                            // Example: a start of 3/5 at 14:20 becomes 3/5 12:00:00 AM through 3/5
                            // 11:59:59 PM, requested hourly.
                            _Stop = Convert.ToDateTime(pickerEnd);
                        }
                        // The drill-down request is sent only when _GraphItems is not null. Any
                        // exception here is swallowed, and only the culture is restored.
                        _StatsService.GetGraphTypeAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise);               
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, including a missing selection, is dropped with no message and no
                // change to the buttons or the progress timer.
                ex.ToString();
            }
            // The restore runs after the catch, so it also happens when the request failed.
            if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag != this._UICulture)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(this._UICulture);
            }
        }

        /// <summary>
        /// Sends a page-filtered request, with sToolTipVal as the filter value. Without a graph
        /// click it uses the picker range. With a graph click it first reads sToolTipVal as the
        /// clicked date, drills one level finer, and then replaces it with the first item's Value1.
        /// Results arrive in _StatsService_GetGraphTypePageCompleted.
        /// </summary>
        public void GetGraphTypePageAsync(string sToolTipVal, bool isGraphClick)
        {
            try
            {
                if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag.ToLower() != "en-us")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                }

                // These locals hide the fields _Start and _Stop, so nothing this method computes
                // reaches the range BuildGraph hands to the chart.
                DateTime _Start = DateTime.MinValue;
                DateTime _Stop = DateTime.MinValue;
                string sWise = string.Empty;

                // The style list is re-filled with the general set before a page request. It
                // undoes a narrowing made by an earlier page view request. The Contains check
                // prevents duplicates.
                foreach (dotnetCHARTING.WinForms.ChartType c in Enum.GetValues(typeof(dotnetCHARTING.WinForms.ChartType)))
                {
                    if (c != (dotnetCHARTING.WinForms.ChartType)11
                        && c != (dotnetCHARTING.WinForms.ChartType)7
                        && c != (dotnetCHARTING.WinForms.ChartType)5
                        && c != (dotnetCHARTING.WinForms.ChartType)10
                        && c != (dotnetCHARTING.WinForms.ChartType)8
                        && c != (dotnetCHARTING.WinForms.ChartType)3
                        && c != (dotnetCHARTING.WinForms.ChartType)13
                        && c != (dotnetCHARTING.WinForms.ChartType)14
                        && c != (dotnetCHARTING.WinForms.ChartType)12
                        && c != (dotnetCHARTING.WinForms.ChartType)16)
                    {
                        if (!cmbGraphStyles.Items.Contains(c))
                        {
                            cmbGraphStyles.Items.Add(c);
                        }
                    }
                }

                // Without a graph click, the range comes from the pickers, widened to whole days.
                // The interval is chosen by the same coarsest-difference rule as
                // btnGetGraph_Click.
                if (!isGraphClick)
                {
                    string sStart = string.Empty;
                    _Start = dateTimePicker1.Value;
                    _Stop = dateTimePicker2.Value;
                    string _StartTime = _Start.Month.ToString() + "/" + _Start.Day.ToString() + "/" + _Start.Year.ToString() + " 12:00:00 AM";
                    string _StopTime = _Stop.Month.ToString() + "/" + _Stop.Day.ToString() + "/" + _Stop.Year.ToString() + " 11:59:59 PM";

                    // The en-US switch at the top of the method lets these month/day/year strings
                    // parse.
                    _Start = Convert.ToDateTime(_StartTime);
                    _Stop = Convert.ToDateTime(_StopTime);

                    if (_Start.Year != _Stop.Year)
                    {
                        sWise = "YYYY";
                    }
                    else if (_Start.Year == _Stop.Year)
                    {
                        if (_Start.Month != _Stop.Month)
                        {
                            sWise = "MM";
                        }
                        else if (_Start.Month == _Stop.Month)
                        {
                            if (_Start.Day != _Stop.Day)
                            {
                                sWise = "DD";
                            }
                            else
                            {
                                sWise = "HH";
                            }
                        }
                    }
                }
                else
                {
                    if (_GraphItems != null)
                    {
                        // On a graph click, the page filter sent to the service is taken from
                        // Value1 of the current items, not from the tooltip text. The tooltip text
                        // is only parsed for its date.
                        string sGraphCode = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Value1;
                        string sTime = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType;
                        // sToolTipVal must parse as a date under en-US here. If it does not, the
                        // exception is swallowed and no request is sent.
                        DateTime compareDate = Convert.ToDateTime(sToolTipVal.ToString());
                        if (sTime == "YYYY")
                        {
                            sWise = "MM";
                            // Example: a clicked date of 3/5 gives a stop of 12/31 of that year at
                            // 11:59:59 PM.
                            String sLongDate = "12/31/" + compareDate.Year.ToString() + " 11:59:59 PM";
                            _Stop = Convert.ToDateTime(sLongDate.ToString());
                            // Drilling into a year starts at the clicked date itself and runs to
                            // 12/31 of that year.
                            _Start = compareDate;
                        }
                        // A separate if, as in GetGraphTypeAsync. After the YYYY branch sTime is
                        // unchanged, so this branch is skipped for a yearly view.
                        if (sTime == "MM")
                        {
                            sWise = "DD";
                            // The end of the month uses the same arithmetic as GetGraphTypeAsync.
                            // For example, a clicked date of 5/1 gives 6/1, minus 1 day gives 5/31
                            // 11:59:59 PM.
                            _Stop = compareDate.AddMonths(1);
                            _Stop = _Stop.AddDays(-compareDate.Day);
                            _Start = compareDate;
                            // The appended time sets the stop to 11:59:59 PM on the last day of
                            // the clicked month.
                            _Stop = Convert.ToDateTime(_Stop.ToShortDateString() + " 11:59:59 PM");
                        }
                        else if (sTime == "DD")
                        {
                            // Drilling into a day requests that day's 24 hours. For example, a
                            // clicked 3/5 at 14:00 gives 3/5 12:00:00 AM through 3/5 11:59:59 PM.
                            sWise = "HH";
                            string sLongDate = compareDate.Month.ToString() + "/" + compareDate.Day.ToString() + "/" + compareDate.Year.ToString() + " 12:00:00 AM";
                            string pickerEnd = compareDate.Month.ToString() + "/" + compareDate.Day.ToString() + "/" + compareDate.Year.ToString() + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(sLongDate);
                            _Stop = Convert.ToDateTime(pickerEnd);
                        }
                        // From here on sToolTipVal holds the filter value, so the clicked date
                        // text is not what gets sent.
                        sToolTipVal = sGraphCode;
                    }
                }               
                // Both branches end here. The filter value is trimmed before it is sent.
                _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, sToolTipVal.Trim().ToString());
            }
            catch (System.Exception ex)
            {
                // A clicked date that does not parse, or a missing selection, ends here silently
                // with no request sent.
                ex.ToString();
            }
            // The restore runs on both the success path and the failure path.
            if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag != this._UICulture)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(this._UICulture);
            }
        }

        /// <summary>
        /// Drill back moves one level coarser than the interval of the current items: HH goes to DD
        /// over that item's month, DD goes to MM over the picker range, and MM goes to YYYY over
        /// the picker range. Unique_Visitors uses the whole-site request. The other listed types
        /// use the page-filtered request, carrying Value1 as the filter.
        /// </summary>
        private void btnGraphDrillBack_Click(object sender, EventArgs e)
        {
            // None of the requests below starts the progress timer or disables Get Graph. The
            // completion handlers still reset both when the result arrives.
            try
            {
                string strDateMetric = string.Empty;
                string sWise = string.Empty;
                string _StartTime;
                string _StopTime;
                // With no items there is nothing to step back from, so no request is sent. The
                // chart's own drill back below still runs.
                if (_GraphItems.Count > 0)
                {
                    // The culture is switched only when there are items, because only the request
                    // branches parse month/day/year strings.
                    if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag.ToLower() != "en-us")
                    {
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    }
                    // Unique_Visitors steps back through GetGraphTypeAsync, which also refreshes
                    // the style list. The other types below call the proxy's page request
                    // directly.
                    if (((syralin.stats.GraphType)cmbGraphType.SelectedItem).ToString() == "Unique_Visitors")
                    {
                        // Only DD, HH and MM lead to a request here. A YYYY or empty interval
                        // matches none of the branches, so nothing is sent.
                        strDateMetric = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType;
                        // From a daily view the step back is monthly over the whole picker range,
                        // not only over the month being shown.
                        if (strDateMetric == "DD")
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
 
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);
                            sWise = "MM";                                
                            // isGraphClick is false, so GetGraphTypeAsync sends the computed range
                            // and MM unchanged.
                            GetGraphTypeAsync(_Start, _Stop, sWise, false);                                
                        }
                        else if (strDateMetric == "HH")
                        {
                            // The month and year come from the displayed hourly item's date. The
                            // range is rebuilt as the first day of that month through its last
                            // day.
                            int nMonth = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Month);
                            int nYear = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Year);
                            string sLongDate = nMonth.ToString() + "/1/" + nYear.ToString() + " 12:00:00 AM";
                            // sLongDate is always day 1, so this subtracts one day from the first
                            // of the next month. For example, 3/1 gives 4/1, then 3/31, which
                            // becomes 3/31/2024 11:59:59 PM.
                            string sSortDate = Convert.ToDateTime(sLongDate).AddMonths(1).ToString();
                            sSortDate = Convert.ToDateTime(sSortDate).AddDays(-Convert.ToDateTime(sLongDate).Day).ToString();
                            _Start = Convert.ToDateTime(sLongDate);
                            // These assignments go to the fields, so BuildGraph passes this month
                            // range to the chart when the result arrives.
                            this._Stop = Convert.ToDateTime(Convert.ToDateTime(sSortDate).ToShortDateString() + " 11:59:59 PM");
                            sWise = "DD";                            
                            GetGraphTypeAsync(_Start, _Stop, sWise, false);                                
                        }
                        else if (strDateMetric == "MM")
                        {
                            // From a monthly view, the step back is to a yearly interval over the
                            // original picker range. It is not limited to the current year.
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                        
                            
                            sWise = "YYYY";                       
                            GetGraphTypeAsync(_Start, _Stop, sWise, false);                                
                        }
                    }
                    else if (((syralin.stats.GraphType)cmbGraphType.SelectedItem).ToString() == "Total_Page_Views")
                    {
                        // Total_Page_Views and the type checks after it follow one template, and
                        // only the graph type read from the combo differs.
                        strDateMetric = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType;
                        // The current page filter is read from the first item's Value1 and
                        // re-sent. The coarser view therefore stays on the same page, platform,
                        // language or browser.
                        string strToolTip = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Value1;
                        // Example: hourly items dated 3/5 give 3/1 12:00:00 AM through 3/31
                        // 11:59:59 PM at daily resolution, filtered by the same page.
                        if (strDateMetric == "HH")
                        {
                            int nMonth = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Month);
                            int nYear = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Year);
                            string sLongDate = nMonth.ToString() + "/1/" + nYear.ToString() + " 12:00:00 AM";
                            string sSortDate = Convert.ToDateTime(sLongDate).AddMonths(1).ToString();
                            sSortDate = Convert.ToDateTime(sSortDate).AddDays(-Convert.ToDateTime(sLongDate).Day).ToString();
                            _Start = Convert.ToDateTime(sLongDate);
                            this._Stop = Convert.ToDateTime(Convert.ToDateTime(sSortDate).ToShortDateString() + " 11:59:59 PM");
                            sWise = "DD";
                            // Calling the proxy directly skips GetGraphTypePageAsync, so the style
                            // list is not refilled. The result arrives in
                            // _StatsService_GetGraphTypePageCompleted.
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "DD")
                        {
                            // Daily to monthly: the whole picker range is requested again with MM
                            // and the same filter.
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);
                            sWise = "MM";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "MM")
                        {
                            // Monthly to yearly over the picker range, keeping the filter.
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = "YYYY";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else
                        {
                            // An interval type other than HH, DD or MM falls back to an unfiltered
                            // whole-site request with an empty interval.
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month.ToString() + "/" + _Start.Day.ToString() + "/" + _Start.Year.ToString() + " 12:00:00 AM";
                            _StopTime = _Stop.Month.ToString() + "/" + _Stop.Day.ToString() + "/" + _Stop.Year.ToString() + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = string.Empty;                            
                            // This fallback goes through the whole-site completion handler, so
                            // afterwards the moving graph button follows the Unique_Visitors rule
                            // again.
                            GetGraphTypeAsync(_Start, _Stop, sWise, false);                                 
                        }
                    }
                    else if (((syralin.stats.GraphType)cmbGraphType.SelectedItem).ToString() == "Landing_Page_Views")
                    {
                        // Landing_Page_Views repeats the Total_Page_Views branches exactly. The
                        // graph type sent with each request comes from the combo.
                        strDateMetric = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType;
                        string strToolTip = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Value1;
                        if (strDateMetric == "HH")
                        {
                            int nMonth = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Month);
                            int nYear = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Year);
                            string sLongDate = nMonth.ToString() + "/1/" + nYear.ToString() + " 12:00:00 AM";
                            string sSortDate = Convert.ToDateTime(sLongDate).AddMonths(1).ToString();
                            sSortDate = Convert.ToDateTime(sSortDate).AddDays(-Convert.ToDateTime(sLongDate).Day).ToString();
                            _Start = Convert.ToDateTime(sLongDate);
                            this._Stop = Convert.ToDateTime(Convert.ToDateTime(sSortDate).ToShortDateString() + " 11:59:59 PM");
                            sWise = "DD";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "DD")
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = "MM";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "MM")
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                           
                            sWise = "YYYY";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month.ToString() + "/" + _Start.Day.ToString() + "/" + _Start.Year.ToString() + " 12:00:00 AM";
                            _StopTime = _Stop.Month.ToString() + "/" + _Stop.Day.ToString() + "/" + _Stop.Year.ToString() + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = string.Empty;
                            GetGraphTypeAsync(_Start, _Stop, sWise, false);
                        }
                    }
                    else if (((syralin.stats.GraphType)cmbGraphType.SelectedItem).ToString() == "Total_Languages")
                    {
                        // Total_Languages uses the same four-way branch, with Value1 carrying the
                        // language filter.
                        strDateMetric = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType;
                        string strToolTip = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Value1;
                        if (strDateMetric == "HH")
                        {
                            int nMonth = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Month);
                            int nYear = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Year);
                            string sLongDate = nMonth.ToString() + "/1/" + nYear.ToString() + " 12:00:00 AM";
                            string sSortDate = Convert.ToDateTime(sLongDate).AddMonths(1).ToString();
                            sSortDate = Convert.ToDateTime(sSortDate).AddDays(-Convert.ToDateTime(sLongDate).Day).ToString();
                            _Start = Convert.ToDateTime(sLongDate);
                            this._Stop = Convert.ToDateTime(Convert.ToDateTime(sSortDate).ToShortDateString() + " 11:59:59 PM");
                            sWise = "DD";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "DD")
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = "MM";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "MM")
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = "YYYY";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month.ToString() + "/" + _Start.Day.ToString() + "/" + _Start.Year.ToString() + " 12:00:00 AM";
                            _StopTime = _Stop.Month.ToString() + "/" + _Stop.Day.ToString() + "/" + _Stop.Year.ToString() + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                           
                            sWise = string.Empty;
                            GetGraphTypeAsync(_Start, _Stop, sWise, false);
                        }
                    }
                    else if (((syralin.stats.GraphType)cmbGraphType.SelectedItem).ToString() == "Total_Platforms")
                    {
                        // The same template for Total_Platforms, with Value1 as the platform
                        // filter.
                        strDateMetric = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType;
                        string strToolTip = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Value1;
                        if (strDateMetric == "HH")
                        {
                            int nMonth = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Month);
                            int nYear = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Year);
                            string sLongDate = nMonth.ToString() + "/1/" + nYear.ToString() + " 12:00:00 AM";
                            string sSortDate = Convert.ToDateTime(sLongDate).AddMonths(1).ToString();
                            sSortDate = Convert.ToDateTime(sSortDate).AddDays(-Convert.ToDateTime(sLongDate).Day).ToString();
                            _Start = Convert.ToDateTime(sLongDate);
                            this._Stop = Convert.ToDateTime(Convert.ToDateTime(sSortDate).ToShortDateString() + " 11:59:59 PM");
                            sWise = "DD";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "DD")
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = "MM";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "MM")
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = "YYYY";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month.ToString() + "/" + _Start.Day.ToString() + "/" + _Start.Year.ToString() + " 12:00:00 AM";
                            _StopTime = _Stop.Month.ToString() + "/" + _Stop.Day.ToString() + "/" + _Stop.Year.ToString() + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = string.Empty;
                            GetGraphTypeAsync(_Start, _Stop, sWise, false);
                        }
                    }
                    else if (((syralin.stats.GraphType)cmbGraphType.SelectedItem).ToString() == "Total_Browser_Type_Version")
                    {
                        // The same template for Total_Browser_Type_Version, with Value1 as the
                        // browser filter.
                        strDateMetric = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType;
                        string strToolTip = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Value1;
                        if (strDateMetric == "HH")
                        {
                            int nMonth = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Month);
                            int nYear = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Year);
                            string sLongDate = nMonth.ToString() + "/1/" + nYear.ToString() + " 12:00:00 AM";
                            string sSortDate = Convert.ToDateTime(sLongDate).AddMonths(1).ToString();
                            sSortDate = Convert.ToDateTime(sSortDate).AddDays(-Convert.ToDateTime(sLongDate).Day).ToString();
                            _Start = Convert.ToDateTime(sLongDate);
                            this._Stop = Convert.ToDateTime(Convert.ToDateTime(sSortDate).ToShortDateString() + " 11:59:59 PM");
                            sWise = "DD";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "DD")
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = "MM";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "MM")
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = "YYYY";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month.ToString() + "/" + _Start.Day.ToString() + "/" + _Start.Year.ToString() + " 12:00:00 AM";
                            _StopTime = _Stop.Month.ToString() + "/" + _Stop.Day.ToString() + "/" + _Stop.Year.ToString() + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = string.Empty;
                            GetGraphTypeAsync(_Start, _Stop, sWise, false);
                        }
                    }
                    else if (((syralin.stats.GraphType)cmbGraphType.SelectedItem).ToString() == "Total_Chats"
                        || ((syralin.stats.GraphType)cmbGraphType.SelectedItem).ToString() == "Total_Incoming"
                        || ((syralin.stats.GraphType)cmbGraphType.SelectedItem).ToString() == "Total_From_Chat_Pop_Ups"
                        || ((syralin.stats.GraphType)cmbGraphType.SelectedItem).ToString() == "Total_By_Sales_Person"
                        || ((syralin.stats.GraphType)cmbGraphType.SelectedItem).ToString() == "Duration_of_chats")
                    {
                        // The five chat types share one branch. Whichever of them is selected is
                        // what the cast in each request sends.
                        strDateMetric = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).IntervalType;
                        string strToolTip = ((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Value1;
                        if (strDateMetric == "HH")
                        {
                            int nMonth = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Month);
                            int nYear = Convert.ToInt32(((syralin.stats.GraphItem)_GraphItems.IndexOf(0)).Date.Year);
                            string sLongDate = nMonth.ToString() + "/1/" + nYear.ToString() + " 12:00:00 AM";
                            string sSortDate = Convert.ToDateTime(sLongDate).AddMonths(1).ToString();
                            sSortDate = Convert.ToDateTime(sSortDate).AddDays(-Convert.ToDateTime(sLongDate).Day).ToString();
                            _Start = Convert.ToDateTime(sLongDate);
                            this._Stop = Convert.ToDateTime(Convert.ToDateTime(sSortDate).ToShortDateString() + " 11:59:59 PM");
                            sWise = "DD";

                            // Here too the first item's Value1 is sent as the filter. It is the
                            // same field that the undated chat grid layout shows under
                            // OperatorName.
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "DD")
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = "MM";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else if (strDateMetric == "MM")
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month + "/" + _Start.Day + "/" + _Start.Year + " 12:00:00 AM";
                            _StopTime = _Stop.Month + "/" + _Stop.Day + "/" + _Stop.Year + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                            
                            sWise = "YYYY";
                            _StatsService.GetGraphTypePageAsync((syralin.stats.GraphType)cmbGraphType.SelectedItem, 0, ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID, _Start, _Stop, sWise, strToolTip.Trim().ToString());
                        }
                        else
                        {
                            _Start = dateTimePicker1.Value;
                            _Stop = dateTimePicker2.Value;
                            _StartTime = _Start.Month.ToString() + "/" + _Start.Day.ToString() + "/" + _Start.Year.ToString() + " 12:00:00 AM";
                            _StopTime = _Stop.Month.ToString() + "/" + _Stop.Day.ToString() + "/" + _Stop.Year.ToString() + " 11:59:59 PM";
                            _Start = Convert.ToDateTime(_StartTime);
                            _Stop = Convert.ToDateTime(_StopTime);                           
                            sWise = string.Empty;

                            GetGraphTypeAsync(_Start, _Stop, sWise, false);
                        }
                    }
                    // The culture is restored only inside the branch that changed it, so nothing
                    // happens when there are no items.
                    if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag != this._UICulture)
                    {
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(this._UICulture);
                    }
                }

                // The chart is told to step back as well, so its own view stays in step with the
                // new request.
                if (_StatChart != null)
                {
                    _StatChart.GraphDrillBack();
                }
            }
            catch (System.Exception ex)
            {
                // Any exception ends the handler silently and skips the culture restore above if
                // it had not yet run.
                ex.ToString();
            }
        }

        /// <summary>
        /// This is public so that callers outside this form can enable or disable the Back button.
        /// BuildGraph enables it after every build.
        /// </summary>
        public void EnableGraphingDrill(bool _Enabled)
        {
            // The catch swallows any error from setting Enabled, so callers never see an exception
            // from this method.
            try
            {
                btnGraphDrillBack.Enabled = _Enabled;
            }
            catch { }

        }

        /// <summary>
        /// Cancels the pending request and resets the two buttons. The progress timer is not
        /// touched here.
        /// </summary>
        private void btnCancelGraphStream_Click(object sender, EventArgs e)
        {
            try
            {
                // Abort cancels the pending web service call. Any exception is ignored so that the
                // buttons are still reset.
                _StatsService.Abort();
            }
            catch { }
            // The buttons are reset even if Abort threw, because the reset comes after the
            // try/catch.
            btnGetGraph.Enabled = true;
            btnCancelGraphStream.Enabled = false;
        }        
        

        /// <summary>
        /// Makes sure the cache folder exists under the user's Documents folder. Every cache method
        /// builds the path from the same string, so they all agree on one folder.
        /// </summary>
        private void GraphCacheCheck()
        {
            try
            {
                string sPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\GraphCACHE";
                // CreateDirectory is reached only when the folder is missing. A failure there is
                // swallowed by the catch.
                if (!Directory.Exists(sPath))
                {
                    Directory.CreateDirectory(sPath);
                }
            }
            catch { }
        }

        /// <summary>
        /// This loads cached items for one website and graph type into _GraphItems, keeping those
        /// whose date falls within the picker range. It returns the id of the last graph_data node
        /// in the file, whether or not that node was in range. It returns 0 when there is no file
        /// or no nodes.
        /// </summary>
        private int GetGraphCacheLastRecordID(int website_id, syralin.stats.GraphType _Type)
        {
            // Stays 0 unless at least one graph_data node is read.
            int retIn = 0;
            // _GraphItems is cleared before reading, so a missing or unreadable cache leaves it
            // empty.
            _GraphItems.Clear();
            try
            {
                // One file per website and graph type. For example, website id 42 with
                // Unique_Visitors gives 42_Unique_Visitors.xml.
                string sPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\GraphCACHE\\" + website_id.ToString() + "_" + _Type.ToString() + ".xml";
                string strXml = "";
                StreamReader sr = null;
                // The cache is filtered by the picker range, not by _Start and _Stop, widened to
                // whole days as in the request paths.
                DateTime from = dateTimePicker1.Value;
                DateTime to = dateTimePicker2.Value;
                string pickerStart = from.Month.ToString() + "/" + from.Day.ToString() + "/" + from.Year.ToString() + " 12:00:00 AM";
                string pickerEnd = to.Month.ToString() + "/" + to.Day.ToString() + "/" + to.Year.ToString() + " 11:59:59 PM";
                // Example: pickers on 3/5 14:20 and 3/9 08:00 give 3/5 12:00:00 AM through 3/9
                // 11:59:59 PM.
                from = Convert.ToDateTime(pickerStart);
                to = Convert.ToDateTime(pickerEnd);
                // Without a file, strXml stays empty and the method returns 0 with _GraphItems
                // already cleared.
                if (File.Exists(sPath))
                {
                    sr = new StreamReader(sPath);
                    strXml = sr.ReadToEnd();
                    // The reader is closed straight after reading, so the file is not held open
                    // while the XML is parsed.
                    sr.Close();
                    sr = null;

                }
                if (strXml.Length > 0)
                {
                    XmlDocument xml1 = new XmlDocument();
                    xml1.XmlResolver = null;
                    // The cache file holds bare graph_data elements with no root. They are wrapped
                    // in an <xml> element so that LoadXml accepts them. Setting XmlResolver to
                    // null stops the document from fetching external resources.
                    xml1.LoadXml("<xml>\r\n" + strXml + "</xml>");

                    foreach (XmlNode xn in xml1.SelectNodes("//graph_data"))
                    {
                        // retIn is overwritten for every node in document order, whether or not
                        // the node passes the date filter. CacheGraph writes in ascending id
                        // order, so for a file it wrote, this is the highest id.
                        retIn = Convert.ToInt32(xn.Attributes["id"].Value);
                        DateTime sDate = Convert.ToDateTime(xn.Attributes["date"].Value);
                        // Each cached date is moved to 11:59:59 AM on its own day. The comparison
                        // against the midnight-to-11:59:59 PM range is then by calendar day alone.
                        string strDate = (sDate.Month.ToString() + "/" + sDate.Day.ToString() + "/" + sDate.Year.ToString() + " 11:59:59 AM");
                        // Example: a cached 3/9 at 6:30 PM becomes 3/9 11:59:59 AM and falls
                        // inside a range ending 3/9 11:59:59 PM.
                        sDate = Convert.ToDateTime(strDate);
                        if ((sDate >= from) && (sDate <= to))
                        {
                            // Only id, date and the three value attributes are restored.
                            // IntervalType, IntervalMetric and count are not read from the cache
                            // and keep their initial values in a new GraphItem.
                            syralin.stats.GraphItem g = new SyraLin.syralin.stats.GraphItem();
                            g.ID = Convert.ToInt32(xn.Attributes["id"].Value);
                            g.Date = Convert.ToDateTime(xn.Attributes["date"].Value);
                            g.Value1 = (xn.Attributes["value1"].Value);
                            g.Value2 = (xn.Attributes["value2"].Value);
                            g.Value3 = (xn.Attributes["value3"].Value);
                            // The Contains check only skips an item that is already present in
                            // _GraphItems. Each item created here is new.
                            if (!_GraphItems.Contains(g))
                            {
                                _GraphItems.Add(g);
                            }
                            g = null;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
            // A read or parse error ends the loop early. Items loaded before the error stay in
            // _GraphItems, and retIn holds the last id read.
            return retIn;
        }

        //To store all records in the file
        private void CacheGraph(int website_id, syralin.stats.GraphType _Type, GraphItems _GraphItems)
        {
            // Merges the given items into the cache file for the website and graph type and
            // rewrites the whole file. The parameter _GraphItems hides the form's field of the
            // same name, so only the list passed in is merged.
            try
            {
                string sPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\GraphCACHE\\" + website_id.ToString() + "_" + _Type.ToString() + ".xml";
                string strXml = "";
                StreamReader sr = null;
                StreamWriter sw = null;
                // SortedList orders the records by ID, so the rewritten file is in ascending ID
                // order.
                SortedList arRecord = new SortedList();
                if (File.Exists(sPath))
                {
                    sr = new StreamReader(sPath);
                    strXml = sr.ReadToEnd();
                    sr.Close();
                    sr = null;

                }
                if (strXml.Length > 0)
                {
                    XmlDocument xml1 = new XmlDocument();
                    xml1.XmlResolver = null;
                    // The existing file is read back with the same root wrapping as in
                    // GetGraphCacheLastRecordID.
                    xml1.LoadXml("<xml>\r\n" + strXml + "</xml>");
                    foreach (XmlNode xn in xml1.SelectNodes("//graph_data"))
                    {
                        syralin.stats.GraphItem g = new SyraLin.syralin.stats.GraphItem();
                        g.ID = Convert.ToInt32(xn.Attributes["id"].Value);
                        g.Date = Convert.ToDateTime(xn.Attributes["date"].Value);
                        g.Value1 = (xn.Attributes["value1"].Value);
                        g.Value2 = (xn.Attributes["value2"].Value);
                        g.Value3 = (xn.Attributes["value3"].Value);
                        // When a file holds the same id twice, the first node wins and the later
                        // ones disappear at the rewrite.
                        if (!arRecord.ContainsKey(g.ID))
                        {
                            arRecord.Add(g.ID, g);
                        }
                    }
                    xml1 = null;
                }
                strXml = "";
                // Incoming items are added after the file records, so an id already in the file
                // keeps its stored values and the incoming version is ignored.
                for (int i = 0; i < _GraphItems.Count; i++)
                {
                    // Entries that are not GraphItem objects are skipped. An entry whose ID is
                    // already in the file or earlier in the list is also skipped.
                    if((_GraphItems.IndexOf(i) as syralin.stats.GraphItem) != null && !arRecord.ContainsKey((_GraphItems.IndexOf(i) as syralin.stats.GraphItem).ID))
                    {
                        arRecord.Add((_GraphItems.IndexOf(i) as syralin.stats.GraphItem).ID, (_GraphItems.IndexOf(i) as syralin.stats.GraphItem));
                    }                   
                }

                // GetValueList returns values in key order, which gives the ascending-id file that
                // GetGraphCacheLastRecordID relies on for its last id.
                foreach (syralin.stats.GraphItem g in arRecord.GetValueList())
                {
                    // Dates are written with the culture in effect at the time of the call.
                    // GetGraphCacheLastRecordID parses them back with Convert.ToDateTime.
                    strXml += "<graph_data id=\"" + g.ID + "\" date=\"" + g.Date + "\" value1=\"" + g.Value1 + "\" value2=\"" + g.Value2 + "\" value3=\"" + g.Value3 + "\"></graph_data>\r\n";
                }
                // The file is rewritten in full, and only when at least one record exists, so an
                // empty merge leaves any existing file unchanged.
                if (strXml.Length > 0)
                {
                    // The false argument overwrites the file instead of appending. That is why the
                    // old records were merged into arRecord first.
                    sw = new StreamWriter(sPath, false);
                    sw.Write(strXml);
                    sw.Flush();
                    sw.Close();
                }
                sw = null;
                arRecord = null;
            }
            catch (System.Exception ex)
            {
                // Any read, parse or write error is swallowed and the method returns.
                ex.ToString();
            }
        }

        /// <summary>
        /// After a Yes answer, deletes the cached files for every website and graph type at once.
        /// </summary>
        private void ClearCache_Click(object sender, EventArgs e)
        {            
            // Any answer other than Yes leaves the cache untouched.
            if (DialogResult.Yes == MessageBox.Show("Are you sure you would like to delete all your stat data?", "Clear Stat Data?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                try
                {
                    string sPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\GraphCACHE";
                    if (Directory.Exists(sPath))
                    {
                        // The whole cache folder is deleted recursively. It is recreated only by
                        // GraphCacheCheck, which runs in the first constructor.
                        Directory.Delete(sPath, true);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Replaces the grid's own sorting for every column.
        /// </summary>
        private void dataGridStatResults_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                // The cell values are turned into text and parsed with the thread's current
                // culture, the same culture in effect when BuildDataGrid wrote them.
                if (e.Column.Index == 0)
                {
                    // The first column is compared as dates. Every other column is compared as
                    // text, so a count of "10" sorts before "9". If either cell fails to parse,
                    // SortResult keeps its default of 0.
                    e.SortResult = DateTime.Compare(DateTime.Parse(e.CellValue1.ToString()), DateTime.Parse(e.CellValue2.ToString()));
                }
                else
                {
                    // String.Compare here compares the cells' text with culture-sensitive rules.
                    e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
                }
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
            // The event is marked handled even after a failure, so the grid never falls back to
            // its own comparison.
            e.Handled = true;
        }

        /// <summary>
        /// Both date picker handlers are empty, so changing or typing into a picker has no effect
        /// until a button is clicked.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dateTimePicker2_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// This also runs when frmGraphs_Load sets SelectedIndex to 0, so the initial state of the
        /// moving graph button is decided here.
        /// </summary>
        private void cmbGraphType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 0 can enable the moving graph button, and only when that item is
            // Unique_Visitors. In operator mode, Unique_Visitors is excluded from the list, so the
            // button stays disabled.
            switch (cmbGraphType.SelectedIndex)
            {
                case 0:
                    if ((cmbGraphType.SelectedItem).ToString() == "Unique_Visitors")
                    {
                        btnMovingGraph.Enabled = true;
                    }
                    else
                    {
                        btnMovingGraph.Enabled = false;
                    }
                    break;
                case 1:
                    btnMovingGraph.Enabled = false;
                    break;
                case 2:
                    btnMovingGraph.Enabled = false;
                    break;
                case 3:
                    btnMovingGraph.Enabled = false;
                    break;
                default:
                    btnMovingGraph.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Marks a moving graph as running and asks the parent form to start it, unless a download
        /// is already under way. It sends no request through this form's proxy.
        /// </summary>
        private void btnMovingGraph_Click(object sender, EventArgs e)
        {
            try
            {
                if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag.ToLower() != "en-us")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                }

                // The button is disabled before the parent is contacted, so it is off while the
                // start is in progress.
                btnMovingGraph.Enabled = false;
                // With the flag set, any BuildGraph call keeps the current chart until a
                // completion handler clears the flag.
                isMovingGraph = true;
                // The website id is stored on this form before the main form is asked to start the
                // moving graph.
                btnMgWebsiteId = ((oWebsite)_frmMain.CS_AGSXMPP_Client.Websites[cmbWebsite.SelectedIndex]).ID;
                // IsMovingGraphDownloading prevents a second moving graph download from being started while
                // one is already running.
                if (!_frmMain.IsMovingGraphDownloading)
                {
                    _frmMain.StartingMovingGraph();
                }
            }
            catch (System.Exception ex)
            {
                // On failure, the button is re-enabled so that the user can retry.
                MessageBox.Show(ex.Message.ToString());
                btnMovingGraph.Enabled = true;
            }
            // The restore comes after the try/catch, so it runs whether or not the start
            // succeeded.
            if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag != this._UICulture)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(this._UICulture);
            }
        }

        /// <summary>
        /// Only the thread culture is handled on closing, and any error while restoring it is
        /// ignored.
        /// </summary>
        private void frmGraphs_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The culture saved on load is put back when the form closes, in case a handler
                // was interrupted before restoring it.
                if (Thread.CurrentThread.CurrentCulture.IetfLanguageTag != this._UICulture)
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(this._UICulture);
                }
            }
            catch
            {
            }
        }

    }
}
