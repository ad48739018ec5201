namespace SyraLin.UserControls {
    partial class ctrlStatChart {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            dotnetCHARTING.WinForms.ChartArea chartArea1 = new dotnetCHARTING.WinForms.ChartArea();
            dotnetCHARTING.WinForms.Background background1 = new dotnetCHARTING.WinForms.Background();
            dotnetCHARTING.WinForms.Element element1 = new dotnetCHARTING.WinForms.Element();
            dotnetCHARTING.WinForms.SubValue subValue1 = new dotnetCHARTING.WinForms.SubValue();
            dotnetCHARTING.WinForms.Line line1 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Hotspot hotspot1 = new dotnetCHARTING.WinForms.Hotspot();
            dotnetCHARTING.WinForms.LegendEntry legendEntry1 = new dotnetCHARTING.WinForms.LegendEntry();
            dotnetCHARTING.WinForms.Background background2 = new dotnetCHARTING.WinForms.Background();
            dotnetCHARTING.WinForms.Line line2 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Hotspot hotspot2 = new dotnetCHARTING.WinForms.Hotspot();
            dotnetCHARTING.WinForms.Line line3 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Label label1 = new dotnetCHARTING.WinForms.Label();
            dotnetCHARTING.WinForms.Truncation truncation1 = new dotnetCHARTING.WinForms.Truncation();
            dotnetCHARTING.WinForms.LegendBox legendBox1 = new dotnetCHARTING.WinForms.LegendBox();
            dotnetCHARTING.WinForms.Background background3 = new dotnetCHARTING.WinForms.Background();
            dotnetCHARTING.WinForms.LegendEntry legendEntry2 = new dotnetCHARTING.WinForms.LegendEntry();
            dotnetCHARTING.WinForms.Background background4 = new dotnetCHARTING.WinForms.Background();
            dotnetCHARTING.WinForms.Line line4 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Hotspot hotspot3 = new dotnetCHARTING.WinForms.Hotspot();
            dotnetCHARTING.WinForms.Label label2 = new dotnetCHARTING.WinForms.Label();
            dotnetCHARTING.WinForms.Truncation truncation2 = new dotnetCHARTING.WinForms.Truncation();
            dotnetCHARTING.WinForms.LegendEntry legendEntry3 = new dotnetCHARTING.WinForms.LegendEntry();
            dotnetCHARTING.WinForms.Background background5 = new dotnetCHARTING.WinForms.Background();
            dotnetCHARTING.WinForms.Line line5 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Hotspot hotspot4 = new dotnetCHARTING.WinForms.Hotspot();
            dotnetCHARTING.WinForms.Line line6 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Line line7 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Shadow shadow1 = new dotnetCHARTING.WinForms.Shadow();
            dotnetCHARTING.WinForms.Line line8 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Shadow shadow2 = new dotnetCHARTING.WinForms.Shadow();
            dotnetCHARTING.WinForms.Box box1 = new dotnetCHARTING.WinForms.Box();
            dotnetCHARTING.WinForms.Background background6 = new dotnetCHARTING.WinForms.Background();
            dotnetCHARTING.WinForms.Line line9 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Label label3 = new dotnetCHARTING.WinForms.Label();
            dotnetCHARTING.WinForms.Truncation truncation3 = new dotnetCHARTING.WinForms.Truncation();
            dotnetCHARTING.WinForms.Line line10 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Shadow shadow3 = new dotnetCHARTING.WinForms.Shadow();
            dotnetCHARTING.WinForms.Axis axis1 = new dotnetCHARTING.WinForms.Axis();
            dotnetCHARTING.WinForms.AxisTick axisTick1 = new dotnetCHARTING.WinForms.AxisTick();
            dotnetCHARTING.WinForms.Line line11 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Line line12 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.AxisTick axisTick2 = new dotnetCHARTING.WinForms.AxisTick();
            dotnetCHARTING.WinForms.Line line13 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Line line14 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.ScaleRange scaleRange1 = new dotnetCHARTING.WinForms.ScaleRange();
            dotnetCHARTING.WinForms.Line line15 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.AxisTick axisTick3 = new dotnetCHARTING.WinForms.AxisTick();
            dotnetCHARTING.WinForms.Line line16 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Line line17 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Axis axis2 = new dotnetCHARTING.WinForms.Axis();
            dotnetCHARTING.WinForms.AxisTick axisTick4 = new dotnetCHARTING.WinForms.AxisTick();
            dotnetCHARTING.WinForms.Line line18 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Line line19 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.AxisTick axisTick5 = new dotnetCHARTING.WinForms.AxisTick();
            dotnetCHARTING.WinForms.Line line20 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Line line21 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.ScaleRange scaleRange2 = new dotnetCHARTING.WinForms.ScaleRange();
            dotnetCHARTING.WinForms.Line line22 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.AxisTick axisTick6 = new dotnetCHARTING.WinForms.AxisTick();
            dotnetCHARTING.WinForms.Line line23 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Line line24 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Axis axis3 = new dotnetCHARTING.WinForms.Axis();
            dotnetCHARTING.WinForms.AxisTick axisTick7 = new dotnetCHARTING.WinForms.AxisTick();
            dotnetCHARTING.WinForms.Line line25 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Line line26 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.ScaleRange scaleRange3 = new dotnetCHARTING.WinForms.ScaleRange();
            dotnetCHARTING.WinForms.Line line27 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.AxisTick axisTick8 = new dotnetCHARTING.WinForms.AxisTick();
            dotnetCHARTING.WinForms.Line line28 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Line line29 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Element element2 = new dotnetCHARTING.WinForms.Element();
            dotnetCHARTING.WinForms.SubValue subValue2 = new dotnetCHARTING.WinForms.SubValue();
            dotnetCHARTING.WinForms.Line line30 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Hotspot hotspot5 = new dotnetCHARTING.WinForms.Hotspot();
            dotnetCHARTING.WinForms.LegendEntry legendEntry4 = new dotnetCHARTING.WinForms.LegendEntry();
            dotnetCHARTING.WinForms.Background background7 = new dotnetCHARTING.WinForms.Background();
            dotnetCHARTING.WinForms.Line line31 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Hotspot hotspot6 = new dotnetCHARTING.WinForms.Hotspot();
            dotnetCHARTING.WinForms.SmartLabel smartLabel1 = new dotnetCHARTING.WinForms.SmartLabel();
            dotnetCHARTING.WinForms.Line line32 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Truncation truncation4 = new dotnetCHARTING.WinForms.Truncation();
            dotnetCHARTING.WinForms.Shadow shadow4 = new dotnetCHARTING.WinForms.Shadow();
            dotnetCHARTING.WinForms.Truncation truncation5 = new dotnetCHARTING.WinForms.Truncation();
            dotnetCHARTING.WinForms.ChartArea chartArea2 = new dotnetCHARTING.WinForms.ChartArea();
            dotnetCHARTING.WinForms.Background background8 = new dotnetCHARTING.WinForms.Background();
            dotnetCHARTING.WinForms.Element element3 = new dotnetCHARTING.WinForms.Element();
            dotnetCHARTING.WinForms.SubValue subValue3 = new dotnetCHARTING.WinForms.SubValue();
            dotnetCHARTING.WinForms.Line line33 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Hotspot hotspot7 = new dotnetCHARTING.WinForms.Hotspot();
            dotnetCHARTING.WinForms.LegendEntry legendEntry5 = new dotnetCHARTING.WinForms.LegendEntry();
            dotnetCHARTING.WinForms.Background background9 = new dotnetCHARTING.WinForms.Background();
            dotnetCHARTING.WinForms.Line line34 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Hotspot hotspot8 = new dotnetCHARTING.WinForms.Hotspot();
            dotnetCHARTING.WinForms.Line line35 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Label label4 = new dotnetCHARTING.WinForms.Label();
            dotnetCHARTING.WinForms.Truncation truncation6 = new dotnetCHARTING.WinForms.Truncation();
            dotnetCHARTING.WinForms.Line line36 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Shadow shadow5 = new dotnetCHARTING.WinForms.Shadow();
            dotnetCHARTING.WinForms.Box box2 = new dotnetCHARTING.WinForms.Box();
            dotnetCHARTING.WinForms.Background background10 = new dotnetCHARTING.WinForms.Background();
            dotnetCHARTING.WinForms.Line line37 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Label label5 = new dotnetCHARTING.WinForms.Label();
            dotnetCHARTING.WinForms.Truncation truncation7 = new dotnetCHARTING.WinForms.Truncation();
            dotnetCHARTING.WinForms.Line line38 = new dotnetCHARTING.WinForms.Line();
            dotnetCHARTING.WinForms.Shadow shadow6 = new dotnetCHARTING.WinForms.Shadow();
            this.graph = new dotnetCHARTING.WinForms.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.graph)).BeginInit();
            this.SuspendLayout();
            // 
            // graph
            // 
            this.graph.Application = "";
            this.graph.ApplicationDNC = "";
            this.graph.Background.Color = System.Drawing.Color.White;
            this.graph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            background1.Color = System.Drawing.Color.FromArgb(232, 235, 238);
            chartArea1.Background = background1;
            element1.DefaultSubValue = subValue1;
            line1.Color = System.Drawing.Color.FromArgb(93, 28, 59);
            line1.Length = 4;
            subValue1.Line = line1;
            element1.Hotspot = hotspot1;
            legendEntry1.Background = background2;
            line2.Color = System.Drawing.Color.Empty;
            legendEntry1.DividerLine = line2;
            legendEntry1.Hotspot = hotspot2;
            element1.LegendEntry = legendEntry1;
            element1.XAxisTick = null;
            element1.YAxisTick = null;
            chartArea1.DefaultElement = element1;
            line3.Color = System.Drawing.Color.LightGray;
            chartArea1.InteriorLine = line3;
            label1.Font = new System.Drawing.Font("Tahoma", 8F);
            label1.Truncation = truncation1;
            chartArea1.Label = label1;
            background3.Color = System.Drawing.Color.FromArgb(255, 255, 219);
            legendBox1.Background = background3;
            legendBox1.CornerBottomRight = dotnetCHARTING.WinForms.BoxCorner.Round;
            legendEntry2.Background = background4;
            line4.Color = System.Drawing.Color.Empty;
            legendEntry2.DividerLine = line4;
            legendEntry2.Hotspot = hotspot3;
            label2.Truncation = truncation2;
            legendEntry2.LabelStyle = label2;
            legendBox1.DefaultEntry = legendEntry2;
            legendEntry3.Background = background5;
            line5.Color = System.Drawing.Color.Gray;
            legendEntry3.DividerLine = line5;
            legendEntry3.Hotspot = hotspot4;
            legendEntry3.Name = "Name";
            legendEntry3.SortOrder = -1;
            legendEntry3.Value = "Value";
            legendEntry3.Visible = false;
            legendBox1.HeaderEntry = legendEntry3;
            line6.Color = System.Drawing.Color.FromArgb(70, 128, 128, 128);
            legendBox1.InteriorLine = line6;
            legendBox1.LabelStyle = label2;
            line7.Color = System.Drawing.Color.Gray;
            legendBox1.Line = line7;
            legendBox1.Padding = 4;
            legendBox1.Shadow = shadow1;
            legendBox1.Visible = true;
            chartArea1.LegendBox = legendBox1;
            line8.Color = System.Drawing.Color.Gray;
            chartArea1.Line = line8;
            chartArea1.Shadow = shadow2;
            chartArea1.StartDateOfYear = new System.DateTime(((long)(0)));
            background6.Color = System.Drawing.Color.FromArgb(255, 255, 219);
            box1.Background = background6;
            line9.Color = System.Drawing.Color.FromArgb(70, 128, 128, 128);
            box1.InteriorLine = line9;
            label3.Color = System.Drawing.Color.FromArgb(97, 45, 38);
            label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            label3.Truncation = truncation3;
            box1.Label = label3;
            line10.Color = System.Drawing.Color.Gray;
            box1.Line = line10;
            box1.Position = dotnetCHARTING.WinForms.TitleBoxPosition.Top;
            box1.Shadow = shadow3;
            box1.Visible = true;
            chartArea1.TitleBox = box1;
            axis1.CombinedElementsCalculation = dotnetCHARTING.WinForms.Calculation.None;
            line11.Color = System.Drawing.Color.FromArgb(150, 211, 211, 211);
            line11.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            axisTick1.GridLine = line11;
            line12.Color = System.Drawing.Color.Gray;
            line12.Length = 2;
            axisTick1.Line = line12;
            axisTick1.ValueLow = double.NaN;
            axis1.DefaultMinorTick = axisTick1;
            line13.Color = System.Drawing.Color.LightGray;
            axisTick2.GridLine = line13;
            line14.Length = 3;
            axisTick2.Line = line14;
            axisTick2.ValueLow = double.NaN;
            axis1.DefaultTick = axisTick2;
            axis1.LabelMarker = null;
            axis1.LogarithmicBase = 10D;
            axis1.OverlappingCircularLabelSeparator = " & ";
            axis1.RadarMode = dotnetCHARTING.WinForms.RadarMode.False;
            axis1.ScaleBreakStyle = dotnetCHARTING.WinForms.ScaleBreakStyle.CrackHorizontal;
            scaleRange1.ValueLow = double.NaN;
            axis1.ScaleRange = scaleRange1;
            axis1.TickLabelAngle = 45F;
            axis1.TickLabelSeparatorLine = line15;
            line16.Color = System.Drawing.Color.Red;
            axisTick3.GridLine = line16;
            line17.Length = 3;
            axisTick3.Line = line17;
            axisTick3.ValueLow = double.NaN;
            axis1.ZeroTick = axisTick3;
            chartArea1.XAxis = axis1;
            axis2.CombinedElementsCalculation = dotnetCHARTING.WinForms.Calculation.None;
            line18.Color = System.Drawing.Color.FromArgb(150, 211, 211, 211);
            line18.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            axisTick4.GridLine = line18;
            line19.Color = System.Drawing.Color.Gray;
            line19.Length = 2;
            axisTick4.Line = line19;
            axisTick4.ValueLow = double.NaN;
            axis2.DefaultMinorTick = axisTick4;
            line20.Color = System.Drawing.Color.LightGray;
            axisTick5.GridLine = line20;
            line21.Length = 3;
            axisTick5.Line = line21;
            axisTick5.ValueLow = double.NaN;
            axis2.DefaultTick = axisTick5;
            axis2.LabelMarker = null;
            axis2.LogarithmicBase = 10D;
            axis2.OverlappingCircularLabelSeparator = " & ";
            axis2.RadarMode = dotnetCHARTING.WinForms.RadarMode.False;
            axis2.ScaleBreakStyle = dotnetCHARTING.WinForms.ScaleBreakStyle.CrackHorizontal;
            scaleRange2.ValueLow = double.NaN;
            axis2.ScaleRange = scaleRange2;
            axis2.TickLabelAngle = 45F;
            axis2.TickLabelSeparatorLine = line22;
            line23.Color = System.Drawing.Color.Red;
            axisTick6.GridLine = line23;
            line24.Length = 3;
            axisTick6.Line = line24;
            axisTick6.Value = ((object)(0));
            axisTick6.ValueHigh = ((object)(0));
            axisTick6.ValueLow = ((object)(0));
            axis2.ZeroTick = axisTick6;
            chartArea1.YAxis = axis2;
            this.graph.ChartArea = chartArea1;
            this.graph.Cursor = System.Windows.Forms.Cursors.Hand;
            this.graph.DataGrid = null;
            axis3.CombinedElementsCalculation = dotnetCHARTING.WinForms.Calculation.None;
            line25.Color = System.Drawing.Color.LightGray;
            axisTick7.GridLine = line25;
            line26.Length = 3;
            axisTick7.Line = line26;
            axisTick7.ValueLow = double.NaN;
            axis3.DefaultTick = axisTick7;
            axis3.LabelMarker = null;
            axis3.LogarithmicBase = 10D;
            axis3.OverlappingCircularLabelSeparator = " & ";
            axis3.RadarMode = dotnetCHARTING.WinForms.RadarMode.False;
            axis3.ScaleBreakStyle = dotnetCHARTING.WinForms.ScaleBreakStyle.CrackHorizontal;
            scaleRange3.ValueLow = double.NaN;
            axis3.ScaleRange = scaleRange3;
            axis3.TickLabelAngle = 45F;
            axis3.TickLabelSeparatorLine = line27;
            line28.Color = System.Drawing.Color.Red;
            axisTick8.GridLine = line28;
            line29.Length = 3;
            axisTick8.Line = line29;
            axisTick8.ValueLow = double.NaN;
            axis3.ZeroTick = axisTick8;
            this.graph.DefaultAxis = axis3;
            this.graph.DefaultCultureName = "";
            line30.Color = System.Drawing.Color.FromArgb(93, 28, 59);
            line30.Length = 4;
            subValue2.Line = line30;
            element2.DefaultSubValue = subValue2;
            element2.Hotspot = hotspot5;
            legendEntry4.Background = background7;
            line31.Color = System.Drawing.Color.Empty;
            legendEntry4.DividerLine = line31;
            legendEntry4.Hotspot = hotspot6;
            element2.LegendEntry = legendEntry4;
            smartLabel1.Color = System.Drawing.Color.Empty;
            line32.Color = System.Drawing.Color.Transparent;
            smartLabel1.Line = line32;
            smartLabel1.Truncation = truncation4;
            element2.SmartLabel = smartLabel1;
            element2.XAxisTick = null;
            element2.YAxisTick = null;
            this.graph.DefaultElement = element2;
            this.graph.DefaultShadow = shadow4;
            this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph.Location = new System.Drawing.Point(0, 0);
            this.graph.Name = "graph";
            this.graph.NoDataLabel.Text = "No Data";
            this.graph.NoDataLabel.Truncation = truncation5;
            this.graph.Palette = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(156, 154, 255),
        System.Drawing.Color.FromArgb(156, 48, 99),
        System.Drawing.Color.FromArgb(255, 255, 206),
        System.Drawing.Color.FromArgb(206, 255, 255),
        System.Drawing.Color.FromArgb(99, 0, 99),
        System.Drawing.Color.FromArgb(255, 130, 132),
        System.Drawing.Color.FromArgb(0, 101, 206),
        System.Drawing.Color.FromArgb(206, 207, 255),
        System.Drawing.Color.FromArgb(0, 0, 132),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(255, 255, 0),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(132, 0, 132),
        System.Drawing.Color.FromArgb(132, 0, 0),
        System.Drawing.Color.FromArgb(0, 130, 132),
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(0, 207, 255),
        System.Drawing.Color.FromArgb(206, 255, 255),
        System.Drawing.Color.FromArgb(206, 255, 206),
        System.Drawing.Color.FromArgb(255, 255, 156),
        System.Drawing.Color.FromArgb(156, 207, 255),
        System.Drawing.Color.FromArgb(255, 154, 206),
        System.Drawing.Color.FromArgb(206, 154, 255),
        System.Drawing.Color.FromArgb(255, 207, 156),
        System.Drawing.Color.FromArgb(49, 101, 255),
        System.Drawing.Color.FromArgb(49, 207, 206),
        System.Drawing.Color.FromArgb(156, 207, 0),
        System.Drawing.Color.FromArgb(255, 207, 0),
        System.Drawing.Color.FromArgb(255, 154, 0),
        System.Drawing.Color.FromArgb(255, 101, 0),
        System.Drawing.Color.FromArgb(99, 101, 156),
        System.Drawing.Color.FromArgb(148, 150, 148),
        System.Drawing.Color.FromArgb(0, 48, 99),
        System.Drawing.Color.FromArgb(49, 154, 99),
        System.Drawing.Color.FromArgb(0, 48, 0),
        System.Drawing.Color.FromArgb(49, 48, 0),
        System.Drawing.Color.FromArgb(156, 48, 0),
        System.Drawing.Color.FromArgb(156, 48, 99),
        System.Drawing.Color.FromArgb(49, 48, 156),
        System.Drawing.Color.FromArgb(49, 48, 49),
        System.Drawing.Color.FromArgb(0, 0, 0),
        System.Drawing.Color.FromArgb(255, 255, 255),
        System.Drawing.Color.FromArgb(255, 0, 0),
        System.Drawing.Color.FromArgb(0, 255, 0),
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(255, 255, 0),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(132, 0, 0),
        System.Drawing.Color.FromArgb(0, 130, 0),
        System.Drawing.Color.FromArgb(0, 0, 132),
        System.Drawing.Color.FromArgb(132, 130, 0),
        System.Drawing.Color.FromArgb(132, 0, 132),
        System.Drawing.Color.FromArgb(0, 130, 132),
        System.Drawing.Color.FromArgb(198, 195, 198),
        System.Drawing.Color.FromArgb(132, 130, 132)};
            this.graph.Size = new System.Drawing.Size(568, 256);
            this.graph.SmartLabelLine = line32;
            this.graph.SmartPaletteAutoSync = false;
            this.graph.StartDateOfYear = new System.DateTime(((long)(0)));
            this.graph.TabIndex = 2;
            this.graph.TempDirectory = "C:\\Users\\builduser\\AppData\\Local\\Temp\\";
            this.graph.ToolTipTemplate = "";
            this.graph.Use3D = true;
            this.graph.UseFile = false;
            background8.Color = System.Drawing.Color.FromArgb(232, 235, 238);
            chartArea2.Background = background8;
            line33.Length = 4;
            subValue3.Line = line33;
            element3.DefaultSubValue = subValue3;
            element3.Hotspot = hotspot7;
            legendEntry5.Background = background9;
            line34.Color = System.Drawing.Color.Empty;
            legendEntry5.DividerLine = line34;
            legendEntry5.Hotspot = hotspot8;
            element3.LegendEntry = legendEntry5;
            element3.XAxisTick = null;
            element3.YAxisTick = null;
            chartArea2.DefaultElement = element3;
            line35.Color = System.Drawing.Color.LightGray;
            chartArea2.InteriorLine = line35;
            label4.Font = new System.Drawing.Font("Tahoma", 8F);
            label4.Truncation = truncation6;
            chartArea2.Label = label4;
            chartArea2.LegendBox = null;
            line36.Color = System.Drawing.Color.Gray;
            chartArea2.Line = line36;
            chartArea2.Shadow = shadow5;
            chartArea2.StartDateOfYear = new System.DateTime(((long)(0)));
            background10.Color = System.Drawing.Color.FromArgb(255, 255, 219);
            box2.Background = background10;
            line37.Color = System.Drawing.Color.FromArgb(70, 128, 128, 128);
            box2.InteriorLine = line37;
            label5.Color = System.Drawing.Color.FromArgb(97, 45, 38);
            label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            label5.Truncation = truncation7;
            box2.Label = label5;
            line38.Color = System.Drawing.Color.Gray;
            box2.Line = line38;
            box2.Shadow = shadow6;
            box2.Visible = true;
            chartArea2.TitleBox = box2;
            chartArea2.XAxis = axis1;
            this.graph.VolumeArea = chartArea2;
            this.graph.VolumeTimeInterval = dotnetCHARTING.WinForms.TimeInterval.Hours;
            this.graph.Click += new System.EventHandler(this.graph_Click);
            // 
            // ctrlStatChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.graph);
            this.Name = "ctrlStatChart";
            this.Size = new System.Drawing.Size(568, 256);
            ((System.ComponentModel.ISupportInitialize)(this.graph)).EndInit();
            this.ResumeLayout(false);
        }


        #endregion

        private dotnetCHARTING.WinForms.Chart graph;
    }
}
