/*
 * Edits one text value for a contact or a callback request and passes the trimmed result to the
 * buddy store or the parent window. The caller sets objParent and _Callback, then calls
 * SetUserSettings, which fixes _Mode and fills the prompt and the box. btnOK_Click then uses
 * _Mode, _MediumInfo and _Type to decide where the value goes, and closes the window unless a
 * rename is left empty.
 */
using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;
using CSAPIOBJRef.APIObjects;

namespace SyraLin
{
    /// <summary>
    /// One small edit window with three uses, picked by what SetUserSettings and _Callback carry:
    /// a callback request set in _Callback edits that request's note; otherwise a display name
    /// renames the contact; otherwise the contact's phone number is edited.
    /// </summary>
    public partial class frmPhoneNumber : DotNetMagicForm
    {
        private enum EditMode
        {
            PhoneNumber,
            Rename,
            CallbackNote
        }

        /// <summary>
        /// May be null; the callback note and rename notices to the main window are then skipped,
        /// though the buddy store update still runs.
        /// </summary>
        public frmMainhWnd objParent;
        public oCallbackRequest _Callback;

        private string _MediumInfo = string.Empty;
        private Buddy.Medium _Type;
        private EditMode _Mode;

        public frmPhoneNumber()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called after _Callback is set, since the mode is decided here.
        /// </summary>
        public void SetUserSettings(string medium_info, Buddy.Medium type, string phone_number, string display_name)
        {
            _MediumInfo = medium_info;
            _Type = type;
            if (_Callback != null)
            {
                _Mode = EditMode.CallbackNote;
                this.Text = "Callback Memo";
                lblPrompt.Text = "Note for " + _Callback.Name + " (" + _Callback.PhoneNumber + "):";
                txtValue.Multiline = true;
                txtValue.Height = 80;
                // The box grew from 20 to 80 pixels, so the window grows by the same 60 (97 to
                // 157). The buttons are anchored to the bottom and move down with it.
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height + 60);
                txtValue.Text = _Callback.OperatorAcceptedMessage;
            }
            else if (!string.IsNullOrEmpty(display_name))
            {
                _Mode = EditMode.Rename;
                this.Text = "Rename Contact";
                lblPrompt.Text = "Display name for " + medium_info + ":";
                txtValue.Text = display_name;
            }
            else
            {
                _Mode = EditMode.PhoneNumber;
                this.Text = "Phone Number";
                lblPrompt.Text = "Phone number for " + medium_info + ":";
                txtValue.Text = phone_number;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The value is trimmed in every mode, so a phone number of only spaces is saved as
            // empty; only Rename rejects empty text.
            string value = txtValue.Text.Trim();
            switch (_Mode)
            {
                case EditMode.CallbackNote:
                    if (objParent != null) { objParent.AddCallbackNote(_Callback, value); }
                    break;
                case EditMode.Rename:
                    if (value.Length == 0)
                    {
                        MessageBox.Show("Please enter a display name.", "Rename Contact");
                        // Returning here leaves the window open so the user can correct the name.
                        return;
                    }
                    // The buddy store is updated before the main window is told, so the parent's
                    // handler runs only after this call has returned.
                    BuddyManager.UpdateBuddyName(_MediumInfo, _Type, value);
                    if (objParent != null) { objParent.HandleBuddy_RenameChange(_MediumInfo, value, _Type); }
                    break;
                // This branch handles EditMode.PhoneNumber, the mode used when there is no
                // callback and the display name is empty.
                default:
                    BuddyManager.UpdateBuddyPhone(_MediumInfo, _Type, value);
                    break;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
