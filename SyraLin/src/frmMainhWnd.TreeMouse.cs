/*
 * Handles mouse input on the treeItems tree of the main form. A right click picks one of several
 * context menus for the clicked node and sets which of its shared menu items are visible or
 * enabled. A left click or a hover builds a rich tooltip for web visitor or operator nodes and
 * places it beside the form. A double click sends buddy nodes to a handler for their medium.
 * ToolTipProvider.Source records which node the current tooltip belongs to, and MouseUp, MouseMove
 * and MouseLeave use it to decide whether to replace, keep or hide that tooltip.
 */
using System;
using System.Net;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Security;


using SyraLin.UserControls;
using SyraLin.UserControls.FOD_Controls;
using dotnetCHARTING;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;

namespace SyraLin
{
    public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Right button shows a context menu chosen from the node's Tag type, Key type and group
        /// membership. Left button builds the web visitor details tooltip. The handler only changes
        /// menu and tooltip state; it never opens a chat.
        /// </summary>
        private void treeItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any exception ends the handler through the catch below, which only reads the
            // message. Menu items changed before the failure keep their new state.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // GetNodeAt uses client coordinates of the tree, so e.X and e.Y can be passed
                    // directly.
                    Crownwood.DotNetMagic.Controls.Node _node = treeItems.GetNodeAt(e.X, e.Y);
                    if (_node == null) { return; }
                    // Every branch below reads or casts Key, so a node without a key gets no menu.
                    if (_node.Key == null) { return; }

                    // Hidden first because the menu items are reused across clicks. Only an online
                    // AIMUser or ICQUser contact turns this item back on further down.
                    mnuSendFileTransfer.Visible = false;

                    // _point is used only for the buddy menu, which is shown relative to the form.
                    // The other menus use the cursor position or tree coordinates instead.
                    Point _point = System.Drawing.Point.Empty;
                    if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_GRID_VIEW)
                    {
                        // In grid view the x offset is mirrored against the width of
                        // dgSiteActivity. For example, a width of 300 and e.X of 50 give x = 250.
                        // In both modes y is pushed 25 pixels below the click.
                        _point = new Point(this.dgSiteActivity.Width - e.X, e.Y + 25);
                        _point = _point;
                    }
                    else
                    {
                        _point = new System.Drawing.Point(e.X, e.Y + 25);
                    }
                    // Point.Empty is (0,0). That is only reached in list view when e.X is 0 and
                    // e.Y is -25, and then no menu is shown.
                    if (_point.IsEmpty) { return; }

                    // These cases do not return, so after one of them shows its menu the code
                    // still runs on to the Buddy and group checks below.
                    if (IsSyraLinTreeNode(_node))
                    {
                        // Uses the short type name, so any class with one of these names matches,
                        // whatever its namespace.
                        switch (_node.Tag.GetType().Name)
                        {
                            // Operator nodes share mnuSyraLinRightClick with B2B operators. The
                            // buddy and group items are hidden here because the B2B case may have
                            // left them visible on an earlier click.
                            case "oOperator":
                                mnuSyraLinBuddyToolStripSeparator.Visible = false;
                                mnuSyraLinBuddyCreateGroup.Visible = false;
                                mnuSyraLinBuddyJoinGroup.Visible = false;
                                mnuCS_SortIMContacts.Visible = false;
                                mnuSyraLinBuddyDelete.Visible = false;

                                mnuSyraLinRightClick.Show(System.Windows.Forms.Cursor.Position);
                                break;

                            // Web visitors get the browser menu, shown at the screen cursor
                            // position.
                            case "oWebVisitor":
                                mnuCS_SortIMContacts.Visible = false;
                                mnuBrowserRightClick.Show(System.Windows.Forms.Cursor.Position);
                                break;

                            // Restores the buddy and group items that the oOperator case hides, so
                            // the same menu gains its extra actions.
                            case "oSyraLinB2BOperator":
                                mnuSyraLinBuddyToolStripSeparator.Visible = true;
                                mnuSyraLinBuddyCreateGroup.Visible = true;
                                mnuSyraLinBuddyJoinGroup.Visible = true;
                                mnuCS_SortIMContacts.Visible = true;
                                mnuSyraLinBuddyDelete.Visible = true;
                                mnuSyraLinRightClick.Show(System.Windows.Forms.Cursor.Position);
                                break;
                        }
                    }

                    // The key's string form must equal "SyraLin.Buddy" before the key is cast to
                    // Buddy. A key of any other type takes the group checks instead.
                    if (_node.Key.ToString() == "SyraLin.Buddy")
                    {
                        // These three items are visible for every buddy medium. Each case only
                        // changes the Enabled state of the message and call items.
                        mnuBuddyPhoneNumber.Visible = true;
                        mnuBuddyCall.Visible = true;
                        mnuBuddyBlock.Visible = true;

                        // Every case shows mnuBuddyRightClick at _point and returns, so buddy
                        // nodes never reach the group menu logic.
                        switch (((Buddy)_node.Key).im_client)
                        {
                            // AIMUser contacts count as online when their presence is neither
                            // Offline nor Undefined. Only then are messaging and file transfer
                            // offered.
                            case Buddy.Medium.AIMUser:
                                if (((Buddy)_node.Key).contact_object != null)
                                {
                                    // contact_object is cast to AIM.Contact, so a different object
                                    // type here throws and is swallowed by the outer catch.
                                    if (((AIM.Contact)((Buddy)_node.Key).contact_object).Presence != AIM.OscarPresence.Offline && ((AIM.Contact)((Buddy)_node.Key).contact_object).Presence != AIM.OscarPresence.Undefined)
                                    {
                                        mnuBuddySendInstantMessage.Enabled = true;
                                        mnuSendFileTransfer.Visible = true;

                                        // The call item is enabled exactly when phone_number is
                                        // not the empty string. A null number is not equal to "",
                                        // so it also enables the item.
                                        if (((Buddy)_node.Key).phone_number == "")
                                        {
                                            mnuBuddyCall.Enabled = false;
                                        }
                                        else
                                        {
                                            mnuBuddyCall.Enabled = true;
                                        }
                                    }
                                    else
                                    {
                                        // An offline contact keeps the call item, because calling
                                        // depends only on the stored phone number.
                                        mnuBuddySendInstantMessage.Enabled = false;
                                        if (((Buddy)_node.Key).phone_number == "")
                                        {
                                            mnuBuddyCall.Enabled = false;
                                        }
                                        else
                                        {
                                            mnuBuddyCall.Enabled = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // With no contact object the buddy cannot be messaged, but the
                                    // call item still follows phone_number.
                                    mnuBuddySendInstantMessage.Enabled = false;
                                    if (((Buddy)_node.Key).phone_number == "")
                                    {
                                        mnuBuddyCall.Enabled = false;
                                    }
                                    else
                                    {
                                        mnuBuddyCall.Enabled = true;
                                    }
                                }

                                mnuBuddyRightClick.Show(this, _point);
                                return;

                            // MSNUser contacts count as online for any Status other than Offline.
                            // File transfer stays hidden for this medium.
                            case Buddy.Medium.MSNUser:
                                if (((Buddy)_node.Key).contact_object != null)
                                {
                                    if (((XihSolutions.DotMSN.Contact)((Buddy)_node.Key).contact_object).Status != XihSolutions.DotMSN.PresenceStatus.Offline)
                                    {
                                        mnuBuddySendInstantMessage.Enabled = true;

                                        if (((Buddy)_node.Key).phone_number == "")
                                        {
                                            mnuBuddyCall.Enabled = false;
                                        }
                                        else
                                        {
                                            mnuBuddyCall.Enabled = true;
                                        }
                                    }
                                    else
                                    {
                                        mnuBuddySendInstantMessage.Enabled = false;
                                        if (((Buddy)_node.Key).phone_number == "")
                                        {
                                            mnuBuddyCall.Enabled = false;
                                        }
                                        else
                                        {
                                            mnuBuddyCall.Enabled = true;
                                        }
                                    }
                                }
                                else
                                {
                                    mnuBuddySendInstantMessage.Enabled = false;
                                    if (((Buddy)_node.Key).phone_number == "")
                                    {
                                        mnuBuddyCall.Enabled = false;
                                    }
                                    else
                                    {
                                        mnuBuddyCall.Enabled = true;
                                    }
                                }

                                mnuBuddyRightClick.Show(this, _point);
                                return;

                            // YahooUser has no presence check. A non-null contact object alone
                            // enables messaging.
                            case Buddy.Medium.YahooUser:
                                if (((Buddy)_node.Key).contact_object != null)
                                {
                                    mnuBuddySendInstantMessage.Enabled = true;
                                    if (((Buddy)_node.Key).phone_number == "")
                                    {
                                        mnuBuddyCall.Enabled = false;
                                    }
                                    else
                                    {
                                        mnuBuddyCall.Enabled = true;
                                    }
                                }
                                else
                                {
                                    mnuBuddySendInstantMessage.Enabled = false;
                                    if (((Buddy)_node.Key).phone_number == "")
                                    {
                                        mnuBuddyCall.Enabled = false;
                                    }
                                    else
                                    {
                                        mnuBuddyCall.Enabled = true;
                                    }
                                }

                                mnuBuddyRightClick.Show(this, _point);
                                return;

                            // GoogleUser follows the same rule as YahooUser: a contact object
                            // enables messaging, and the phone number decides the call item.
                            case Buddy.Medium.GoogleUser:
                                if (((Buddy)_node.Key).contact_object != null)
                                {
                                    mnuBuddySendInstantMessage.Enabled = true;
                                    if (((Buddy)_node.Key).phone_number == "")
                                    {
                                        mnuBuddyCall.Enabled = false;
                                    }
                                    else
                                    {
                                        mnuBuddyCall.Enabled = true;
                                    }
                                }
                                else
                                {
                                    mnuBuddySendInstantMessage.Enabled = false;
                                    if (((Buddy)_node.Key).phone_number == "")
                                    {
                                        mnuBuddyCall.Enabled = false;
                                    }
                                    else
                                    {
                                        mnuBuddyCall.Enabled = true;
                                    }
                                }

                                mnuBuddyRightClick.Show(this, _point);
                                return;

                            // JabberUser follows the same rule as YahooUser and GoogleUser.
                            case Buddy.Medium.JabberUser:
                                if (((Buddy)_node.Key).contact_object != null)
                                {
                                    mnuBuddySendInstantMessage.Enabled = true;
                                    if (((Buddy)_node.Key).phone_number == "")
                                    {
                                        mnuBuddyCall.Enabled = false;
                                    }
                                    else
                                    {
                                        mnuBuddyCall.Enabled = true;
                                    }
                                }
                                else
                                {
                                    mnuBuddySendInstantMessage.Enabled = false;
                                    if (((Buddy)_node.Key).phone_number == "")
                                    {
                                        mnuBuddyCall.Enabled = false;
                                    }
                                    else
                                    {
                                        mnuBuddyCall.Enabled = true;
                                    }
                                }

                                mnuBuddyRightClick.Show(this, _point);
                                return;

                            // For SkypeUser with a contact object, the node's image index decides
                            // whether messaging is offered. The call item is enabled regardless of
                            // phone_number.
                            case Buddy.Medium.SkypeUser:
                                if (((Buddy)_node.Key).contact_object != null)
                                {
                                    // Image index 61 disables both instant messaging and the chat
                                    // history item. Any other index enables messaging and leaves
                                    // chat history as it was.
                                    if (_node.ImageIndex != 61)
                                    {
                                        mnuBuddySendInstantMessage.Enabled = true;
                                    }
                                    else
                                    {
                                        mnuBuddySendInstantMessage.Enabled = false;
                                        mnu_ViewChatHistory.Enabled = false;
                                    }
                                    mnuBuddyCall.Enabled = true;
                                }
                                else
                                {
                                    mnuBuddySendInstantMessage.Enabled = false;
                                    if (((Buddy)_node.Key).phone_number == "")
                                    {
                                        mnuBuddyCall.Enabled = false;
                                    }
                                    else
                                    {
                                        mnuBuddyCall.Enabled = true;
                                    }
                                }
                                mnuBuddyRightClick.Show(this, _point);
                                return;

                            // ICQUser uses the same AIM.Contact type and presence rule as AIMUser,
                            // including turning the file transfer item back on.
                            case Buddy.Medium.ICQUser:
                                if (((Buddy)_node.Key).contact_object != null)
                                {
                                    if (((AIM.Contact)((Buddy)_node.Key).contact_object).Presence != AIM.OscarPresence.Offline && ((AIM.Contact)((Buddy)_node.Key).contact_object).Presence != AIM.OscarPresence.Undefined)
                                    {
                                        mnuBuddySendInstantMessage.Enabled = true;
                                        mnuSendFileTransfer.Visible = true;

                                        if (((Buddy)_node.Key).phone_number == "")
                                        {
                                            mnuBuddyCall.Enabled = false;
                                        }
                                        else
                                        {
                                            mnuBuddyCall.Enabled = true;
                                        }
                                    }
                                    else
                                    {
                                        mnuBuddySendInstantMessage.Enabled = false;
                                        if (((Buddy)_node.Key).phone_number == "")
                                        {
                                            mnuBuddyCall.Enabled = false;
                                        }
                                        else
                                        {
                                            mnuBuddyCall.Enabled = true;
                                        }
                                    }
                                }
                                else
                                {
                                    mnuBuddySendInstantMessage.Enabled = false;
                                    if (((Buddy)_node.Key).phone_number == "")
                                    {
                                        mnuBuddyCall.Enabled = false;
                                    }
                                    else
                                    {
                                        mnuBuddyCall.Enabled = true;
                                    }
                                }

                                mnuBuddyRightClick.Show(this, _point);
                                return;
                        }
                    }

                    // The offline contacts node reuses the group menu but hides delete, rename and
                    // both separators, so it cannot be removed or renamed like a user group.
                    if (_node == _OfflineContactsNode)
                    {
                        _GroupMenuItemSeparator2.Visible = false;
                        _GroupMenuItemSeparator1.Visible = false;
                        mnuDeleteGroup.Visible = false;
                        mnuRenameGroup.Visible = false;
                        // The group menu is placed in tree coordinates at the click point, unlike
                        // the buddy menu.
                        mnuGroupRightClick.Show(treeItems, new System.Drawing.Point(e.X, e.Y));
                    }
                    else if (_node.Tag != null && _node.Tag.GetType() == typeof(BuddyGroups))
                    {
                        // A node tagged BuddyGroups only gets the menu if BuddyManager._groupList
                        // holds a group whose GroupName equals the node key's string. A null list
                        // or no match shows no menu at all.
                        bool _isBuddyGroup = false;
                        if (BuddyManager._groupList != null)
                        {
                            foreach (BuddyGroups _buddyGroup in BuddyManager._groupList)
                            {
                                if (_buddyGroup.GroupName == _node.Key.ToString())
                                {
                                    _isBuddyGroup = true;
                                    break;
                                }
                            }
                        }

                        // Visibility is restored here because the offline contacts branch may have
                        // hidden these items on an earlier click.
                        if (_isBuddyGroup)
                        {
                            _GroupMenuItemSeparator2.Visible = true;
                            _GroupMenuItemSeparator1.Visible = true;
                            mnuDeleteGroup.Visible = true;
                            mnuRenameGroup.Visible = true;
                            mnuGroupRightClick.Show(treeItems, new System.Drawing.Point(e.X, e.Y));
                        }
                    }
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // Left click only shows tooltips in view mode zero. Any higher mode returns
                    // before the tree is hit-tested.
                    if (ToolTipProvider == null) { return; }
                    if (Settings.SyraLin_View_Mode > 0) { return; }

                    Crownwood.DotNetMagic.Controls.Node _node = treeItems.GetNodeAt(e.X, e.Y);

                    // Clicking empty space or an untagged node hides the current tooltip, unless
                    // its source is a WebVisitorNode, so a visitor tooltip stays open.
                    if (_node == null || _node.Tag == null)
                    {
                        if (ToolTipProvider != null && ToolTipProvider.Source != null && ToolTipProvider.Source.GetType().Name != "WebVisitorNode")
                        {
                            ToolTipProvider.Hide();
                            ToolTipProvider.Source = null;
                        }
                        return;
                    }

                    // Clicking the node that already owns the tooltip does nothing, so the visitor
                    // details are not rebuilt or fetched again.
                    if (_node != ToolTipProvider.Source)
                    {
                        DevComponents.DotNetBar.SuperTooltipInfo _tmpInfo = null;

                        // Matches the full type name. Only oWebVisitor builds a tooltip on click;
                        // other tags leave _tmpInfo null and nothing is shown.
                        switch (_node.Tag.GetType().ToString())
                        {
                            case "CSAPIOBJRef.APIObjects.oWebVisitor":
                                // Any existing tooltip is hidden before Source is moved to this
                                // node, so its content and position are rebuilt below.
                                if (ToolTipProvider != null && ToolTipProvider.Source != null)
                                {
                                    ToolTipProvider.Hide();
                                    ToolTipProvider.Source = null;
                                }


                                ToolTipProvider.Source = _node;

                                //Platform
                                string machineName = "";
                                // Maps the MachinePlatform code to a display name. Any value other
                                // than the three listed shows "Unknown".
                                if (((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).MachinePlatform == "WinNT")
                                { machineName = "Windows Vista"; }
                                else if (((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).MachinePlatform == "WinXP")
                                { machineName = "Windows XP"; }
                                else if (((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).MachinePlatform == "Win2000")
                                { machineName = "Windows 2000"; }
                                else
                                { machineName = "Unknown"; }
                                // The body is DotNetBar markup using <br/> and <a href>. Every
                                // visitor-supplied value passes through EncodeMarkupText so that
                                // characters such as < or & cannot break the markup.
                                string toolTipText = "";
                                _tmpInfo = new DevComponents.DotNetBar.SuperTooltipInfo();
                                _tmpInfo.HeaderText = "Web Visitor Details";
                                // The width of 420 also sets how far left of the form the tooltip
                                // is placed when it cannot go on the right.
                                _tmpInfo.CustomSize = new Size(420, 205);
                                // The thumbnail comes from the visitor's current URL and website
                                // ID. LoadVisitorThumbnail always returns an image of some kind,
                                // including on failure.
                                _tmpInfo.BodyImage = LoadVisitorThumbnail(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).CurrentURL, ((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).WebsiteID);
                                toolTipText = "IP Address: " + EncodeMarkupText(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).IP) + "<br/>";
                                toolTipText += "Original URL: <a href='" + EncodeMarkupText(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).InitialLandingPage) + "'>" + EncodeMarkupText(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).InitialLandingPage) + "</a><br/>";

                                string ReferringURL = string.Empty;
                                string CurrentURL = string.Empty;
                                string InitialReferringURL = string.Empty;

                                // Null, empty and "0" all end up as no link text. For a null
                                // property the second line puts back the original null, and
                                // EncodeMarkupText then turns it into "".
                                InitialReferringURL = string.IsNullOrEmpty(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).InitialReferringURL) ? string.Empty : ((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).InitialReferringURL;
                                InitialReferringURL = InitialReferringURL == "0" ? string.Empty : ((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).InitialReferringURL;

                                // Same normalisation as the initial referring URL, applied to the
                                // current referrer.
                                ReferringURL = string.IsNullOrEmpty(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).ReferringURL) ? string.Empty : ((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).ReferringURL;
                                ReferringURL = ReferringURL == "0" ? string.Empty : ((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).ReferringURL;

                                // Same normalisation applied to the current page URL.
                                CurrentURL =  string.IsNullOrEmpty(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).CurrentURL) ? string.Empty : ((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).CurrentURL;
                                CurrentURL = CurrentURL == "0" ? string.Empty : ((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).CurrentURL;                                

                                toolTipText += "Original Referring URL: <a href='" + EncodeMarkupText(InitialReferringURL) + "'>" + EncodeMarkupText(InitialReferringURL) + "</a><br/>";
                                toolTipText += "Current URL:  <a href='" + EncodeMarkupText(CurrentURL) + "'>" + EncodeMarkupText(CurrentURL) + "</a><br/>";
                                toolTipText += "Current Referring URL: <a href='" + EncodeMarkupText(ReferringURL) + "'>" + EncodeMarkupText(ReferringURL) + "</a><br/>";
                                toolTipText += "Machine Type:  " + machineName + "<br/>";
                                toolTipText += "Browser Type:  " + EncodeMarkupText(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).Browser) + "<br/>";
                                toolTipText += "Page Group:  " + EncodeMarkupText(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).PageGroup) + "<br/>";
                                _tmpInfo.BodyText = toolTipText;                                

                                // Search details are appended only when the visitor arrived from a
                                // known search engine. The engine name comes from the enum's
                                // ToString and is not escaped.
                                if (((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).SearchEngine != CSAPIOBJRef.SearchEngineType.None)
                                {
                                    _tmpInfo.BodyText += "Search Engine: " + ((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).SearchEngine.ToString() +
                                        "<br/>Search Keywords: " + EncodeMarkupText(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).SearchEngineKeywords) + "<br/><br/>";
                                }

                                // The footer starts with the language label. The flag image fetch
                                // that follows may fail, but the language text is kept either way.
                                _tmpInfo.FooterText = "Language:  ";
                                WebClient _webClient = null;
                                try
                                {
                                    // An empty language code falls back to the EN-US display name.
                                    // An upper-cased code that GetCultureInfo does not recognise
                                    // throws and takes the same fallback in the inner catch.
                                    if (string.IsNullOrEmpty(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).Language)) { _tmpInfo.FooterText += CultureInfo.GetCultureInfo("EN-US").DisplayName; }
                                    else
                                    {
                                        try
                                        {
                                            _tmpInfo.FooterText += CultureInfo.GetCultureInfo(((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).Language.ToUpper()).DisplayName;
                                        }
                                        catch
                                        {
                                            _tmpInfo.FooterText += CultureInfo.GetCultureInfo("EN-US").DisplayName;
                                        }

                                    }

                                    // Downloads a country flag image for the visitor's IP
                                    // synchronously on the UI thread. Network or image decoding
                                    // failures are swallowed by the empty catch, leaving the
                                    // footer without an image.
                                    _webClient = new WebClient();
                                    System.Drawing.Image _flagImage = Image.FromStream(_webClient.OpenRead("http://www.visitorstats.example/ipcountryflag.aspx?ip=" + ((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).IP + "&type=small"));
                                    if (_flagImage != null)
                                    {
                                        // The flag is resized to 25 by 15 to fit the footer.
                                        _tmpInfo.FooterImage = SysImage.ResizeImage(_flagImage, new Size(25, 15));
                                    }
                                    else
                                    {
                                        _tmpInfo.FooterImage = SysImage.ResizeImage(SyraLin.Properties.Resources.unknown, new Size(25, 15));
                                    }

                                }
                                catch { }

                                // Attaches the finished info to ToolTipProvider. It is shown below
                                // only because _tmpInfo is non-null.
                                superTooltip.SetSuperTooltip(ToolTipProvider, _tmpInfo);
                                break;
                        }

                        // Placement rule: a form at least half as wide as the screen's working
                        // area lets the tooltip place itself. A narrower form near the left edge
                        // (Location.X within one form width of WorkingArea.X) gets it at its right
                        // edge. Otherwise it goes to the left by the tooltip's custom width. For
                        // example, with working area X = 0, a form 400 wide at X = 100 gets x =
                        // 500, and at X = 1500 it gets x = 1500 - 420 = 1080.
                        if (_tmpInfo != null)
                        {
                            if (this.Width >= Screen.FromControl(this).WorkingArea.Width / 2)
                            {
                                ToolTipProvider.Show();
                            }
                            else
                            {
                                if (this.Location.X >= Screen.FromControl(this).WorkingArea.X - this.Width)
                                {
                                    if (this.Location.X <= Screen.FromControl(this).WorkingArea.X + this.Width)
                                    {
                                        ToolTipProvider.Show(this.Right, Cursor.Position.Y, 1000);
                                    }
                                    else
                                    {
                                        ToolTipProvider.Show(this.Left - _tmpInfo.CustomSize.Width, Cursor.Position.Y, 1000);
                                    }
                                }
                                else
                                {
                                    ToolTipProvider.Show(this.Left - _tmpInfo.CustomSize.Width, Cursor.Position.Y, 1000);
                                }                                
                            }
                        }

                        _tmpInfo = null;
                    }
                }
            }
            catch (Exception error)
            {
                string _msg = error.Message;
            }
        }

        /// <summary>
        /// Hover counterpart of the left click branch. Operator nodes get a contact tooltip. Web
        /// visitor nodes only keep or drop an existing visitor tooltip, because their details are
        /// built on click. Any other tag hides the tooltip.
        /// </summary>
        private void treeItems_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The same view mode zero restriction as the left click branch applies to hover.
                if (ToolTipProvider == null) { return; }
                if (Settings.SyraLin_View_Mode > 0) { return; }

                Crownwood.DotNetMagic.Controls.Node _node = treeItems.GetNodeAt(e.X, e.Y);

                // Leaving a tagged node hides the tooltip unless it belongs to a WebVisitorNode,
                // so a clicked visitor tooltip survives moving over blank space.
                if (_node == null || _node.Tag == null)
                {
                    if (ToolTipProvider != null && ToolTipProvider.Source != null && ToolTipProvider.Source.GetType().Name != "WebVisitorNode")
                    {
                        ToolTipProvider.Hide();
                        ToolTipProvider.Source = null;
                    }
                    return;
                }

                // Moving within the node that already owns the tooltip does nothing, which stops
                // it from being rebuilt on every mouse move.
                if (_node != ToolTipProvider.Source)
                {
                    DevComponents.DotNetBar.SuperTooltipInfo _tmpInfo = null;

                    switch (_node.Tag.GetType().ToString())
                    {
                        case "CSAPIOBJRef.APIObjects.oWebVisitor":
                            if (ToolTipProvider != null && ToolTipProvider.Source != null)
                            {
                                // A visitor tooltip is kept when the hovered node's
                                // Visitor_UniqueID equals the one behind the current source node,
                                // even if the node objects differ. Otherwise it is hidden and
                                // Source cleared, without a new tooltip.
                                if (ToolTipProvider.Source.GetType().Name == "WebVisitorNode")
                                {
                                    // Casts Source to WebVisitorNode and its Tag to oWebVisitor. A
                                    // failing cast is swallowed by the outer catch.
                                    if (((CSAPIOBJRef.APIObjects.oWebVisitor)_node.Tag).Visitor_UniqueID == ((CSAPIOBJRef.APIObjects.oWebVisitor)((SyraLin.Objects.WebVisitorNode)ToolTipProvider.Source).Tag).Visitor_UniqueID)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        ToolTipProvider.Hide();
                                        ToolTipProvider.Source = null;
                                        break;
                                    }
                                }
                                else
                                {
                                    // A non-visitor tooltip is hidden when the mouse reaches a
                                    // visitor node. Nothing replaces it until that node is
                                    // clicked.
                                    ToolTipProvider.Hide();
                                    ToolTipProvider.Source = null;
                                }
                            }

                            break;

                        // Operator nodes take ownership of the tooltip on hover, with three plain
                        // lines (name, email, presence) separated by CRLF.
                        case "CSAPIOBJRef.APIObjects.oOperator":
                            ToolTipProvider.Source = _node;
                            _tmpInfo = new DevComponents.DotNetBar.SuperTooltipInfo();
                            _tmpInfo.HeaderText = "Contact";
                            _tmpInfo.CustomSize = new Size(300, 113);
                            _tmpInfo.BodyImage = (System.Drawing.Image)SyraLin.Properties.Resources.contacts_80;
                            _tmpInfo.FooterImage = null;

                            _tmpInfo.BodyText = "Display: " + ((CSAPIOBJRef.APIObjects.oOperator)_node.Tag).Username + "\r\n" +
                                                    "Email: " + ((CSAPIOBJRef.APIObjects.oOperator)_node.Tag).Email + "\r\n" +
                                                    "Presence: " + ((CSAPIOBJRef.APIObjects.oOperator)_node.Tag).Presence.ToString();

                            // Set before SetSuperTooltip so they apply to this operator tooltip.
                            superTooltip.ShowTooltipImmediately = false;
                            superTooltip.DelayTooltipHideDuration = 0;

                            superTooltip.SetSuperTooltip(ToolTipProvider, _tmpInfo);
                            break;
                        // Any other tag type clears the tooltip and leaves _tmpInfo null, so
                        // nothing is shown below.
                        default:
                            if (ToolTipProvider != null && ToolTipProvider.Source != null)
                            {
                                ToolTipProvider.Hide();
                                ToolTipProvider.Source = null;
                            }
                            _tmpInfo = null;

                            break;
                    }

                    // Same placement rule as the click handler, using the operator tooltip's width
                    // of 300 for the left-side offset.
                    if (_tmpInfo != null)
                    {
                        if (this.Width >= Screen.FromControl(this).WorkingArea.Width / 2)
                        {
                            ToolTipProvider.Show();
                        }
                        else
                        {
                            if (this.Location.X >= Screen.FromControl(this).WorkingArea.X - this.Width)
                            {
                                if (this.Location.X <= Screen.FromControl(this).WorkingArea.X + this.Width)
                                {
                                    ToolTipProvider.Show(this.Right, Cursor.Position.Y, 1000);
                                }
                                else
                                {
                                    ToolTipProvider.Show(this.Left - _tmpInfo.CustomSize.Width, Cursor.Position.Y, 1000);
                                }
                            }
                            else
                            {
                                ToolTipProvider.Show(this.Left - _tmpInfo.CustomSize.Width, Cursor.Position.Y, 1000);
                            }
                        }
                    }

                    _tmpInfo = null;
                }

                _node = null;
            }
            catch (Exception error)
            {
                error.ToString();
            }
        }

        /// <summary>
        /// Keeps a web visitor tooltip open when the mouse leaves the tree, so its links can still
        /// be reached. Any other tooltip is hidden and its Source cleared.
        /// </summary>
        private void treeItems_MouseLeave(object sender, System.EventArgs e)
        {
            if (ToolTipProvider == null) { return; }
            if (ToolTipProvider.Source == null) { return; }

            if (ToolTipProvider.Source.GetType().Name == "WebVisitorNode")
            {
                // Casts Source to Node and reads its Tag type name. A WebVisitorNode whose tag is
                // not an oWebVisitor is hidden like any other tooltip.
                if (((Crownwood.DotNetMagic.Controls.Node)ToolTipProvider.Source).Tag.GetType().Name == "oWebVisitor")
                {
                    return;
                }
                else
                {
                    ToolTipProvider.Hide();
                    ToolTipProvider.Source = null;
                }
            }
            else
            {
                ToolTipProvider.Hide();
                ToolTipProvider.Source = null;
            }
        }

        /// <summary>
        /// Makes a value safe to embed in tooltip markup. Null becomes "", and
        /// SecurityElement.Escape replaces &lt;, &gt;, &amp;, " and ' with XML entities; for
        /// example, "a&lt;b" becomes "a&amp;lt;b".
        /// </summary>
        private static string EncodeMarkupText(string value)
        {
            if (value == null) { return string.Empty; }
            return SecurityElement.Escape(value);
        }

        /// <summary>
        /// Returns a 100 by 110 page thumbnail for the URL when the page thumbnail feature is
        /// active. Cached images are keyed by URL; a missing key makes a new one from HTMLToImage
        /// with the website ID. With the feature off, or on any exception, it returns the world
        /// icon instead.
        /// </summary>
        private System.Drawing.Image LoadVisitorThumbnail(String URL, int _WebsiteID)
        {
          try
          {
            if (FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.PageThumbnails))
            {
              if (!ThumbnailSerializer.KeyExists(URL))
              {
                SyraLin.Objects.Thumbnail_Image.HTMLToImage _htmlConvert = new SyraLin.Objects.Thumbnail_Image.HTMLToImage();
                return _htmlConvert.GetThumbnailImage(URL, new Size(100, 110), _WebsiteID);
              }
              else
              {
                // A cached key that yields no image is removed, so the next call generates a fresh
                // thumbnail, and a resized loading placeholder is shown this time.
                System.Drawing.Image _tmpimg = ThumbnailSerializer.GetSizedThumbnailImage(URL, new Size(100, 110));
                if (_tmpimg != null) { return _tmpimg; }
                else
                {
                  ThumbnailSerializer.RemoveByKey(URL);
                  return SysImage.ResizeImage(SyraLin.Properties.Resources.thumbnail_loading, new Size(100, 110));
                }
              }
            }
            else
            {
              return SyraLin.Properties.Resources.icon_world;
            }
          }
          catch { }
          return SyraLin.Properties.Resources.icon_world;
        }

        /// <summary>
        /// Opens a conversation for the double-clicked node. Buddy keys go to the handler for their
        /// medium; every other keyed node goes to HandleSyraLin_Items.
        /// </summary>
        private void treeItems_DoubleClick(object sender, EventArgs e)
        {
            Node _node = null;
            try
            {
                // The EventArgs is cast to MouseEventArgs to get the click position. If the event
                // supplies anything else, the cast throws and the catch below swallows it.
                _node = treeItems.GetNodeAt(((System.Windows.Forms.MouseEventArgs)e).X, ((System.Windows.Forms.MouseEventArgs)e).Y);

                if (_node == null)
                {
                    return;
                }

                if (_node.Key == null)
                {
                    return;
                }

                if (_node.Key.ToString() == "SyraLin.Buddy")
                {
                    // A medium with no case here does nothing on double click.
                    switch (((Buddy)_node.Key).im_client)
                    {
                        case Buddy.Medium.GoogleUser:
                            HandleGoogle_TreeItems(_node);
                            break;
                        case Buddy.Medium.MSNUser:
                            HandleMSN_TreeItems(_node);
                            break;
                        case Buddy.Medium.AIMUser:
                            HandleAIM_TreeItems(_node);
                            break;
                        case Buddy.Medium.ICQUser:
                            HandleICQ_TreeItems(_node);
                            break;
                        case Buddy.Medium.JabberUser:
                            HandleJabber_TreeItems(_node);
                            break;
                        case Buddy.Medium.SkypeUser:
                            HandleSkype_TreeItems(_node);
                            break;
                        case Buddy.Medium.YahooUser:
                            HandleYahoo_TreeItems(_node);
                            break;
                    }
                }
                else
                {
                    HandleSyraLin_Items(_node);
                }
            }
            catch (Exception error)
            {
                error.ToString();
            }
            _node = null;
        }
        
        /// <summary>
        /// Marks the node's status icon as Chatting, then opens or fetches a chat container keyed
        /// by the AIM contact's name. Nothing happens if the buddy has no contact object, and any
        /// exception is swallowed.
        /// </summary>
        private void HandleAIM_TreeItems(Node _clickedNode)
        {
            AIM.Contact _clickedContact = null;

            try
            {
                if (_clickedNode != null)
                {
                    if (_clickedNode.Key != null)
                    {
                        if (((Buddy)_clickedNode.Key).contact_object != null)
                        {
                            // The icon is changed before the contact cast, so a cast failure
                            // leaves the node marked as chatting with no chat opened.
                            ChangeTreeMediumStatusIcon(_clickedNode, TreeMediumStatusIcon.Chatting);
                            _clickedContact = (AIM.Contact)((Buddy)_clickedNode.Key).contact_object;
                            GetChatContainer(_clickedContact.Name, Buddy.Medium.AIMUser, _clickedContact);
                        }
                    }
                }
            }
            catch {}
            _clickedContact = null;
        }

        /// <summary>
        /// Same flow as HandleAIM_TreeItems. ICQ contacts are held as AIM.Contact objects and are
        /// passed with the ICQUser medium so the container is tagged accordingly.
        /// </summary>
        private void HandleICQ_TreeItems(Node _clickedNode)
        {
            AIM.Contact _clickedContact = null;

            try
            {
                if (_clickedNode != null)
                {
                    if (_clickedNode.Key != null)
                    {
                        if (((Buddy)_clickedNode.Key).contact_object != null)
                        {
                            ChangeTreeMediumStatusIcon(_clickedNode, TreeMediumStatusIcon.Chatting);
                            _clickedContact = (AIM.Contact)((Buddy)_clickedNode.Key).contact_object;
                            GetChatContainer(_clickedContact.Name, Buddy.Medium.ICQUser, _clickedContact);
                        }
                    }
                }
            }
            catch { }
            _clickedContact = null;
        }
    }
}
