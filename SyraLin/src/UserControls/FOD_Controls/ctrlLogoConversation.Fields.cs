// The control's fields: the controls InitializeComponent creates and the state the other pieces share.
using System.Drawing;
using System.Windows.Forms;
using CSAPIOBJRef.APIObjects;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlLogoConversation : UserControl
    {
        /// <summary>
        /// The designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private oFeatureOnDemand _FOD;
        /// <summary>
        /// Supplies _WebsiteList, which the WebsiteID property indexes with the manage tab's
        /// selected index.
        /// </summary>
        private frmFeatureContainer _ParentForm;
        private Icon _CompanyIcon;
        /// <summary>Set once the edit panel has shown its first template (see mnuNavigate_Click).</summary>
        private bool _display_template = false;
        /// <summary>True while an edited template is being saved; UploadComplete clears it.</summary>
        private bool IsUpdatedTemplate = false;

        /// <summary>The website chosen on the manage tab (0 when none), whose templates mnuNavigate_Click asks for.</summary>
        private int WebsiteID
        {
            // The combo's selected index is used directly as an index into _WebsiteList, so both
            // must list the websites in the same order: index 2 reads the ID of the third website.
            // A negative index, meaning nothing is selected, gives 0.
            get { return cmbManageTabWebsites.SelectedIndex < 0 ? 0 : ((oWebsite)_ParentForm._WebsiteList[cmbManageTabWebsites.SelectedIndex]).ID; }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. base.Dispose disposes the child
            // controls through the Controls collection.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control's top-level panels: manage, create and edit views, plus the uploading and
        /// loading views.
        /// </summary>
        private System.Windows.Forms.Panel panelManagePopups, panelCreateTemplate, panelEditTemplates, panelUploadingImages,
            panelLoadingImages;
        /// <summary>
        /// Create-form buttons, whose captions and click handlers for the font and colour buttons
        /// are set in InitializeComponentPart2, together with their btnEdit_* counterparts on the
        /// edit form.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnSetActive, btnDeleteTEmplate, btnCreateTemplate, btnOperatorMessageFont,
            btnVisitorMessageFont, btnSystemMessageFont, btnGlobalFont, btnOperatorMessageColor, btnVisitorMessageColor,
            btnSystemMessageColor, btnGlobalColor, btnBodySelectColor, btnBrowseLogoImage, btnSaveEditedTemplate,
            btnEdit_OperatorFont, btnEdit_VisitorFont, btnEdit_SystemFont, btnEdit_GlobalFont, btnEdit_OperatorColor,
            btnEdit_VisitorColor, btnEdit_MessageColor, btnEdit_GlobalColor, btnEdit_BGColor, btnEditPoweredByImage;
        /// <summary>
        /// cmbManageTabWebsites is the combo the WebsiteID property reads; the other two website
        /// combos belong to the create and edit forms.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSelectAvailableTemplate, cmbManageTabWebsites,
            cmbCreateTemplateWebsites, cmbEditTemplates, cmbEditWebsites;
        /// <summary>
        /// Captions and headings. On the create form, Caption, Heading and FontRow position them,
        /// and FontRow gives the sample labels the text (Sample).
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelX1, labelX21, labelX26, labelX28, labelX60, labelX50, labelX63, labelX11,
            labelX10, labelX9, labelX8, labelX7, labelX6, labelX2, labelX31, labelX32, labelX20, labelX22, labelX23, labelX24,
            labelX25, labelX27, labelX29, labelX30, labelX12, labelX15, labelX18, labelX19, labelX103, labelX13, labelX14,
            labelX16, labelX17, labelX33, labelX34, labelX35, labelX36, labelX37, labelX38, labelX39, labelX40,
            lblOperatorMessageFont, labelX58, labelX59, lblSampleVisitorFont, labelX55, labelX56, lblSampleSystemMessageFont,
            labelX52, labelX53, lblSampleGlobalFont, labelX49, labelX48, labelX47, labelX46, labelX45, labelX44, labelX43,
            labelX42, labelX41, labelX62, labelX61, labelX3, labelX4, labelX5, labelX64, labelX65, labelX66, labelX67, labelX68,
            labelX69, labelX70, labelX71, labelX72, labelX75, labelX78, labelX100, labelX73, labelX74, labelX76, labelX77,
            labelX79, labelX80, labelX81, labelX82, labelX83, labelX84, labelX85, labelX86, labelX87, labelX88, labelX89,
            labelX90, labelX91, labelX92, labelX93, labelX94, labelX95, labelX96, labelX97, labelX98, labelX99,
            lblEditOperatorFont, labelX101, labelX102, lblEditVisitorFont, labelX104, labelX105, lblEditSystemFont, labelX107,
            labelX108, lblEditGlobalFont, labelX110, labelX111, labelX112, labelX113, labelX114, labelX115, labelX116, labelX117,
            labelX118, labelX119, labelX120, labelX121, labelX122, labelX123, lblUploadProgress, labelX51, labelX54, labelX57,
            lblProgress, labelX106, labelX109, labelX124;
        /// <summary>
        /// Create-form text boxes and their txtEdit* edit-form counterparts. On the create form,
        /// Field gives each one the same default text and watermark, so a box left untouched still
        /// holds its default.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtTemplateName, txtSkypeText, txtCollectionText, txtSkypeBarText,
            txtChatBarText, txtCallbackBarText, txtOperatorsOffline, txtOperatorCallback, txtOperatorsOnline,
            txtCallbackSendCallback, txtCallback_InternationalPhone, txtCallback_USPhone, txtCallbackPhoneNumber,
            txtCallbackQuestion, txtCallbackOperator, txtCallbackEmail, txtCallbackByOperator, txtCallbackByDepartment,
            txtCallbackDepartment, txtCallbackName, txtChatStartChat, txtSearchText, txtHelpText, txtChatQuestion, txtChatEmail,
            txtChatByOperator, txtChatByDepartment, txtChatName, txtSkypeSendCallback, txtSkypeQuestion, txtSkypeOperator,
            txtSkypeHandle, txtSkypeByOperator, txtSkypeByDepartment, txtSkypeDepartment, txtSkypeName, txtPoweredBy,
            txtEditSkypeText, txtEditTranscriptText, txtEditSkypeBarText, txtEditChatBarText, txtEditCallbackBarText,
            txtEditOperatorsOffline, txtEditCallbackText, txtEditOperatorsOnline, txtEditSearchText, txtEditHelpText,
            txtEditChatStartChat, txtEditChatQuestion, txtEditChatEmail, txtEditChatByOperator, txtEditChatByDepartment,
            txtEditChatName, txtEditCallbackSendCallback, txtEditCallbackInternational, txtEditCallbackUS, txtEditCallbackPhone,
            txtEditCallbackQuestion, txtEditCallbackOperator, txtEditCallbackEmail, txtEditCallbackByOperator,
            txtEditCallbackByDepartment, txtEditCallbackDepartment, txtEditCallbackName, txtEditSkypeStartChat,
            txtEditSkypeQuestion, txtEditSkypeOperator, txtEditSkypeHandle, txtEditSkypeByOperator, txtEditSkypeByDepartment,
            txtEditSkypeDepartment, txtEditSkypeName, txtEditedPoweredByImage;
        /// <summary>
        /// The create and edit tab controls, each hosting TabControlPanel and TabItem pairs
        /// declared below.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControlCreateTemplate, tabControlEditTemplates;
        /// <summary>
        /// Panels are not paired with tabs by name: InitializeComponentPart2 links
        /// tabControlPanelSkypeWindow to tabItemSkypeText and tabControlPanelFonts to
        /// tabItemFontStyles.
        /// </summary>
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelHeaderText, tabControlPanelCallbackWindowText,
            tabControlPanelChatWindowText, tabControlPanelSkypeWindow, tabControlPanelFonts, tabControlPanelLogo,
            tabControlPanel1, tabControlPanel2, tabControlPanel3, tabControlPanel4, tabControlPanel5, tabControlPanel6;
        /// <summary>
        /// Each tab item is tied to its panel through AttachedControl, set on both sides by
        /// TabPanel for the create form.
        /// </summary>
        private DevComponents.DotNetBar.TabItem tabItemHeaderText, tabItemCallbackText, tabItemChatWindow, tabItemSkypeText,
            tabItemFontStyles, tabItemChatLogo, tabItem1, tabItem2, tabItem3, tabItem4, tabItem5, tabItem6;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDisablePhoneCallback, chkEditDisablePhoneCallback;
        /// <summary>
        /// These are plain WinForms check boxes, unlike the two CheckBoxX fields above. On the
        /// create form, chkShowOperator and chkShowDepartment carry the captions Hide Operator and
        /// Hide Department, so checked means hidden.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEmailRequired, chkShowDepartment, chkShowOperator, chkNameReq, chkQuestionReq,
            chkEditQuestionReq, chkEditEmailReq, chkEditNameReq, chkEditShowDepartment, chkEditShowOperator;
        /// <summary>
        /// The colour boxes show the chosen colour through BackColor. Swatch gives the visitor,
        /// system and operator boxes on the create form their starting colours.
        /// </summary>
        private System.Windows.Forms.PictureBox picColor_Operator_Font, picColor_Visitor_Font, picColor_System_Font,
            picColor_Global_Font, picBodyBGColor, picImageToUpload, picEdit_OperatorColor, picEdit_VisitorColor,
            picEdit_SystemColor, picEdit_GlobalColor, picEdit_BGColor, picEditPoweredByImage;
        /// <summary>
        /// Plain WinForms combo boxes, unlike the ComboBoxEx fields above; the create-form one sits
        /// on the font tab.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbBodyBGImageRepeat, cmbEditSyleBackgroundRepeat;
        /// <summary>
        /// Plain WinForms text boxes, so Field's watermark setup does not apply to them.
        /// </summary>
        private System.Windows.Forms.TextBox txtAddBGImage, txtEditBackgroundURL;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarUpload, progressBarX1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
    }
}
