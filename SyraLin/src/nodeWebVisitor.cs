/*
 * Builds an AdvTree node for one web visitor: it shows the visitor's IP, is named from the
 * visitor's unique ID, and holds one collapsed child row with the visit start time and four URLs
 * under matching column headers. UpdateVisitorData later swaps the stored visitor object.
 */
namespace SyraLin
{
    public class nodeWebVisitor : DevComponents.AdvTree.Node
    {
        private System.Timers.Timer timerElapsedVisitTime;

        private CSAPIOBJRef.APIObjects.oWebVisitor WebVisitor
        {
            get;
            set;
        }
        public nodeWebVisitor(CSAPIOBJRef.APIObjects.oWebVisitor oWebVisitor)
        {
            this.WebVisitor = oWebVisitor;

            this.Expanded = false;

            this.ImageIndex = 1;

            this.Text = WebVisitor.IP;
            // The name is "node" followed by the unique ID, so ID 42 gives "node42".
            this.Name = "node" + oWebVisitor.Visitor_UniqueID;

            this.DragDropEnabled = false;
            this.NodesColumns.Add(new DevComponents.AdvTree.ColumnHeader("Visit Start"));
            this.NodesColumns.Add(new DevComponents.AdvTree.ColumnHeader("Current Page"));
            this.NodesColumns.Add(new DevComponents.AdvTree.ColumnHeader("Current Referring Page"));
            this.NodesColumns.Add(new DevComponents.AdvTree.ColumnHeader("Inital Landing Page"));
            this.NodesColumns.Add(new DevComponents.AdvTree.ColumnHeader("Inital Referring Page"));

            // Widths follow the order the headers were added: 150 for the start time, 200 for each
            // URL column.
            this.NodesColumns[0].Width.Absolute = 150;
            this.NodesColumns[1].Width.Absolute = 200;
            this.NodesColumns[2].Width.Absolute = 200;
            this.NodesColumns[3].Width.Absolute = 200;
            this.NodesColumns[4].Width.Absolute = 200;

            DevComponents.AdvTree.Node n = new DevComponents.AdvTree.Node();
            n.Text = WebVisitor.VisitArriveTimeDate.ToString();
            // Cells go in the same order as the headers above, so each URL lines up under its own
            // column.
            n.Cells.Add(new DevComponents.AdvTree.Cell(WebVisitor.CurrentURL));
            n.Cells.Add(new DevComponents.AdvTree.Cell(WebVisitor.ReferringURL));
            n.Cells.Add(new DevComponents.AdvTree.Cell(WebVisitor.InitialLandingPage));
            n.Cells.Add(new DevComponents.AdvTree.Cell(WebVisitor.InitialReferringURL));

            this.Nodes.Add(n);
        }
        ~nodeWebVisitor()
        {
            WebVisitor = null;
        }
        public void UpdateVisitorData(CSAPIOBJRef.APIObjects.oWebVisitor oWebVisitor)
        {
            this.WebVisitor = oWebVisitor;
        }
    }
}
