/*
 * Runs a settings page for editing canned chat greetings and canned responses. Both live in the
 * shared CS_ChatGreetings._dsetMessagesCat DataSet, where tblCategories holds category names and
 * tblMessages holds the messages. Loading starts in LoadCategories, which drops the cached DataSet
 * and asks LoadGreetingResponses to rebuild it. It then calls LoadCategoryTree, which sends the
 * greeting category's messages to the greetings grid and every other category's messages to the
 * responses grid. LoadCategoryTree also collects those other names into _ResponseCategories before
 * filling the row combos. Saving goes through SaveMessageCategories, which replaces stored
 * messages category by category from the grids; adding or deleting a category rewrites
 * tblCategories and reloads both grids, so grids, array and DataSet must stay in step.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using SyraLin;
using SyraLin.Objects.CannedResponses;

namespace SyraLin.UserControls.Setttings_Controls
{
    /// <summary>
    /// A UserControl with a left explorer bar and two panels stacked in the same spot. One panel
    /// holds the greetings grid; the other holds the responses grid plus the category add and
    /// delete controls. The grids are not data-bound: every load and save copies values between
    /// grid cells and DataRows by hand, so column names and cell order must match on both sides.
    /// </summary>
    public class ctlSettings_GreetingsResponsesMgmt : System.Windows.Forms.UserControl
    {
        #region "Private Controls And Variables"

        /// <summary>
        /// These column and table names must match the stored messages and categories DataSet. The
        /// Select filters repeat "strCategoryName" as a literal.
        /// </summary>
        const string strCategoryName = "strCategoryName";
        /// <summary>
        /// Written only to tblCategories rows, as true for a category name exactly equal to
        /// CannedGreetingMessage.
        /// </summary>
        const string isDefault = "isDefault";
        /// <summary>
        /// In tblMessages this holds a greeting's active flag. Response saves write a bool and
        /// greeting saves write text, and loading reads it back through ToString.
        /// </summary>
        const string isChecked = "isChecked";
        const string message = "message";
        const string tblCategories = "tblCategories";
        const string tblMessages = "tblMessages";
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.Panel panelCannedGreetings;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ExplorerBar explorerFeatureOnDemand;
        private DevComponents.DotNetBar.ButtonItem btnCannedGreetings;
        private DevComponents.DotNetBar.ButtonItem btnCannedResponses;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.Panel panelCannedResponses;
        private DevComponents.DotNetBar.ButtonX btnAddNewGreeting;
        private DevComponents.DotNetBar.ButtonX btnSaveAll;
        private DevComponents.DotNetBar.ButtonX btnAddNewResponse;
        private DevComponents.DotNetBar.ButtonX btnSaveResponses;
        private DevComponents.DotNetBar.Controls.CheckBoxX chk_EnableCannedGreetings;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgCannedGreetings;
        private DataGridViewImageColumn colDeleteGreeting;
        private DataGridViewCheckBoxColumn colActiveGreeting;
        private DataGridViewTextBoxColumn colGreetingMessage;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgCannedResponses;
        private DataGridViewImageColumn colDeleteResponse;
        private DataGridViewTextBoxColumn colResponseMessage;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem4;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem3;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem2;
        private DataGridViewComboBoxColumn colCategories;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNewCategory;
        private DevComponents.DotNetBar.ButtonX btnAddCategory;
        private DevComponents.DotNetBar.ButtonX btnDeleteCategory;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;

        /// <summary>
        /// A resource reader built on the resources of ctlSettings_ManageCannedMsgCategoriesMgmt,
        /// which supply the CannedGreetingMessage string in LoadCategories. InitializeComponent
        /// makes its own local reader for this control's resources.
        /// </summary>
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlSettings_ManageCannedMsgCategoriesMgmt));
        /// <summary>
        /// The category name that greetings are stored under. It stays empty until LoadCategories
        /// reads it. It is used by the greeting save, by the isDefault flag, and by the
        /// delete-category refusal.
        /// </summary>
        private string CannedGreetingMessage = string.Empty;
        frmMainhWnd MainForm;
        frmMainhWnd MainConsole;

        /// <summary>
        /// Holds the response category names in tblCategories row order, without the greeting
        /// category. It feeds the row combos, comboBoxEx1, and the category loop in
        /// SaveMessageCategories.
        /// </summary>
        object[] _ResponseCategories = null;

        /// <summary>
        /// These four branding values are set by HandlePrivateLabeling during construction.
        /// </summary>
        private System.Drawing.Icon _CompanyIcon;
        private string _html_url = "";
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";

        /// <summary>
        /// Disposes the designer component container only when called with disposing true. The base
        /// class then releases the control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region "Constructors"

        /// <summary>
        /// One constructor per host form type. Only MainForm or MainConsole is set; the other stays
        /// null.
        /// </summary>
        public ctlSettings_GreetingsResponsesMgmt(frmMainhWnd _MainForm)
        {
            // Must run first, because every grid, panel and button used by the calls below is
            // created here. A call made before it would meet null fields.
            InitializeComponent();

            MainForm = _MainForm;
            // Runs before loading; for one affiliate it restyles explorerFeatureOnDemand, which
            // needs the explorer bar built above.
            HandlePrivateLabeling();

            // Fills both grids and the delete combo from storage before the checkbox state is
            // applied.
            LoadCategories();
            // Assigning Checked may raise CheckedChangedEx, which only writes the same value back
            // to Settings.
            chk_EnableCannedGreetings.Checked = SyraLin.Settings.boolUseCannedMessages;
            // The designer gives this button an icon but no text, so this tooltip is its only
            // label.
            btnDeleteCategory.Tooltip = "Click to delete selected category";

        }

        #endregion "Constructors"

        #region "Control Events"

        /// <summary>
        /// The branch is chosen by the clicked item's Name. Renaming btnCannedGreetings or
        /// btnCannedResponses in the designer stops the switch from matching. Both panels share the
        /// same location and size, so BringToFront decides which one shows.
        /// </summary>
        private void mnuNavigate_Click(object sender, EventArgs e)
        {
            // Layout is suspended while the z-order changes so the panels are not laid out in
            // between. The Refresh below then repaints at once.
            this.SuspendLayout();
            // The cast assumes the sender is a ButtonItem, and the designer wires this handler
            // only to the two ButtonItems. A name matching neither case changes nothing.
            switch (((DevComponents.DotNetBar.ButtonItem)sender).Name)
            {
                case "btnCannedGreetings":   // Canned Greetings
                    panelCannedGreetings.BringToFront();
                    break;
                case "btnCannedResponses":   // Canned Responses
                    panelCannedResponses.BringToFront();
                    break;
            }
            this.ResumeLayout();
            this.Refresh();
        }

        /// <summary>
        /// Rebuilds both grids and the category list from storage. Unsaved edits in either grid are
        /// discarded.
        /// </summary>
        protected void LoadCategories()
        {
            // Any exception here is swallowed, so a failed load leaves only the rows and
            // categories built before the failure.
            try
            {
                // Rows are cleared first because the loaders only append. Without this, each
                // reload would duplicate every message.
                dgCannedGreetings.Rows.Clear();
                dgCannedResponses.Rows.Clear();
                txtNewCategory.Text = "";
                this._ResponseCategories = null;
                // Starts with one empty slot that LoadCategoryTree fills first. With no response
                // categories it stays at length 1 holding null.
                this._ResponseCategories = new object[1];

                // Read again on every load, before any category is compared with it or saved under
                // it.
                CannedGreetingMessage = resources.GetString("CannedGreetingMessage");

                // The cached DataSet is dropped before LoadGreetingResponses runs, so the grids
                // are built from what that call leaves in _dsetMessagesCat.
                if (CS_ChatGreetings._dsetMessagesCat != null) { CS_ChatGreetings._dsetMessagesCat = null; }
                // Called with the same canned_msgs_categories value that the WriteMsgsCategories
                // calls in this control use.
                CS_ChatGreetings.LoadGreetingResponses(CS_ChatGreetings.Greetings.canned_msgs_categories);

                LoadCategoryTree();
            }
            catch
            {
            }
        }

        private void LoadCategoryTree()
        {
            try
            {
                // Index of the next free slot in _ResponseCategories, and also the count of
                // response categories seen so far.
                int i = 0;
                if (CS_ChatGreetings._dsetMessagesCat != null)
                {
                    DataSet dset = CS_ChatGreetings._dsetMessagesCat;
                    if (dset != null)
                    {
                        // Category rows are visited in table order, which sets the order of
                        // _ResponseCategories and of the combo items.
                        DataTable dtable = dset.Tables[tblCategories];
                        // An empty table skips the loop and leaves _ResponseCategories as the one
                        // null slot set up in LoadCategories.
                        if (dtable.Rows.Count > 0)
                        {
                            foreach (DataRow drow in dtable.Rows)
                            {
                                // The greeting category is matched against this literal,
                                // case-insensitively. Its messages go to the greetings grid, and
                                // it is kept out of _ResponseCategories, so it never appears in
                                // any combo or in the delete list.
                                if (drow[strCategoryName].ToString().ToLower().Equals("Canned Greetings".ToLower()))
                                {
                                    LoadCannedGreetings(drow[strCategoryName].ToString());
                                    continue;
                                }
                                // Response rows are added before the full category list is known.
                                // Their combos get items only after this loop, in
                                // LoadComboBoxMessageCategories.
                                LoadCannedResponses(drow[strCategoryName].ToString());
                                // The first response category fills slot 0 of the preallocated
                                // array instead of growing it. Later ones go through the copy
                                // below.
                                if (i == 0)
                                {
                                    this._ResponseCategories[i] = new object();
                                    this._ResponseCategories[i] = drow[strCategoryName];
                                    i++;
                                    continue;
                                }
                                // Grows by one slot per category after the first, copying the old
                                // entries across. For 3 categories the lengths go 1, 2, 3.
                                object[] tmpStr = new object[this._ResponseCategories.Length + 1];
                                Array.Copy(this._ResponseCategories, tmpStr, Math.Min(this._ResponseCategories.Length, tmpStr.Length));
                                this._ResponseCategories = tmpStr;
                                this._ResponseCategories[i] = new object();
                                this._ResponseCategories[i] = drow[strCategoryName];
                                tmpStr = null;
                                i++;
                            }
                        }
                    }
                }
                // Runs after all rows exist, so every response row's combo gets the full list,
                // including categories read after the row's own.
                if (this._ResponseCategories != null)
                    if (this._ResponseCategories.Length > 0)
                    {
                        LoadComboBoxMessageCategories(this._ResponseCategories);
                    }

                // Both panels are repainted, whichever one is currently in front.
                panelCannedGreetings.Refresh();
                panelCannedResponses.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// Doubles single quotes so a name can sit inside a quoted DataTable.Select filter. For
        /// example, Bob's becomes Bob''s and the filter reads strCategoryName='Bob''s'. Null is
        /// returned unchanged.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends one greetings-grid row per stored message whose strCategoryName matches
        /// category_name. It only appends, so the caller clears the grid first. It reads the shared
        /// DataSet without changing it.
        /// </summary>
        private void LoadCannedGreetings(string category_name)
        {
            try
            {
                if (CS_ChatGreetings._dsetMessagesCat != null)
                {
                    DataSet dset = CS_ChatGreetings._dsetMessagesCat;
                    if (dset != null)
                    {
                        // The escaped name is placed inside single quotes, so a quote within a
                        // category name stays part of the literal.
                        string filter = "strCategoryName='" + EscapeFilterValue(category_name) +"'";
                        DataRow[] result = dset.Tables[tblMessages].Select(filter);
                        foreach (DataRow drow in result)
                        {
                            // Cells are added in the designer's column order: delete image, active
                            // check, message. The Cells[...] lookups by name and the index checks
                            // in the click handlers depend on that order.
                            DataGridViewRow drowdgv = new DataGridViewRow();

                            DataGridViewImageCell imageColumn = new DataGridViewImageCell();
                            imageColumn.ImageLayout = DataGridViewImageCellLayout.NotSet;
                            imageColumn.Style.SelectionBackColor = Color.White;
                            imageColumn.Style.SelectionForeColor = Color.White;
                            // Each row's delete image comes from a separate SysImage.ResizeImage
                            // call at 15 by 15 pixels.
                            imageColumn.Value = SysImage.ResizeImage(Properties.Resources.icon_delete, new Size(15, 15)); ;
                            imageColumn.ToolTipText = "Delete";
                            drowdgv.Cells.Add(imageColumn);
                            imageColumn = null;

                            DataGridViewCheckBoxCell checkColumn = new DataGridViewCheckBoxCell();
                            checkColumn.Style.SelectionBackColor = Color.White;
                            checkColumn.Style.SelectionForeColor = Color.White;
                            // isChecked is read as text. Convert.ToBoolean accepts "true" or
                            // "false" in any case. Any other value throws, and the method-level
                            // catch then skips the remaining greeting rows.
                            checkColumn.Value = Convert.ToBoolean(drow[isChecked].ToString().ToLower());
                            checkColumn.ToolTipText = "Place a checkmark to set as active.";
                            drowdgv.Cells.Add(checkColumn);
                            checkColumn = null;

                            DataGridViewTextBoxCell textColumn = new DataGridViewTextBoxCell();
                            textColumn.Style.WrapMode = DataGridViewTriState.True;
                            textColumn.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            // A new Font is created per cell. This cell style overrides the grid
                            // default of Microsoft Sans Serif 8.25 for the message text.
                            textColumn.Style.Font = new Font("Tahoma", 9, FontStyle.Regular);
                            // A DBNull message fails this cast, which also ends loading for the
                            // rest of this category.
                            textColumn.Value = ((string)drow[message]).Trim();
                            drowdgv.Cells.Add(textColumn);
                            // AllowUserToAddRows is false in the designer, so Rows never holds an
                            // empty new-row line. The loops over Rows elsewhere therefore see only
                            // rows added in code.
                            dgCannedGreetings.Rows.Add(drowdgv);
                            textColumn = null;

                            drowdgv = null;
                        }
                        dset = null;
                        result = null;
                    }
                }
            }
            catch (Exception exx)
            {
                exx.ToString();
            }
        }

        /// <summary>
        /// Appends one responses-grid row per stored message of category_name. The combo cell gets
        /// no Items here. They arrive from LoadComboBoxMessageCategories, which runs once all
        /// categories have been read.
        /// </summary>
        private void LoadCannedResponses(string category_name)
        {
            try
            {
                if (CS_ChatGreetings._dsetMessagesCat != null)
                {
                    DataSet dset = CS_ChatGreetings._dsetMessagesCat;
                    if (dset != null)
                    {
                        string filter = "strCategoryName='" + EscapeFilterValue(category_name) + "'";
                        DataRow[] result = dset.Tables[tblMessages].Select(filter);
                        foreach (DataRow drow in result)
                        {
                            // Cells here follow the response grid's column order: delete image,
                            // message, category combo.
                            DataGridViewRow drowdgv = new DataGridViewRow();

                            DataGridViewImageCell imageColumn = new DataGridViewImageCell();
                            imageColumn.ImageLayout = DataGridViewImageCellLayout.NotSet;
                            imageColumn.Style.SelectionBackColor = Color.White;
                            imageColumn.Style.SelectionForeColor = Color.White;
                            imageColumn.Value = SysImage.ResizeImage(Properties.Resources.icon_delete, new Size(15, 15)); ;
                            imageColumn.ToolTipText = "Delete";
                            drowdgv.Cells.Add(imageColumn);
                            imageColumn = null;

                            DataGridViewTextBoxCell textColumn = new DataGridViewTextBoxCell();
                            textColumn.Style.WrapMode = DataGridViewTriState.True;
                            textColumn.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            textColumn.Style.Font = new Font("Tahoma", 9, FontStyle.Regular);
                            // A DBNull message fails this cast as in the greetings loader. The
                            // catch then skips the rest of this category's rows.
                            textColumn.Value = ((string)drow[message]).Trim();
                            drowdgv.Cells.Add(textColumn);

                            DataGridViewComboBoxCell comboBoxColumn = new DataGridViewComboBoxCell();
                            comboBoxColumn.Style.SelectionBackColor = Color.White;
                            comboBoxColumn.Style.SelectionForeColor = Color.White;
                            // The Tag keeps the category the row was loaded under.
                            // LoadComboBoxMessageCategories fills Items first and then sets Value
                            // from this Tag, because a combo cell value outside its Items is
                            // rejected by the grid.
                            comboBoxColumn.Tag = category_name;
                            comboBoxColumn.ToolTipText = "Select a new category and click Save All to update categories.";
                            drowdgv.Cells.Add(comboBoxColumn);
                            comboBoxColumn = null;

                            // The combo now has a Tag but no Value, so the row shows an empty
                            // category until the combos are filled.
                            dgCannedResponses.Rows.Add(drowdgv);
                            textColumn = null;
                            drowdgv = null;
                        }
                        dset = null;
                        result = null;
                    }
                }

            }
            catch (Exception exx)
            {
                exx.ToString();
            }
        }

        /// <summary>
        /// Items are added to each row's combo before its Value is set from the row's Tag.
        /// </summary>
        private void LoadComboBoxMessageCategories(object[] _Categories)
        {
            try
            {
                // Null input returns before comboBoxEx1 is touched, leaving its old items in
                // place.
                if (_Categories == null) { return; }
                if (_Categories.Length > 0)
                {
                    // AddRange appends to each row's combo cell. Every cell here is new because
                    // LoadCategories cleared the rows, so the items are not doubled.
                    foreach (DataGridViewRow msg in dgCannedResponses.Rows)
                    {
                        ((DataGridViewComboBoxCell)msg.Cells["colCategories"]).Items.AddRange(_Categories);
                        ((DataGridViewComboBoxCell)msg.Cells["colCategories"]).Value = ((DataGridViewComboBoxCell)msg.Cells["colCategories"]).Tag.ToString();
                    }
                }

                // The delete combo is refilled from the field rather than the parameter.
                // LoadCategoryTree passes that same field, so both lists match.
                comboBoxEx1.Items.Clear();
                comboBoxEx1.Items.AddRange(this._ResponseCategories);
            }
            catch (Exception exx)
            {
                exx.ToString();
            }
        }

        /// <summary>
        /// Saving is a replace per category. For each entry in _ResponseCategories, every stored
        /// row of that category is removed, then rows are re-added from grid rows whose combo value
        /// equals it. Changing a row's combo therefore moves the message on save. Stored rows of
        /// categories missing from the array and not equal to CannedGreetingMessage are left as
        /// they are.
        /// </summary>
        private void SaveMessageCategories()
        {
            try
            {
                // The shared cached DataSet is edited in place, and WriteMsgsCategories at the end
                // persists it.
                DataSet dsetSource = CS_ChatGreetings._dsetMessagesCat;
                DataRow[] drows = null;

                if (dsetSource != null)
                {
                    foreach (object category in this._ResponseCategories)
                    {
                        // Skips the null slot left when there are no response categories, that is,
                        // a one-slot array holding null.
                        if (category != null)
                        {
                            // Every stored row of this category is removed first, including rows
                            // whose grid row was deleted or moved. Only what the grid now holds
                            // survives.
                            drows = dsetSource.Tables[tblMessages].Select("strCategoryName='" + EscapeFilterValue(category.ToString()) + "'");
                            foreach (DataRow dr in drows)
                                dsetSource.Tables[tblMessages].Rows.Remove(dr);

                            // The whole grid is scanned once per category. With 3 categories and
                            // 10 rows that is 30 row checks, and each row is written only under
                            // the category its combo shows.
                            foreach (DataGridViewRow responseRow in dgCannedResponses.Rows)
                            {
                                // A row whose combo has no value matches no category and is not
                                // saved.
                                if ((responseRow.Cells["colCategories"].Value != null))
                                {
                                    // This is an exact, case-sensitive match on the category text.
                                    if (((DataGridViewComboBoxCell)(responseRow.Cells["colCategories"])).Value.ToString() == category.ToString())
                                    {
                                        if (responseRow != null)
                                        {
                                            // Rows holding the placeholder text or nothing are
                                            // never saved. The same literal is set in the add-row
                                            // handlers, and all places must be changed together.
                                            if (responseRow.Cells["colResponseMessage"].Value.ToString() != "" && responseRow.Cells["colResponseMessage"].Value.ToString() != "Double click to enter your message here.")
                                            {
                                                DataRow drow = dsetSource.Tables[tblMessages].NewRow();
                                                // The combo value itself is stored, and here it
                                                // equals category.
                                                drow[strCategoryName] = responseRow.Cells["colCategories"].Value;
                                                // Responses are always stored unchecked. Only
                                                // greetings carry an active flag.
                                                drow[isChecked] = false;
                                                // The message is stored as text without trimming;
                                                // trimming happens only on load.
                                                drow[message] = responseRow.Cells["colResponseMessage"].Value.ToString();
                                                dsetSource.Tables[tblMessages].Rows.Add(drow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Greetings are replaced as a whole under CannedGreetingMessage. Each row
                    // keeps its active flag.
                    drows = dsetSource.Tables[tblMessages].Select("strCategoryName='" + EscapeFilterValue(CannedGreetingMessage) + "'");
                    foreach (DataRow dr in drows)
                        dsetSource.Tables[tblMessages].Rows.Remove(dr);
                    // Cleared before the loop, so with no checked greeting the active greeting
                    // setting ends up empty. If several rows are checked, the last in grid order
                    // wins: with A and B both checked, it ends as B's text.
                    SyraLin.Settings.strGreetingMessage = "";
                    foreach (DataGridViewRow greetingRow in dgCannedGreetings.Rows)
                    {
                        if (greetingRow != null)
                        {
                            // Greetings are written in grid order, so the stored order follows the
                            // rows on screen.
                            if (greetingRow.Cells["colGreetingMessage"].Value.ToString() != "" && greetingRow.Cells["colGreetingMessage"].Value.ToString() != "Double click to enter your message here.")
                            {
                                DataRow drow = dsetSource.Tables[tblMessages].NewRow();
                                drow[strCategoryName] = CannedGreetingMessage;
                                // The flag is stored as bool text such as "True" or "False", or as
                                // "false" when the cell was never set. The load side lower-cases
                                // it, so both forms parse.
                                drow[isChecked] = (greetingRow.Cells["colActiveGreeting"].Value == null ? "false" : greetingRow.Cells["colActiveGreeting"].Value.ToString());
                                // The cell value is stored as the cell holds it, while the
                                // response save stores ToString text.
                                drow[message] = greetingRow.Cells["colGreetingMessage"].Value;
                                // The flag text is lowercased before the compare, so a bool cell's
                                // "True" matches.
                                if (drow[isChecked].ToString().ToLower() == "true") SyraLin.Settings.strGreetingMessage = drow[message].ToString();

                                dsetSource.Tables[tblMessages].Rows.Add(drow);
                            }
                        }
                    }
                }

                // Written once, after both the response and greeting replacements, so both reach
                // storage together.
                CS_ChatGreetings.WriteMsgsCategories(dsetSource, CS_ChatGreetings.Greetings.canned_msgs_categories, "Messages");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rewrites tblCategories from _ResponseCategories in array order. The table ends up
        /// holding exactly those names.
        /// </summary>
        private void SaveCategories()
        {
            try
            {
                DataSet dset = CS_ChatGreetings._dsetMessagesCat;
                if (dset != null)
                {
                    DataRow[] drowTmpCat = dset.Tables[tblCategories].Select();
                    // Every category row is removed, including rows for names not in
                    // _ResponseCategories, before the array is written back.
                    dset.Tables[tblCategories].Rows.Clear();
                }
                foreach (object category in this._ResponseCategories)
                {
                    if (category == null) continue;
                    DataRow drow = dset.Tables[tblCategories].NewRow();
                    drow[strCategoryName] = category.ToString();
                    drow[isDefault] = (category.ToString() == CannedGreetingMessage);
                    dset.Tables[tblCategories].Rows.Add(drow);
                }

                // Only the Categories part is written here. Message rows are written separately by
                // SaveMessageCategories.
                CS_ChatGreetings.WriteMsgsCategories(dset, CS_ChatGreetings.Greetings.canned_msgs_categories, "Categories");
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Both Save All buttons call the same method, so saving from either panel writes greetings
        /// and responses together.
        /// </summary>
        private void btnSaveResponses_Click(object sender, EventArgs e)
        {
            SaveMessageCategories();
        }

        /// <summary>
        /// Does the same as btnSaveResponses_Click; both buttons are labelled Save All.
        /// </summary>
        private void btnSaveAll_Click(object sender, EventArgs e)
        {
            SaveMessageCategories();
        }

        /// <summary>
        /// Only one blank or placeholder response row is allowed at a time. If one exists it is
        /// selected instead of adding another.
        /// </summary>
        private void btnAddNewResponse_Click(object sender, EventArgs e)
        {
            try
            {
                // Scans existing rows before adding. A row whose message is the placeholder or
                // empty receives the selection, and the click ends there.
                foreach (DataGridViewRow drow in dgCannedResponses.Rows)
                {
                    if (drow != null)
                    {
                        if (drow.Cells["colResponseMessage"].Value.ToString() == "Double click to enter your message here." || drow.Cells["colResponseMessage"].Value.ToString() == "")
                        {
                            drow.Cells["colResponseMessage"].Selected = true;
                            return;
                        }
                    }
                }

                // The new row is built cell by cell in the same column order as
                // LoadCannedResponses.
                DataGridViewRow drowdgv = new DataGridViewRow();

                DataGridViewImageCell imageColumn = new DataGridViewImageCell();
                imageColumn.ImageLayout = DataGridViewImageCellLayout.NotSet;
                imageColumn.Style.SelectionBackColor = Color.White;
                imageColumn.Style.SelectionForeColor = Color.White;
                imageColumn.Value = SysImage.ResizeImage(Properties.Resources.icon_delete, new Size(15, 15));
                imageColumn.ToolTipText = "Delete";
                drowdgv.Cells.Add(imageColumn);
                imageColumn = null;

                DataGridViewTextBoxCell textColumn = new DataGridViewTextBoxCell();
                textColumn.Style.WrapMode = DataGridViewTriState.True;
                textColumn.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                textColumn.Style.Font = new Font("Tahoma", 9, FontStyle.Regular);
                // This placeholder is never saved. It is matched by exact text in the save, add
                // and activation code.
                textColumn.Value = "Double click to enter your message here.";
                drowdgv.Cells.Add(textColumn);

                DataGridViewComboBoxCell comboBoxColumn = new DataGridViewComboBoxCell();
                comboBoxColumn.Style.SelectionBackColor = Color.White;
                comboBoxColumn.Style.SelectionForeColor = Color.White;
                comboBoxColumn.ToolTipText = "Select a new category and click Save All to update categories.";
                // A new row defaults to the first category so that its combo value is always one
                // of its Items.
                if (this._ResponseCategories != null)
                    if (this._ResponseCategories.Length > 0)
                    { comboBoxColumn.Items.AddRange(this._ResponseCategories); comboBoxColumn.Value = this._ResponseCategories[0]; }
                drowdgv.Cells.Add(comboBoxColumn);
                comboBoxColumn = null;

                dgCannedResponses.Rows.Add(drowdgv);
                // Selection is set only after Rows.Add has placed the cell in the grid.
                textColumn.Selected = true;
                textColumn = null;
                drowdgv = null;
            }
            catch { }
            
        }

        /// <summary>
        /// This follows the same single-placeholder rule as responses. The new greeting starts
        /// unchecked and is not active until its box is clicked.
        /// </summary>
        private void btnAddNewGreeting_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow drow in dgCannedGreetings.Rows)
                {
                    if (drow != null)
                    {
                        if (drow.Cells["colGreetingMessage"].Value.ToString() == "Double click to enter your message here." || drow.Cells["colGreetingMessage"].Value.ToString() == "")
                        {
                            drow.Cells["colGreetingMessage"].Selected = true;
                            return;
                        }
                    }
                }

                DataGridViewRow drowdgv = new DataGridViewRow();

                DataGridViewImageCell imageColumn = new DataGridViewImageCell();
                imageColumn.ImageLayout = DataGridViewImageCellLayout.NotSet;
                imageColumn.Style.SelectionBackColor = Color.White;
                imageColumn.Style.SelectionForeColor = Color.White;
                imageColumn.Value = SysImage.ResizeImage(Properties.Resources.icon_delete, new Size(15, 15)); ;
                imageColumn.ToolTipText = "Delete";
                drowdgv.Cells.Add(imageColumn);
                imageColumn = null;

                // Value is left unset. colActiveGreeting's style shows null as false, and the
                // greeting save stores it as "false".
                DataGridViewCheckBoxCell checkColumn = new DataGridViewCheckBoxCell();
                checkColumn.Style.SelectionBackColor = Color.White;
                checkColumn.Style.SelectionForeColor = Color.White;
                checkColumn.ToolTipText = "Place a checkmark to set as active.";
                drowdgv.Cells.Add(checkColumn);
                checkColumn = null;

                DataGridViewTextBoxCell textColumn = new DataGridViewTextBoxCell();
                textColumn.Style.WrapMode = DataGridViewTriState.True;
                textColumn.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                textColumn.Style.Font = new Font("Tahoma", 9, FontStyle.Regular);
                textColumn.Value = "Double click to enter your message here.";
                drowdgv.Cells.Add(textColumn);

                dgCannedGreetings.Rows.Add(drowdgv);
                textColumn.Selected = true;
                textColumn = null;
                drowdgv = null;
            }
            catch { }
        }

        #endregion "Control Events"

        #region "Grid Event Handlers"

        /// <summary>
        /// Duplicates are found case-insensitively, but the name is stored untrimmed. " Sales" and
        /// "Sales" therefore count as different categories.
        /// </summary>
        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            try 
            {
                // Only spaces are trimmed for the emptiness check, so tabs or other whitespace
                // count as content.
                if (!string.IsNullOrEmpty(txtNewCategory.Text.Trim(new char[] { ' ' })))
                {
                    bool exists = false;
                            // Lowercased for the duplicate check only; the typed text is saved in
                            // its original case.
                            string New_Category = txtNewCategory.Text.ToLower();
                            // The greeting category is not held in _ResponseCategories, so a name
                            // equal to it passes this check.
                            foreach (object cat in this._ResponseCategories)
                            {
                                if (cat != null && cat.ToString().ToLower() == New_Category)
                                { exists = true; break; }
                            }

                    if (!(exists))
                    {
                        // With a null DataSet nothing is written and no reload happens, so the
                        // text box keeps its value.
                        DataSet dset = CS_ChatGreetings._dsetMessagesCat;
                        if (dset != null)
                        {
                            DataRow[] drowTmpCat = dset.Tables[tblCategories].Select();
                            // The table is cleared and rebuilt. Adding C to categories [A, B]
                            // therefore gives the order C, A, B.
                            dset.Tables[tblCategories].Rows.Clear();

                            // The new category is written first, followed by the existing ones in
                            // array order.
                            DataRow drow = dset.Tables[tblCategories].NewRow();
                            drow[strCategoryName] = txtNewCategory.Text;
                            drow[isDefault] = (txtNewCategory.Text == CannedGreetingMessage);
                            dset.Tables[tblCategories].Rows.Add(drow);

                            foreach (object category in this._ResponseCategories)
                            {
                                if (category == null) continue;
                                drow = dset.Tables[tblCategories].NewRow();
                                drow[strCategoryName] = category.ToString();
                                drow[isDefault] = (category.ToString() == CannedGreetingMessage);
                                dset.Tables[tblCategories].Rows.Add(drow);
                            }

                            // Only Categories are written; unsaved message edits are not persisted
                            // before the reload below.
                            CS_ChatGreetings.WriteMsgsCategories(dset, CS_ChatGreetings.Greetings.canned_msgs_categories, "Categories");

                            // A reload is needed because the new name must reach
                            // _ResponseCategories and every row combo. Unsaved grid edits are lost
                            // here.
                            LoadCategories();
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                exx.ToString();
            }
        }

        /// <summary>
        /// Column 0 is the delete image. Deleting saves at once, and that save also writes every
        /// other pending edit in both grids.
        /// </summary>
        private void dgCannedResponses_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only column 0 is handled, so clicks in the message or category columns fall
                // through the switch.
                int _ColumnIndex = e.ColumnIndex;
                switch (_ColumnIndex)
                {
                    case 0:
                        if (DialogResult.Yes == MessageBox.Show("Are you sure you would like to delete this message?", "Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // The row leaves the grid before the save, so the replace-by-category
                            // save drops its stored row.
                            dgCannedResponses.Rows.Remove(dgCannedResponses.Rows[e.RowIndex]);
                            SaveMessageCategories();
                        }
                        break;
                }
            }
            catch { }
        }


        /// <summary>
        /// Handles clicks in the greetings grid by column index, following the designer's column
        /// order: 0 is the delete image and 1 is the active check. Clicks on the message column do
        /// nothing.
        /// </summary>
        private void dgCannedGreetings_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int _ColumnIndex = e.ColumnIndex;
                switch (_ColumnIndex)
                {
                    case 0:
                        if (DialogResult.Yes == MessageBox.Show("Are you sure you would like to delete this message?", "Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // As with responses, removing the row first makes the next save leave
                            // it out.
                            dgCannedGreetings.Rows.Remove(dgCannedGreetings.Rows[e.RowIndex]);
                            SaveMessageCategories();
                        }
                        break;
                    // Column 1 is the active check. This makes the clicked row the only active
                    // greeting and saves immediately. The placeholder row cannot be made active.
                    case 1:
                        // Cells[2] is colGreetingMessage, addressed by index here and by name on
                        // the next line.
                        if (dgCannedGreetings.Rows[e.RowIndex].Cells[2].Value != null)
                            if (dgCannedGreetings.Rows[e.RowIndex].Cells["colGreetingMessage"].Value.ToString() != "Double click to enter your message here.")
                            {
                                // Every row is unchecked first, so exactly one greeting is active
                                // after the click.
                                foreach (DataGridViewRow grow in dgCannedGreetings.Rows)
                                {
                                    if (grow != null)
                                    {
                                        grow.Cells["colActiveGreeting"].Value = false;
                                    }
                                }
                                dgCannedGreetings.Rows[e.RowIndex].Cells["colActiveGreeting"].Value = true;
                                // Because this row is now the only checked one, the save also sets
                                // the active greeting setting to its text.
                                SaveMessageCategories();
                            }
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes the category chosen in comboBoxEx1 and its messages. The greeting category is
        /// refused, but only after the confirm dialog has been answered Yes. Unsaved grid edits are
        /// lost because LoadCategories rebuilds both grids at the end.
        /// </summary>
        private void btnDeleteCategory_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens without a selection in the delete combo.
                if (comboBoxEx1.SelectedItem == null) return;
                if (comboBoxEx1.SelectedIndex == -1) return;

                string delete_string = comboBoxEx1.SelectedItem.ToString();
                if (!string.IsNullOrEmpty(delete_string.Trim(new char[] { ' ' })))
                {
                    if (MessageBox.Show("Are you sure you want to delete this category, \"" + delete_string + "\"?", "Delete selected category?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // This compares against CannedGreetingMessage with exact case and returns
                        // without a message.
                        if (delete_string == this.CannedGreetingMessage) return;

                        bool found = false;
                        string New_Category = delete_string.ToLower();
                        // Builds the kept categories in order with the same grow-by-one pattern as
                        // LoadCategoryTree. For [A, B, C], deleting B gives [A] and then [A, C].
                        // Deleting the only category leaves a one-slot array holding null.
                        object[] tmp_ResponseCategories = new object[1];
                        int i = 0;
                        foreach (object cat in this._ResponseCategories)
                        {
                            // The match ignores case, so every entry equal to the name in any case
                            // is dropped.
                            if (cat.ToString().ToLower() == New_Category)
                            { found = true;}
                            else 
                            {
                                if (i == 0)
                                {
                                    tmp_ResponseCategories[i] = new object();
                                    tmp_ResponseCategories[i] = cat;
                                    i++;
                                    continue;
                                }
                                object[] tmpStr = new object[tmp_ResponseCategories.Length + 1];
                                Array.Copy(tmp_ResponseCategories, tmpStr, Math.Min(tmp_ResponseCategories.Length, tmpStr.Length));
                                tmp_ResponseCategories = tmpStr;
                                tmp_ResponseCategories[i] = new object();
                                tmp_ResponseCategories[i] = cat;
                                tmpStr = null;
                                i++;
                            }
                        }

                        // When no entry matched, nothing is changed and the error box below is
                        // shown.
                        if (found)
                        {
                            this._ResponseCategories = tmp_ResponseCategories;


                            DataSet dset = CS_ChatGreetings._dsetMessagesCat;
                            if (dset != null)
                            {
                                // Messages stored under the exact selected name are removed before
                                // the two saves.
                                DataRow[] result = dset.Tables[tblMessages].Select("strCategoryName='" + EscapeFilterValue(delete_string) + "'");
                                foreach (DataRow dr in result)
                                    dset.Tables[tblMessages].Rows.Remove(dr);

                                // The order matters. The array is rebuilt first, so SaveCategories
                                // no longer writes the category. SaveMessageCategories then walks
                                // the new array, so grid rows still showing the deleted category
                                // in their combo are not written back. LoadCategories runs last to
                                // refresh the grids from what was saved.
                                SaveCategories();
                                SaveMessageCategories();
                                LoadCategories();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Unable to delete the category [" + delete_string + "]. Please, check then name and try again.", "Unable to Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// The setting changes as soon as the box toggles, without pressing Save All.
        /// </summary>
        private void chk_EnableCannedGreetings_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            SyraLin.Settings.boolUseCannedMessages = chk_EnableCannedGreetings.Checked;
        }

        #endregion "Grid Event Handlers"

        #region "Private Label Functions"

        /// <summary>
        /// Picks branding values by affiliate ID, and unknown IDs fall to the default branch. Only
        /// the CS-CRFL branch also changes the explorer bar style.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // The affiliate ID is matched exactly, case included. Every branch sets the same four
            // branding fields.
            switch (SyraLin.Settings.PrivateAffilaiteID)
            {
                case "ALRARIACHAT":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Partner One";
                    _LongCompanyText = "Partner One";
                    _CompanyIcon = Properties.Resources.clickforcall;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Partner Two Messenger";
                    _html_url = "syralin.example";
                    _LongCompanyText = "Partner Two Ltd.";
                    _CompanyIcon = Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Partner Three Messenger ";
                    _LongCompanyText = "Partner Three";
                    _CompanyIcon = Properties.Resources.cre;
                    explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.TaskItem;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Partner Four Messenger";
                    _LongCompanyText = "Partner Four";
                    _html_url = "syralin.example";
                    _CompanyIcon = Properties.Resources._talleRa;
                    break;
                case "SELSANOR":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    _CompanyIcon = Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Partner Six";
                    _CompanyIcon = Properties.Resources.solvabexIconV2;
                    break;
                // Any ID not listed above gets these default values.
                default:
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = Properties.Resources.ico_syralin;
                    break;
            }//switch (SyraLin.Settings.PrivateAffilaiteID)
        }

        #endregion "Private Label Functions"

        #region Designer
        /// <summary>
        /// Places both content panels at the same point (200, 0) with the same size, beside the
        /// 200-pixel explorer bar docked left. panelCannedGreetings is added to Controls before
        /// panelCannedResponses, so it sits in front and the greetings page shows first. The column
        /// Name values set here are the keys used by Cells lookups, and both grids disallow
        /// user-added rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSettings_GreetingsResponsesMgmt));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.panelCannedGreetings = new System.Windows.Forms.Panel();
            this.dgCannedGreetings = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colDeleteGreeting = new System.Windows.Forms.DataGridViewImageColumn();
            this.colActiveGreeting = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colGreetingMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chk_EnableCannedGreetings = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnAddNewGreeting = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveAll = new DevComponents.DotNetBar.ButtonX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.explorerFeatureOnDemand = new DevComponents.DotNetBar.ExplorerBar();
            this.explorerBarGroupItem4 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.btnCannedGreetings = new DevComponents.DotNetBar.ButtonItem();
            this.btnCannedResponses = new DevComponents.DotNetBar.ButtonItem();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.panelCannedResponses = new System.Windows.Forms.Panel();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnDeleteCategory = new DevComponents.DotNetBar.ButtonX();
            this.txtNewCategory = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnAddCategory = new DevComponents.DotNetBar.ButtonX();
            this.dgCannedResponses = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colDeleteResponse = new System.Windows.Forms.DataGridViewImageColumn();
            this.colResponseMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategories = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnSaveResponses = new DevComponents.DotNetBar.ButtonX();
            this.btnAddNewResponse = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.explorerBarGroupItem3 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.explorerBarGroupItem2 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.panelCannedGreetings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCannedGreetings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).BeginInit();
            this.panelCannedResponses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCannedResponses)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX6
            // 
            this.labelX6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX6.Location = new System.Drawing.Point(12, 10);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(482, 23);
            this.labelX6.TabIndex = 14;
            this.labelX6.Text = "Canned Responses";
            // 
            // panelCannedGreetings
            // 
            this.panelCannedGreetings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCannedGreetings.Controls.Add(this.dgCannedGreetings);
            this.panelCannedGreetings.Controls.Add(this.chk_EnableCannedGreetings);
            this.panelCannedGreetings.Controls.Add(this.btnAddNewGreeting);
            this.panelCannedGreetings.Controls.Add(this.btnSaveAll);
            this.panelCannedGreetings.Controls.Add(this.labelX5);
            this.panelCannedGreetings.Controls.Add(this.labelX3);
            this.panelCannedGreetings.Controls.Add(this.labelX1);
            this.panelCannedGreetings.Location = new System.Drawing.Point(200, 0);
            this.panelCannedGreetings.Name = "panelCannedGreetings";
            this.panelCannedGreetings.Size = new System.Drawing.Size(543, 517);
            this.panelCannedGreetings.TabIndex = 25;
            // 
            // dgCannedGreetings
            // 
            this.dgCannedGreetings.AllowUserToAddRows = false;
            this.dgCannedGreetings.AllowUserToDeleteRows = false;
            this.dgCannedGreetings.AllowUserToResizeColumns = false;
            this.dgCannedGreetings.AllowUserToResizeRows = false;
            this.dgCannedGreetings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgCannedGreetings.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgCannedGreetings.BackgroundColor = System.Drawing.Color.White;
            this.dgCannedGreetings.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgCannedGreetings.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgCannedGreetings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCannedGreetings.ColumnHeadersVisible = false;
            this.dgCannedGreetings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDeleteGreeting,
            this.colActiveGreeting,
            this.colGreetingMessage});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCannedGreetings.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgCannedGreetings.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgCannedGreetings.Location = new System.Drawing.Point(15, 153);
            this.dgCannedGreetings.MultiSelect = false;
            this.dgCannedGreetings.Name = "dgCannedGreetings";
            this.dgCannedGreetings.RowHeadersVisible = false;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.dgCannedGreetings.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgCannedGreetings.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgCannedGreetings.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgCannedGreetings.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dgCannedGreetings.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgCannedGreetings.SelectAllSignVisible = false;
            this.dgCannedGreetings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgCannedGreetings.ShowEditingIcon = false;
            this.dgCannedGreetings.Size = new System.Drawing.Size(512, 322);
            this.dgCannedGreetings.TabIndex = 59;
            this.dgCannedGreetings.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCannedGreetings_CellContentClick);
            // 
            // colDeleteGreeting
            // 
            this.colDeleteGreeting.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle1.NullValue")));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.colDeleteGreeting.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDeleteGreeting.FillWeight = 18F;
            this.colDeleteGreeting.Frozen = true;
            this.colDeleteGreeting.HeaderText = "";
            this.colDeleteGreeting.MinimumWidth = 18;
            this.colDeleteGreeting.Name = "colDeleteGreeting";
            this.colDeleteGreeting.ReadOnly = true;
            this.colDeleteGreeting.Width = 18;
            // 
            // colActiveGreeting
            // 
            this.colActiveGreeting.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.NullValue = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.colActiveGreeting.DefaultCellStyle = dataGridViewCellStyle4;
            this.colActiveGreeting.HeaderText = "Active Greeting";
            this.colActiveGreeting.Name = "colActiveGreeting";
            this.colActiveGreeting.ToolTipText = "Check To Set As Active";
            this.colActiveGreeting.Width = 50;
            // 
            // colGreetingMessage
            // 
            this.colGreetingMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.colGreetingMessage.DefaultCellStyle = dataGridViewCellStyle5;
            this.colGreetingMessage.HeaderText = "Message";
            this.colGreetingMessage.Name = "colGreetingMessage";
            this.colGreetingMessage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colGreetingMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // chk_EnableCannedGreetings
            // 
            this.chk_EnableCannedGreetings.Location = new System.Drawing.Point(270, 113);
            this.chk_EnableCannedGreetings.Name = "chk_EnableCannedGreetings";
            this.chk_EnableCannedGreetings.Size = new System.Drawing.Size(158, 23);
            this.chk_EnableCannedGreetings.TabIndex = 58;
            this.chk_EnableCannedGreetings.Text = "Enable Canned Greetings";
            this.chk_EnableCannedGreetings.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chk_EnableCannedGreetings_CheckedChangedEx);
            // 
            // btnAddNewGreeting
            // 
            this.btnAddNewGreeting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddNewGreeting.Image = global::SyraLin.Properties.Resources.icon_expand;
            this.btnAddNewGreeting.Location = new System.Drawing.Point(15, 111);
            this.btnAddNewGreeting.Name = "btnAddNewGreeting";
            this.btnAddNewGreeting.Size = new System.Drawing.Size(140, 27);
            this.btnAddNewGreeting.TabIndex = 56;
            this.btnAddNewGreeting.Text = "Add New Greeting";
            this.btnAddNewGreeting.Click += new System.EventHandler(this.btnAddNewGreeting_Click);
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveAll.Image = global::SyraLin.Properties.Resources.icon_save;
            this.btnSaveAll.Location = new System.Drawing.Point(161, 111);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(85, 27);
            this.btnSaveAll.TabIndex = 55;
            this.btnSaveAll.Text = "Save All";
            this.btnSaveAll.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // labelX5
            // 
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX5.Location = new System.Drawing.Point(12, 10);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(482, 23);
            this.labelX5.TabIndex = 14;
            this.labelX5.Text = "Canned Greetings";
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(12, 32);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(482, 39);
            this.labelX3.TabIndex = 10;
            this.labelX3.Text = resources.GetString("labelX3.Text");
            this.labelX3.WordWrap = true;
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Location = new System.Drawing.Point(12, 79);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(513, 23);
            this.labelX1.TabIndex = 9;
            this.labelX1.Text = "Canned Greetings";
            // 
            // explorerFeatureOnDemand
            // 
            this.explorerFeatureOnDemand.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.explorerFeatureOnDemand.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.explorerFeatureOnDemand.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.explorerFeatureOnDemand.BackStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.explorerFeatureOnDemand.BackStyle.BackColorGradientAngle = 90;
            this.explorerFeatureOnDemand.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerFeatureOnDemand.GroupImages = null;
            this.explorerFeatureOnDemand.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.explorerBarGroupItem4});
            this.explorerFeatureOnDemand.Images = null;
            this.explorerFeatureOnDemand.Location = new System.Drawing.Point(0, 0);
            this.explorerFeatureOnDemand.Name = "explorerFeatureOnDemand";
            this.explorerFeatureOnDemand.Size = new System.Drawing.Size(200, 517);
            this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Office2007;
            this.explorerFeatureOnDemand.TabIndex = 27;
            // 
            // explorerBarGroupItem4
            // 
            // 
            // 
            // 
            this.explorerBarGroupItem4.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.explorerBarGroupItem4.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem4.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem4.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem4.CanCustomize = false;
            this.explorerBarGroupItem4.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem4.DropShadow = false;
            this.explorerBarGroupItem4.ExpandButtonVisible = false;
            this.explorerBarGroupItem4.Expanded = true;
            this.explorerBarGroupItem4.Image = global::SyraLin.Properties.Resources.greetings_32;
            this.explorerBarGroupItem4.ImageIndex = 0;
            this.explorerBarGroupItem4.Name = "explorerBarGroupItem4";
            this.explorerBarGroupItem4.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Office2007;
            this.explorerBarGroupItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCannedGreetings,
            this.btnCannedResponses});
            this.explorerBarGroupItem4.Text = "Greetings && Responses";
            // 
            // 
            // 
            this.explorerBarGroupItem4.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.explorerBarGroupItem4.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            // 
            // 
            // 
            this.explorerBarGroupItem4.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.explorerBarGroupItem4.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            // 
            // btnCannedGreetings
            // 
            this.btnCannedGreetings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnCannedGreetings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCannedGreetings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnCannedGreetings.HotFontUnderline = true;
            this.btnCannedGreetings.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnCannedGreetings.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnCannedGreetings.ImagePaddingHorizontal = 8;
            this.btnCannedGreetings.Name = "btnCannedGreetings";
            this.btnCannedGreetings.Text = "Canned Greetings";
            this.btnCannedGreetings.Click += new System.EventHandler(this.mnuNavigate_Click);
            // 
            // btnCannedResponses
            // 
            this.btnCannedResponses.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnCannedResponses.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCannedResponses.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnCannedResponses.HotFontUnderline = true;
            this.btnCannedResponses.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnCannedResponses.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnCannedResponses.ImagePaddingHorizontal = 8;
            this.btnCannedResponses.Name = "btnCannedResponses";
            this.btnCannedResponses.Text = "Canned Responses";
            this.btnCannedResponses.Click += new System.EventHandler(this.mnuNavigate_Click);
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(12, 39);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(482, 34);
            this.labelX2.TabIndex = 10;
            this.labelX2.Text = "Configure quick access messages that can be sent to your web visitors while in a" +
                " chat.  Select a category for the Responses and click Save All update.";
            this.labelX2.WordWrap = true;
            // 
            // labelX4
            // 
            this.labelX4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX4.Location = new System.Drawing.Point(12, 79);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(513, 23);
            this.labelX4.TabIndex = 9;
            this.labelX4.Text = "Canned Responses";
            // 
            // panelCannedResponses
            // 
            this.panelCannedResponses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCannedResponses.Controls.Add(this.comboBoxEx1);
            this.panelCannedResponses.Controls.Add(this.btnDeleteCategory);
            this.panelCannedResponses.Controls.Add(this.txtNewCategory);
            this.panelCannedResponses.Controls.Add(this.btnAddCategory);
            this.panelCannedResponses.Controls.Add(this.dgCannedResponses);
            this.panelCannedResponses.Controls.Add(this.btnSaveResponses);
            this.panelCannedResponses.Controls.Add(this.btnAddNewResponse);
            this.panelCannedResponses.Controls.Add(this.labelX6);
            this.panelCannedResponses.Controls.Add(this.labelX2);
            this.panelCannedResponses.Controls.Add(this.labelX4);
            this.panelCannedResponses.Location = new System.Drawing.Point(200, 0);
            this.panelCannedResponses.Name = "panelCannedResponses";
            this.panelCannedResponses.Size = new System.Drawing.Size(543, 517);
            this.panelCannedResponses.TabIndex = 26;
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.Location = new System.Drawing.Point(321, 465);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(158, 21);
            this.comboBoxEx1.TabIndex = 193;
            this.comboBoxEx1.WatermarkText = "Select Category to Remove";
            // 
            // btnDeleteCategory
            // 
            this.btnDeleteCategory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteCategory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDeleteCategory.Image = global::SyraLin.Properties.Resources.icon_delete;
            this.btnDeleteCategory.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.btnDeleteCategory.Location = new System.Drawing.Point(486, 465);
            this.btnDeleteCategory.Name = "btnDeleteCategory";
            this.btnDeleteCategory.Size = new System.Drawing.Size(26, 20);
            this.btnDeleteCategory.TabIndex = 192;
            this.btnDeleteCategory.Click += new System.EventHandler(this.btnDeleteCategory_Click);
            // 
            // txtNewCategory
            // 
            this.txtNewCategory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // 
            // 
            this.txtNewCategory.Border.Class = "TextBoxBorder";
            this.txtNewCategory.Location = new System.Drawing.Point(83, 465);
            this.txtNewCategory.Name = "txtNewCategory";
            this.txtNewCategory.Size = new System.Drawing.Size(201, 20);
            this.txtNewCategory.TabIndex = 191;
            this.txtNewCategory.WatermarkText = "Enter a category name and click Add.";
            // 
            // btnAddCategory
            // 
            this.btnAddCategory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddCategory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddCategory.Image = global::SyraLin.Properties.Resources.icon_folder;
            this.btnAddCategory.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.btnAddCategory.Location = new System.Drawing.Point(15, 465);
            this.btnAddCategory.Name = "btnAddCategory";
            this.btnAddCategory.Size = new System.Drawing.Size(62, 20);
            this.btnAddCategory.TabIndex = 190;
            this.btnAddCategory.Text = "Add";
            this.btnAddCategory.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnAddCategory.Click += new System.EventHandler(this.btnAddCategory_Click);
            // 
            // dgCannedResponses
            // 
            this.dgCannedResponses.AllowUserToAddRows = false;
            this.dgCannedResponses.AllowUserToDeleteRows = false;
            this.dgCannedResponses.AllowUserToResizeColumns = false;
            this.dgCannedResponses.AllowUserToResizeRows = false;
            this.dgCannedResponses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgCannedResponses.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgCannedResponses.BackgroundColor = System.Drawing.Color.White;
            this.dgCannedResponses.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgCannedResponses.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgCannedResponses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCannedResponses.ColumnHeadersVisible = false;
            this.dgCannedResponses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDeleteResponse,
            this.colResponseMessage,
            this.colCategories});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCannedResponses.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgCannedResponses.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgCannedResponses.Location = new System.Drawing.Point(15, 153);
            this.dgCannedResponses.MultiSelect = false;
            this.dgCannedResponses.Name = "dgCannedResponses";
            this.dgCannedResponses.RowHeadersVisible = false;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.dgCannedResponses.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgCannedResponses.SelectAllSignVisible = false;
            this.dgCannedResponses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgCannedResponses.ShowEditingIcon = false;
            this.dgCannedResponses.Size = new System.Drawing.Size(497, 309);
            this.dgCannedResponses.TabIndex = 189;
            this.dgCannedResponses.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCannedResponses_CellContentClick);
            // 
            // colDeleteResponse
            // 
            this.colDeleteResponse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle6.NullValue")));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.colDeleteResponse.DefaultCellStyle = dataGridViewCellStyle8;
            this.colDeleteResponse.FillWeight = 18F;
            this.colDeleteResponse.HeaderText = "";
            this.colDeleteResponse.MinimumWidth = 18;
            this.colDeleteResponse.Name = "colDeleteResponse";
            this.colDeleteResponse.ToolTipText = "Delete";
            this.colDeleteResponse.Width = 18;
            // 
            // colResponseMessage
            // 
            this.colResponseMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResponseMessage.HeaderText = "Message";
            this.colResponseMessage.Name = "colResponseMessage";
            this.colResponseMessage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colResponseMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCategories
            // 
            this.colCategories.FillWeight = 160F;
            this.colCategories.HeaderText = "Categories";
            this.colCategories.Name = "colCategories";
            this.colCategories.Width = 160;
            // 
            // btnSaveResponses
            // 
            this.btnSaveResponses.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveResponses.Image = global::SyraLin.Properties.Resources.icon_save;
            this.btnSaveResponses.Location = new System.Drawing.Point(164, 111);
            this.btnSaveResponses.Name = "btnSaveResponses";
            this.btnSaveResponses.Size = new System.Drawing.Size(85, 27);
            this.btnSaveResponses.TabIndex = 57;
            this.btnSaveResponses.Text = "Save All";
            this.btnSaveResponses.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnSaveResponses.Click += new System.EventHandler(this.btnSaveResponses_Click);
            // 
            // btnAddNewResponse
            // 
            this.btnAddNewResponse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddNewResponse.Image = global::SyraLin.Properties.Resources.icon_expand;
            this.btnAddNewResponse.Location = new System.Drawing.Point(15, 111);
            this.btnAddNewResponse.Name = "btnAddNewResponse";
            this.btnAddNewResponse.Size = new System.Drawing.Size(140, 27);
            this.btnAddNewResponse.TabIndex = 56;
            this.btnAddNewResponse.Text = "Add New Response";
            this.btnAddNewResponse.Click += new System.EventHandler(this.btnAddNewResponse_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.CheckTooltipPosition = false;
            this.superTooltip1.DelayTooltipHideDuration = 15000;
            this.superTooltip1.LicenseKey = "YOUR-LICENSE-KEY";
            this.superTooltip1.PositionBelowControl = false;
            this.superTooltip1.TooltipDuration = 5;
            // 
            // explorerBarGroupItem3
            // 
            // 
            // 
            // 
            this.explorerBarGroupItem3.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.explorerBarGroupItem3.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem3.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem3.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem3.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem3.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem3.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem3.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem3.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem3.Expanded = true;
            this.explorerBarGroupItem3.Name = "explorerBarGroupItem3";
            this.explorerBarGroupItem3.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Office2007TaskItems;
            this.explorerBarGroupItem3.Text = "New Group";
            // 
            // 
            // 
            this.explorerBarGroupItem3.TitleHotStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem3.TitleHotStyle.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.explorerBarGroupItem3.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem3.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaption;
            // 
            // 
            // 
            this.explorerBarGroupItem3.TitleStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem3.TitleStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.explorerBarGroupItem3.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem3.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem3.TitleStyle.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // explorerBarGroupItem2
            // 
            // 
            // 
            // 
            this.explorerBarGroupItem2.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.explorerBarGroupItem2.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem2.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem2.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem2.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem2.Expanded = true;
            this.explorerBarGroupItem2.Name = "explorerBarGroupItem2";
            this.explorerBarGroupItem2.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Office2007TaskItems;
            this.explorerBarGroupItem2.Text = "New Group";
            // 
            // 
            // 
            this.explorerBarGroupItem2.TitleHotStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem2.TitleHotStyle.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.explorerBarGroupItem2.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaption;
            // 
            // 
            // 
            this.explorerBarGroupItem2.TitleStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItem2.TitleStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.explorerBarGroupItem2.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem2.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleStyle.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // ctlSettings_GreetingsResponsesMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.explorerFeatureOnDemand);
            this.Controls.Add(this.panelCannedGreetings);
            this.Controls.Add(this.panelCannedResponses);
            this.Name = "ctlSettings_GreetingsResponsesMgmt";
            this.Size = new System.Drawing.Size(743, 517);
            this.panelCannedGreetings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCannedGreetings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).EndInit();
            this.panelCannedResponses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCannedResponses)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
