/*
 * Shows one feature-on-demand offer inside its container form and drives its trial, purchase,
 * cancellation and configuration actions. The constructor applies branding, wires the account web
 * service and the client's update event, and sets button states from the held oFeatureOnDemand.
 * Load then fills in the header, picture, branded description and price labels. Button handlers
 * change fields on that same held object and send it whole through the client's
 * FeatureOnDemandUpdate, so the object is state shared by the display and the server updates.
 * Buying first runs GetProratedCosts and AuthNET_ChargeFeatures, which asks for confirmation and
 * sends a billing email; later server updates for the same ID redraw the price labels on the UI
 * thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyraLin.syralin.accountservices;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar;
using SyraLin.Properties;
using CSAPIOBJRef;
namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlFeatureManagement : UserControl
    {
        /// <summary>
        /// Owning container. It gives access to MainForm and its client, to the website list used
        /// in the billing email, and to HandleFeatureUserControl, which switches the visible page.
        /// </summary>
        protected frmFeatureContainer _frmFeaturesOnDemand;
        /// <summary>
        /// The feature this page shows. Handlers change its fields in place and send this same
        /// object to the server. Every price and button computation reads it, not the objects
        /// passed in by events.
        /// </summary>
        protected oFeatureOnDemand _FeatureOnDemand;
        protected bool _called_via_normaledit = true;
        /// <summary>
        /// Account web service client. Only its asynchronous SendEmail call and its completion
        /// event are used here.
        /// </summary>
        private Index _AccountServices;

        /// <summary>
        /// Brand short name set by HandlePrivateLabeling; HandleFODDescriptionTextPL substitutes it
        /// for the product name in feature descriptions.
        /// </summary>
        private String _ShortCompanyText = "";
        private String _LongCompanyText = "";
        private Icon _CompanyIcon;

        /// <summary>
        /// The container must expose MainForm with its client, and _FOD must be non-null, because
        /// HandleButtonEnableDisable reads it at the end of this constructor.
        /// </summary>
        public ctrlFeatureManagement(frmFeatureContainer parent, oFeatureOnDemand _FOD, bool called_via_normaledit)
        {
            InitializeComponent();
            // Runs before Load, so the short brand name exists by the time the description text is
            // rewritten.
            HandlePrivateLabeling();
            _AccountServices = new Index();
            _AccountServices.SendEmailCompleted += new SyraLin.syralin.accountservices.SendEmailCompletedEventHandler(_AccountServices_SendEmailCompleted);
            _frmFeaturesOnDemand = parent;
            _FeatureOnDemand = _FOD;
            _called_via_normaledit = called_via_normaledit;
            _frmFeaturesOnDemand.MainForm.CS_AGSXMPP_Client.UpdateFeatureOnDemand += new SyraLin.ClientAPI.ClientP.dgUpdateFeatureOnDemand(CS_AGSXMPP_Client_UpdateFeatureOnDemand);
            // Disposed with its window, the page stops listening: under Mono its handler would throw and cut off the client's later handlers.
            SyraLin.ClientAPI.ClientP client = _frmFeaturesOnDemand.MainForm.CS_AGSXMPP_Client;
            Disposed += delegate { client.UpdateFeatureOnDemand -= CS_AGSXMPP_Client_UpdateFeatureOnDemand; };
            // Needs _FeatureOnDemand assigned above. It sets the enabled states and the Configure
            // or no-settings visibility before the page is first shown.
            HandleButtonEnableDisable();
        }

        /// <summary>
        /// Fills the page once the control loads. A null feature leaves the designer defaults in
        /// place, such as the $0.00 cost labels.
        /// </summary>
        private void ctrlFeatureManagement_Load(object sender, EventArgs e)
        {
            if (_FeatureOnDemand != null)
            {
                HandleFODImage();
                // Appends to the designer text, giving "Feature On Demand: " followed by the name.
                // The options title below is built the other way round, with the name first and
                // then " Options:".
                lblFODHeaderName.Text += _FeatureOnDemand.Name;
                lblFODDescription.Text = HandleFODDescriptionTextPL(_FeatureOnDemand.Description);
                lblTitleFODName.Text = _FeatureOnDemand.Name + lblTitleFODName.Text;
                LoadFODItemDetail(_FeatureOnDemand);
            }
        }

        /// <summary>
        /// Sets the monthly cost, daily cost and setting labels for the held feature. The argument
        /// only gates the work: if its ID differs from the held feature's ID nothing changes, and
        /// otherwise every value is read from _FeatureOnDemand, not from the argument. Daily cost
        /// is the monthly amount divided by the days in the current month, so the same feature
        /// shows a higher daily figure in a 28-day month than in a 31-day month.
        /// </summary>
        private void LoadFODItemDetail(oFeatureOnDemand FeatureOnDemand)
        {
            int iDaysInMonth;
            decimal dDailyAmount;

            int iValue = 0;
            decimal dAmount = 0;

            // Server updates for any feature arrive through the same client event, so this
            // comparison keeps other features' updates from touching this page.
            if (FeatureOnDemand.ID == _FeatureOnDemand.ID)
            {
                switch (_FeatureOnDemand.ID)
                {
                    case ((int)FeatureOnDemandTypes.OperatorSeats):
                        {
                            // The seat count comes from FeatureManager, not from FODValue;
                            // FODValue only feeds the label text below.
                            iValue = FeatureManager.GetOperatorSeatTotal();
                            dAmount = ((decimal)_FeatureOnDemand.Price * iValue);
                            // Formatting with en-US keeps a period as the decimal separator
                            // whatever the machine culture. Example: price 10 with 3 seats gives
                            // $30.00 per month, and in a 30-day month $1.00 per day.
                            lblCostPerMonth.Text = "$" + dAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            iDaysInMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                            dDailyAmount = dAmount / iDaysInMonth;
                            lblCostPerDay.Text = "$" + dDailyAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            lblSettingValue.Text = _FeatureOnDemand.FODValue + " Seats";
                            break;
                        }
                    case ((int)FeatureOnDemandTypes.MultipleWebsiteSupport):
                        {
                            // A missing value means only the included default site, so the feature
                            // is shown as free.
                            if (_FeatureOnDemand.FODValue == null)
                            {
                                lblCostPerMonth.Text = "FREE";
                                lblCostPerDay.Text = "FREE";
                                lblSettingValue.Text = "Default Number Of Seats";
                                break;
                            }
                            // Convert.ToInt32 throws on a non-numeric string. Values of 0 or 1 are
                            // free because one website is included.
                            if (Convert.ToInt32(_FeatureOnDemand.FODValue) <= 1)
                            {
                                lblCostPerMonth.Text = "FREE";
                                lblCostPerDay.Text = "FREE";
                                if (_FeatureOnDemand.FODValue == null)
                                {
                                    lblSettingValue.Text = "Default Number Of Seats";
                                    lblCostPerMonth.Text = "FREE";
                                    lblCostPerDay.Text = "FREE";

                                }
                                else
                                {
                                    // An empty string is treated like a missing value and shows
                                    // the default-seats text.
                                    if (_FeatureOnDemand.FODValue.Length > 0)
                                    {
                                        lblSettingValue.Text = _FeatureOnDemand.FODValue + " Seats";
                                    }
                                    else
                                    {
                                        lblSettingValue.Text = "Default Number Of Seats";
                                        lblCostPerMonth.Text = "FREE";
                                        lblCostPerDay.Text = "FREE";
                                    }
                                }
                                break;
                            }
                            // The first website is not charged. Example: value 3 at price 5 bills
                            // 2 sites, which is $10.00 per month.
                            iValue = Convert.ToInt32(_FeatureOnDemand.FODValue) - 1;
                            dAmount = ((decimal)_FeatureOnDemand.Price * iValue);
                            lblCostPerMonth.Text = "$" + dAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            iDaysInMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                            dDailyAmount = dAmount / iDaysInMonth;
                            lblCostPerDay.Text = "$" + dDailyAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            // The computed cost is kept only while the feature is subscribed or on
                            // an unexpired trial. Otherwise the labels fall back to the free
                            // default.
                            if (_FeatureOnDemand.IsSubscribed || (_FeatureOnDemand.IsOnTrial && _FeatureOnDemand.TrialExpired == false))
                            {
                                if (_FeatureOnDemand.FODValue == null)
                                {
                                    lblSettingValue.Text = "Default Number Of Seats";
                                    lblCostPerMonth.Text = "FREE";
                                    lblCostPerDay.Text = "FREE";
                                }
                                else
                                {
                                    if (_FeatureOnDemand.FODValue.Length > 0)
                                    {
                                        lblSettingValue.Text = _FeatureOnDemand.FODValue + " Seats";
                                    }
                                    else
                                    {
                                        lblSettingValue.Text = "Default Number Of Seats";
                                        lblCostPerMonth.Text = "FREE";
                                        lblCostPerDay.Text = "FREE";
                                    }
                                }
                            }
                            else
                            {

                                lblSettingValue.Text = "Default Number Of Seats";
                                lblCostPerMonth.Text = "FREE";
                                lblCostPerDay.Text = "FREE";
                            }
                            break;
                        }

                    case ((int)FeatureOnDemandTypes.RemoteScreenAccess):
                        {
                            // Active means subscribed or on an unexpired trial. An inactive
                            // feature still shows its list price, so the user sees what a purchase
                            // would cost.
                            if ((_FeatureOnDemand.IsSubscribed || (_FeatureOnDemand.IsOnTrial && _FeatureOnDemand.TrialExpired == false)))
                            {

                                // FODValue "2" selects the remote-control variant, which is priced
                                // here at a fixed 40 per month instead of Price. Any other value
                                // is the viewing variant at Price.
                                if (_FeatureOnDemand.FODValue == "2")
                                {
                                    lblCostPerMonth.Text = "$" + (40).ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                    // This first daily text is replaced three lines below by the
                                    // monthly amount divided by the month's days. Example: 40 / 30
                                    // shows $1.33.
                                    lblCostPerDay.Text = "$" + (40).ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                    iDaysInMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                                    dDailyAmount = (40m) / iDaysInMonth;
                                    lblCostPerDay.Text = "$" + dDailyAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                    lblSettingValue.Text = "LiveLook Remote Control";
                                }
                                else
                                {
                                    // Same computation as the branch above, but using Price. The
                                    // second per-day assignment overwrites the first.
                                    lblCostPerMonth.Text = "$" + _FeatureOnDemand.Price.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                    lblCostPerDay.Text = "$" + _FeatureOnDemand.Price.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                    iDaysInMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                                    dDailyAmount = (decimal)_FeatureOnDemand.Price / iDaysInMonth;
                                    lblCostPerDay.Text = "$" + dDailyAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                    lblSettingValue.Text = "LiveLook Remote Viewing";
                                }
                            }
                            else
                            {
                                // An inactive feature shows the same list pricing as the viewing
                                // variant, with a not-active setting label.
                                lblCostPerMonth.Text = "$" + _FeatureOnDemand.Price.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                lblCostPerDay.Text = "$" + _FeatureOnDemand.Price.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                iDaysInMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                                dDailyAmount = (decimal)_FeatureOnDemand.Price / iDaysInMonth;
                                lblCostPerDay.Text = "$" + dDailyAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                lblSettingValue.Text = "Not ACTIVE";
                            }
                            break;
                        }
                    // A null value counts as zero users. When FeatureManager reports the feature
                    // as active, at least one user is billed.
                    case ((int)FeatureOnDemandTypes.NumberOfLicensedUsers):
                        {
                            if (_FeatureOnDemand.FODValue == null)
                            {
                                iValue = 0;
                            }
                            else
                            {
                                iValue = Convert.ToInt32(_FeatureOnDemand.FODValue);
                            }
                            if (FeatureManager.IsActiveFeature(_FeatureOnDemand.ID) && iValue <= 0)
                            {
                                iValue = 1;
                            }
                            // Example: price 4 with 5 users gives $20.00 per month, and in a
                            // 31-day month $0.65 per day.
                            dAmount = ((decimal)_FeatureOnDemand.Price * iValue);
                            lblCostPerMonth.Text = "$" + dAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            iDaysInMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                            dDailyAmount = dAmount / iDaysInMonth;
                            lblCostPerDay.Text = "$" + dDailyAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            // The label uses the raw FODValue, so a null value shows just " Seats"
                            // even when one user is priced above.
                            lblSettingValue.Text = _FeatureOnDemand.FODValue + " Seats";
                            break;
                        }
                    // Flat-price features: Price is the monthly cost whatever the setting value.
                    // The per-day text first shows the full price and is then overwritten with
                    // Price divided by the days in the month.
                    default:
                        {
                            lblCostPerMonth.Text = "$" + _FeatureOnDemand.Price.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            lblCostPerDay.Text = "$" + _FeatureOnDemand.Price.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            iDaysInMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                            dDailyAmount = (decimal)_FeatureOnDemand.Price / iDaysInMonth;
                            lblCostPerDay.Text = "$" + dDailyAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            if ((_FeatureOnDemand.IsSubscribed || (_FeatureOnDemand.IsOnTrial && _FeatureOnDemand.TrialExpired == false)))
                            {
                                // Here both null and "0" read as switched off while the
                                // subscription or trial is in force.
                                if (_FeatureOnDemand.FODValue == null || _FeatureOnDemand.FODValue == "0")
                                {
                                    lblSettingValue.Text = "Currently DEACTIVE";
                                }
                                else
                                {
                                    lblSettingValue.Text = "Currently ACTIVE";
                                }
                            }
                            else
                            {
                                lblSettingValue.Text = "Not ACTIVE";
                            }
                            break;
                        }
                }
            }
            else
            {
                return;
            }

        }
        /// <summary>
        /// Delegate matching the handler's signature, so the handler can be posted back to itself
        /// on the UI thread through Invoke.
        /// </summary>
        public delegate void dgCS_AGSXMPP_Client_UpdateFeatureOnDemand(oFeatureOnDemand FeatureOnDemand);
        /// <summary>
        /// Handles the client's feature update event, which may be raised on a thread other than
        /// the UI thread.
        /// </summary>
        private void CS_AGSXMPP_Client_UpdateFeatureOnDemand(oFeatureOnDemand FeatureOnDemand)
        {
            if (this.InvokeRequired)
            {
                dgCS_AGSXMPP_Client_UpdateFeatureOnDemand d = new dgCS_AGSXMPP_Client_UpdateFeatureOnDemand(CS_AGSXMPP_Client_UpdateFeatureOnDemand);
                // Invoke blocks the raising thread until the labels are redrawn on the UI thread.
                // The re-entered call then takes the else branch.
                this.Invoke(d, new object[] { FeatureOnDemand });
            }
            else
            {
                LoadFODItemDetail(FeatureOnDemand);
            }
        }

        /// <summary>
        /// Picks the 128-pixel picture for the held feature by its ID. An ID with no case leaves
        /// the picture box empty. Several pairs of features share a picture: LanguageTranslation
        /// and ExternalChatLink, PageThumbnails and RemoteScreenAccess, OperatorStatisticsAccess
        /// and WebStatisticsAccess, and PopupControl and ExitPoll.
        /// </summary>
        protected void HandleFODImage()
        {
            switch (_FeatureOnDemand.ID)
            {
                case ((int)FeatureOnDemandTypes.VOIPCalling):
                    {
                        picFODImage.Image = Resources.voip_128;
                        break;
                    }

                case ((int)FeatureOnDemandTypes.DepartmentSupport):
                    {
                        picFODImage.Image = Resources.departments_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ChatTranscriptPreservation):
                    {
                        picFODImage.Image = Resources.datapreservation_128;
                        break;
                    }

                case ((int)FeatureOnDemandTypes.OperatorSeats):
                    {
                        picFODImage.Image = Resources.operators_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ClientFlash):
                    {
                        picFODImage.Image = Resources.flashchat_128;
                        break;
                    }

                case ((int)FeatureOnDemandTypes.MultipleWebsiteSupport):
                    {
                        picFODImage.Image = Resources.multisite_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ApplicationSyncPerformance):
                    {
                        picFODImage.Image = Resources.sync_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.OperatorStatisticsAccess):
                    {
                        picFODImage.Image = Resources.operatorproductivity_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.LanguageTranslation):
                    {
                        picFODImage.Image = Resources.externalchat_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.IconEditor):
                    {
                        picFODImage.Image = Resources.iconeditor_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.PopupControl):
                    {
                        picFODImage.Image = Resources.popupcontrol_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.AuctionSupport):
                    {
                        picFODImage.Image = Resources.auction_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ExternalChatLink):
                    {
                        picFODImage.Image = Resources.externalchat_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.DatastreammingSpeed):
                    {
                        picFODImage.Image = Resources.datastream_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.LogoConversationControl):
                    {
                        picFODImage.Image = Resources.logowindow_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.PageThumbnails):
                    {
                        picFODImage.Image = Resources.visualcobrowse_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.AutoChatInvites):
                    {
                        picFODImage.Image = Resources.autochat_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.RemoteScreenAccess):
                    {
                        picFODImage.Image = Resources.visualcobrowse_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.WebStatisticsAccess):
                    {
                        picFODImage.Image = Resources.operatorproductivity_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.SalesForceIntegration):
                    {
                        picFODImage.Image = Resources.salesforce_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ConferenceSupport):
                    {
                        picFODImage.Image = Resources.conference_128;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ExitPoll):
                    {
                        picFODImage.Image = Resources.popupcontrol_128;
                        break;
                    }
            }
        }

        /// <summary>
        /// Maps the held feature's trial and subscription flags to the four buttons. IsOnTrial is
        /// checked first, so a feature flagged both as on trial and as subscribed follows the trial
        /// rules. Without an active trial or subscription, Configure stays usable only for
        /// OperatorSeats and MultipleWebsiteSupport. Call this again after changing the flags, as
        /// the buy and trial handlers do.
        /// </summary>
        private void HandleButtonEnableDisable()
        {
            if (_FeatureOnDemand.IsOnTrial)
            {
                if (_FeatureOnDemand.TrialExpired == false)
                {
                    // Unexpired trial: the trial cannot be restarted, but the feature can be
                    // bought and configured. There is nothing to cancel yet.
                    btn7DayTrial.Enabled = false;
                    btnBuyNow.Enabled = true;
                    btnCancelSubscription.Enabled = false;
                    btnConfigure.Enabled = true;
                }
                else
                {
                    // Expired trial: a new trial is refused, but buying stays available.
                    btn7DayTrial.Enabled = false;
                    btnBuyNow.Enabled = true;
                    btnCancelSubscription.Enabled = false;

                    if ((_FeatureOnDemand.ID == (int)FeatureOnDemandTypes.OperatorSeats) || (_FeatureOnDemand.ID == (int)FeatureOnDemandTypes.MultipleWebsiteSupport))
                    {
                        btnConfigure.Enabled = true;
                    }
                    else
                    {
                        btnConfigure.Enabled = false;
                    }
                }
            }
            else
            {
                if (_FeatureOnDemand.IsSubscribed)
                {
                    // Subscribed and not on trial: only cancellation and configuration remain.
                    btn7DayTrial.Enabled = false;
                    btnBuyNow.Enabled = false;
                    btnCancelSubscription.Enabled = true;
                    btnConfigure.Enabled = true;

                    // The caption also serves as the state flag read by
                    // btnCancelSubscription_Click, so its two strings must match the one compared
                    // there.
                    if (_FeatureOnDemand.SubscriptionMarkedForCancellation)
                    {
                        btnCancelSubscription.Text = "Re-Subscribe";
                    }
                    else
                    {
                        btnCancelSubscription.Text = "Cancel Subscription";
                    }
                }
                else
                {
                    // Neither on trial nor subscribed: a trial or a purchase can start.
                    btn7DayTrial.Enabled = true;
                    btnBuyNow.Enabled = true;
                    btnCancelSubscription.Enabled = false;
                    if ((_FeatureOnDemand.ID == (int)FeatureOnDemandTypes.OperatorSeats) || (_FeatureOnDemand.ID == (int)FeatureOnDemandTypes.MultipleWebsiteSupport))
                    {
                        btnConfigure.Enabled = true;
                    }
                    else
                    {
                        btnConfigure.Enabled = false;
                    }
                }
            }

            // These two features have no settings page, so Configure is hidden and the no-settings
            // label is shown instead, whatever enabled state was set above.
            switch (_FeatureOnDemand.ID)
            {
                case ((int)FeatureOnDemandTypes.ApplicationSyncPerformance):
                    {
                        btnConfigure.Visible = false;
                        lblNoSettings.Visible = true;
                        break;
                    }
                case ((int)FeatureOnDemandTypes.DatastreammingSpeed):
                    {
                        btnConfigure.Visible = false;
                        lblNoSettings.Visible = true;
                        break;
                    }
                default:
                    {
                        btnConfigure.Visible = true;
                        lblNoSettings.Visible = false;
                        break;
                    }
            }
        }
        /// <summary>
        /// Swaps the product name for the private-label short name in five fixed spellings; other
        /// mixes of case pass through unchanged. The text must be non-null. With the default
        /// branding, each listed spelling becomes "SyraLin".
        /// </summary>
        private String HandleFODDescriptionTextPL(String text)
        {
            String holder = text;

            holder = holder.Replace("SYRALIN", _ShortCompanyText);
            holder = holder.Replace("SyraLin", _ShortCompanyText);
            holder = holder.Replace("Syralin", _ShortCompanyText);
            holder = holder.Replace("syralin", _ShortCompanyText);
            holder = holder.Replace("syraLin", _ShortCompanyText);
            return holder;
        }

        /// <summary>
        /// Opens the settings page for the held feature by passing the matching container page
        /// type, together with the feature, to HandleFeatureUserControl. IDs without a case,
        /// including ConferenceSupport, NumberOfLicensedUsers and VisualWebsiteNotifications, do
        /// nothing.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            switch (_FeatureOnDemand.ID)
            {
                case ((int)FeatureOnDemandTypes.VOIPCalling):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.CallbackWithSkype, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.DepartmentSupport):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.DepartmentManager, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ChatTranscriptPreservation):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.ChatTranscriptPreservation, _FeatureOnDemand, false);
                        break;
                    }

                case ((int)FeatureOnDemandTypes.OperatorSeats):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.OperatorSeats, _FeatureOnDemand, false);
                        break;
                    }

                case ((int)FeatureOnDemandTypes.ClientFlash):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.EmbeddedFlashChat, _FeatureOnDemand, false);
                        break;
                    }

                case ((int)FeatureOnDemandTypes.MultipleWebsiteSupport):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.MultipleWebsiteSupport, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ApplicationSyncPerformance):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.ApplicationSyncPerformance, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.OperatorStatisticsAccess):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.OperatorStatistics, _FeatureOnDemand, false);
                        // Besides switching the page, the statistics features also call the main
                        // form's statistics menu handler. Operator statistics passes its page type
                        // as the sender, while web statistics passes null.
                        if (_frmFeaturesOnDemand != null && _frmFeaturesOnDemand.MainForm != null)
                        {
                            _frmFeaturesOnDemand.MainForm.btnMenuStats_Click(frmFeatureContainer.FeatureType.OperatorStatistics, null);
                        }
                        break;
                    }
                case ((int)FeatureOnDemandTypes.LanguageTranslation):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.LanguageTranslation, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.IconEditor):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.IconEditor, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.PopupControl):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.PopupControl, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.AuctionSupport):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.AuctionSupport, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ExternalChatLink):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.ExternalChatLink, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.DatastreammingSpeed):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.DatastreammingSpeed, _FeatureOnDemand, false);
                        break;
                    }

                case ((int)FeatureOnDemandTypes.LogoConversationControl):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.LogoConversationControl, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.PageThumbnails):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.PageThumbnails, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.AutoChatInvites):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.AutoChatInvites, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.RemoteScreenAccess):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.RemoteScreenAccess, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.WebStatisticsAccess):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.WebStatistics, _FeatureOnDemand, false);
                        if (_frmFeaturesOnDemand != null && _frmFeaturesOnDemand.MainForm != null)
                        {
                            _frmFeaturesOnDemand.MainForm.btnMenuStats_Click(null, null);
                        }
                        break;
                    }
                case ((int)FeatureOnDemandTypes.SalesForceIntegration):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.SalesForceIntegration, _FeatureOnDemand, false);
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ExitPoll):
                    {
                        _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.ExitPoll, _FeatureOnDemand, false);
                        break;
                    }

                case ((int)FeatureOnDemandTypes.VisualWebsiteNotifications):
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Toggles cancellation of a subscription after a confirmation dialog. The direction is
        /// read from the button caption set by HandleButtonEnableDisable, not from
        /// SubscriptionMarkedForCancellation.
        /// </summary>
        private void btnCancelSubscription_Click(object sender, EventArgs e)
        {
            String Text = "";
            Text = "CONFIRMATION: Cancel Feature On Demand: " + _FeatureOnDemand.Name + " Subsciption?\r\n\r\n";
            Text += "\r\nYou are about to cancel a Feature On Demand which is currently ACTIVE.";
            Text += "\r\nDoing so will deactivate the feature effective at the end of your current monthly billing cycle.";
            Text += "\r\n\r\n";
            Text += "Canceling certain features may render aspects of your site dysfunctional.";
            Text += "\r\nPlease take necessary precautions to update your website prior to Canceling this Feature On Demand.";
            Text += "\r\n\r\nIf you change your mind from now and the next billing cycle simply click this button again and resubscribe without any penalty.";
            if (btnCancelSubscription.Text == "Cancel Subscription")
            {
                // Button2 makes No the default answer for cancelling, while the
                // remove-cancellation prompt below defaults to Yes.
                if (MessageBoxEx.Show(this, Text, "Cancel Feature On Demand Subscription?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The held object is marked as an update with status Cancelation and sent
                    // whole through the client.
                    _FeatureOnDemand.UpdateType = ObjectUpdateType.CSUPT_UPDATE;
                    _FeatureOnDemand.FODUpdateStatus = FeatureOnDemandUpdateType.Cancelation;
                    _frmFeaturesOnDemand.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FeatureOnDemand);
                    CSMessageBox message = new CSMessageBox(CSMessageBox.CSMessageBox_Type.OKONLY, "Feature Canceled", "", "This feature on Demand is now canceled.", Color.Red);
                    message.ShowDialog();
                    message = null;
                }
            }
            else
            {
                // Any caption other than "Cancel Subscription", that is "Re-Subscribe", lands here
                // and sends RemoveCancelation instead.
                if (MessageBoxEx.Show(this, "Remove Cancelation For Feature On Demand: " + _FeatureOnDemand.Name + " Subsciption?", "Remove Cancelation?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    _FeatureOnDemand.UpdateType = ObjectUpdateType.CSUPT_UPDATE;
                    _FeatureOnDemand.FODUpdateStatus = FeatureOnDemandUpdateType.RemoveCancelation;
                    _frmFeaturesOnDemand.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FeatureOnDemand);
                    CSMessageBox message = new CSMessageBox(CSMessageBox.CSMessageBox_Type.OKONLY, "Feature Renewed", "", "THANK YOU. This feature on Demand is now active.", Color.Red);
                    message.ShowDialog();
                    message = null;
                }
            }
        }

        /// <summary>
        /// Buys the held feature, which requires a wallet to be set up. A feature on trial keeps
        /// its current FODValue; otherwise FODValue is first given a starting value, because
        /// GetProratedCosts reads it when pricing the charge. When AuthNET_ChargeFeatures returns
        /// "1", two updates are sent, New and then BillingUpgrade, and the local flags switch to a
        /// plain subscription.
        /// </summary>
        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            if (_frmFeaturesOnDemand.MainForm.CS_AGSXMPP_Client.Wallet.FODWalletSetup)
            {
                _FeatureOnDemand.IsSubscribed = true;

                if (_FeatureOnDemand.IsOnTrial)
                {
                    String AuthNet = AuthNET_ChargeFeatures();
                    // "cancel" means the user declined the price dialog, and nothing is shown. Any
                    // other result except "1", such as "exception_error", shows the card message.
                    if (AuthNet == "1")
                    {
                        _FeatureOnDemand.UpdateType = ObjectUpdateType.CSUPT_UPDATE;
                        _FeatureOnDemand.FODUpdateStatus = FeatureOnDemandUpdateType.New;
                        _frmFeaturesOnDemand.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FeatureOnDemand);
                        CSMessageBox message = new CSMessageBox(CSMessageBox.CSMessageBox_Type.OKONLY, "Feature Enabled", "", "THANK YOU. This feature on Demand is now active.", Color.Red);
                        message.ShowDialog();
                        message = null;

                        _FeatureOnDemand.UpdateType = ObjectUpdateType.CSUPT_UPDATE;
                        _FeatureOnDemand.FODUpdateStatus = FeatureOnDemandUpdateType.BillingUpgrade;
                        _frmFeaturesOnDemand.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FeatureOnDemand);
                        // The flags change after both sends, so the server received the object
                        // with its earlier trial flags. They are set here so that
                        // HandleButtonEnableDisable takes the subscribed branch, with Buy disabled
                        // and Cancel enabled.
                        _FeatureOnDemand.IsOnTrial = false;
                        _FeatureOnDemand.TrialExpired = true;
                        _FeatureOnDemand.SubscriptionMarkedForCancellation = false;
                        HandleButtonEnableDisable();
                    }
                    else if (AuthNet != "cancel")
                    {
                        MessageBox.Show("Unable to validate credit card, Feature On Demand was not purchased.\r\nPlease check your wallet and update any neccessary data");
                    }
                }
                else
                {
                    // Starting values: "0" for VOIPCalling and SalesForceIntegration, "0,45" for
                    // AutoChatInvites, the current seat total for OperatorSeats, and "1" for every
                    // other ID. The seat total makes the prorated charge cover every seat.
                    switch (_FeatureOnDemand.ID)
                    {
                        case ((int)FeatureOnDemandTypes.VOIPCalling):
                            {
                                _FeatureOnDemand.FODValue = "0";
                                break;
                            }
                        case ((int)FeatureOnDemandTypes.OperatorSeats):
                            {
                                _FeatureOnDemand.FODValue = FeatureManager.GetOperatorSeatTotal().ToString();
                                break;
                            }
                        case ((int)FeatureOnDemandTypes.AutoChatInvites):
                            {
                                _FeatureOnDemand.FODValue = "0,45";
                                break;
                            }
                        case ((int)FeatureOnDemandTypes.SalesForceIntegration):
                            {
                                _FeatureOnDemand.FODValue = "0";
                                break;
                            }
                        default:
                            {
                                _FeatureOnDemand.FODValue = "1";
                                break;
                            }
                    }

                    // Same charge and update sequence as the trial branch above, now using the
                    // starting value just assigned.
                    String AuthNet = AuthNET_ChargeFeatures();
                    if (AuthNet == "1")
                    {
                        _FeatureOnDemand.UpdateType = ObjectUpdateType.CSUPT_UPDATE;
                        _FeatureOnDemand.FODUpdateStatus = FeatureOnDemandUpdateType.New;
                        _frmFeaturesOnDemand.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FeatureOnDemand);
                        CSMessageBox message = new CSMessageBox(CSMessageBox.CSMessageBox_Type.OKONLY, "Feature Enabled", "", "THANK YOU. This feature on Demand is now active.", Color.Red);
                        message.ShowDialog();
                        message = null;

                        _FeatureOnDemand.UpdateType = ObjectUpdateType.CSUPT_UPDATE;
                        _FeatureOnDemand.FODUpdateStatus = FeatureOnDemandUpdateType.BillingUpgrade;
                        _frmFeaturesOnDemand.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FeatureOnDemand);
                        _FeatureOnDemand.IsOnTrial = false;
                        _FeatureOnDemand.TrialExpired = true;
                        _FeatureOnDemand.SubscriptionMarkedForCancellation = false;
                        HandleButtonEnableDisable();
                    }
                    else if (AuthNet != "cancel")
                    {
                        MessageBox.Show("Unable to validate credit card, Feature On Demand was not purchased.\r\nPlease check your wallet and update any neccessary data");
                    }
                }
            }
            else
            {
                MessageBoxEx.Show(this, "Before purchasing a subscription to this Feature On Demand you need to have a wallet setup.\r\nWould you like to setup a wallet now?", "Setup Feature On Demand Wallet?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Starts a trial by setting IsOnTrial and a starting FODValue, sending a Trial update,
        /// refreshing the buttons and showing a confirmation. This path has no wallet check and no
        /// charge. The values match those set before a purchase: "0" for VOIPCalling and
        /// SalesForceIntegration, "0,45" for AutoChatInvites, the seat total for OperatorSeats, and
        /// "1" for every other ID.
        /// </summary>
        private void btn7DayTrial_Click(object sender, EventArgs e)
        {
            _FeatureOnDemand.IsOnTrial = true;

            switch (_FeatureOnDemand.ID)
            {
                case ((int)FeatureOnDemandTypes.VOIPCalling):
                    {
                        _FeatureOnDemand.FODValue = "0";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.DepartmentSupport):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ChatTranscriptPreservation):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.OperatorSeats):
                    {
                        _FeatureOnDemand.FODValue = FeatureManager.GetOperatorSeatTotal().ToString();

                        break;
                    }
                case ((int)FeatureOnDemandTypes.ClientFlash):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }

                case ((int)FeatureOnDemandTypes.MultipleWebsiteSupport):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ApplicationSyncPerformance):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }

                case ((int)FeatureOnDemandTypes.OperatorStatisticsAccess):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.LanguageTranslation):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }

                case ((int)FeatureOnDemandTypes.IconEditor):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.PopupControl):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }

                case ((int)FeatureOnDemandTypes.AuctionSupport):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ExternalChatLink):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.DatastreammingSpeed):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.LogoConversationControl):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }

                case ((int)FeatureOnDemandTypes.PageThumbnails):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.AutoChatInvites):
                    {
                        _FeatureOnDemand.FODValue = "0,45";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.RemoteScreenAccess):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.WebStatisticsAccess):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.SalesForceIntegration):
                    {
                        _FeatureOnDemand.FODValue = "0";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ConferenceSupport):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.ExitPoll):
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.VisualWebsiteNotifications):
                default:
                    {
                        _FeatureOnDemand.FODValue = "1";
                        break;
                    }

            }

            // The whole held object is sent, so the FODValue chosen above reaches the server with
            // the Trial status.
            _FeatureOnDemand.UpdateType = ObjectUpdateType.CSUPT_UPDATE;
            _FeatureOnDemand.FODUpdateStatus = FeatureOnDemandUpdateType.Trial;
            _frmFeaturesOnDemand.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FeatureOnDemand);
            // The buttons are refreshed before the modal message, so the trial button is already
            // disabled while the message shows.
            HandleButtonEnableDisable();
            CSMessageBox message = new CSMessageBox(CSMessageBox.CSMessageBox_Type.OKONLY, "Feature Enabled", "", "THANK YOU. This feature on Demand is now active.", Color.Red);
            message.ShowDialog();
            message = null;

        }
        /// <summary>
        /// Public recomputation of the price labels from the held feature, without the ID check in
        /// LoadFODItemDetail. RemoteScreenAccess has no case here and uses the flat-price default.
        /// In the default case only "0" counts as switched off, so a null value shows as active,
        /// whereas LoadFODItemDetail treats null as switched off.
        /// </summary>
        public void UpdatePricing(oFeatureOnDemand FOD)
        {
            int iDaysInMonth;
            decimal dDailyAmount;
            int iValue = 0;
            decimal dAmount = 0;
            switch (_FeatureOnDemand.ID)
            {
                case ((int)FeatureOnDemandTypes.OperatorSeats):
                    {
                        iValue = FeatureManager.GetOperatorSeatTotal();
                        dAmount = ((decimal)_FeatureOnDemand.Price * iValue);
                        lblCostPerMonth.Text = "$" + dAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        iDaysInMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                        dDailyAmount = dAmount / iDaysInMonth;
                        lblCostPerDay.Text = "$" + dDailyAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        lblSettingValue.Text = _FeatureOnDemand.FODValue + " Seats";
                        break;
                    }
                case ((int)FeatureOnDemandTypes.MultipleWebsiteSupport):
                    {
                        // Convert.ToInt32 turns a null value into 0, so null also takes the free
                        // branch, with the label " Seats".
                        if (Convert.ToInt32(_FeatureOnDemand.FODValue) <= 1)
                        {
                            lblCostPerMonth.Text = "FREE";
                            lblCostPerDay.Text = "FREE";
                            lblSettingValue.Text = _FeatureOnDemand.FODValue + " Seats";
                            break;
                        }
                        iValue = Convert.ToInt32(_FeatureOnDemand.FODValue) - 1;
                        dAmount = ((decimal)_FeatureOnDemand.Price * iValue);
                        lblCostPerMonth.Text = "$" + dAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        iDaysInMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                        dDailyAmount = dAmount / iDaysInMonth;
                        lblCostPerDay.Text = "$" + dDailyAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        if (_FeatureOnDemand.IsSubscribed || (_FeatureOnDemand.IsOnTrial && _FeatureOnDemand.TrialExpired == false))
                        {
                            lblSettingValue.Text = _FeatureOnDemand.FODValue + " Seats";
                        }
                        else
                        {
                            lblSettingValue.Text = "Default Number Of Seats";
                            lblCostPerMonth.Text = "FREE";
                            lblCostPerDay.Text = "FREE";
                        }
                        break;
                    }

                case ((int)FeatureOnDemandTypes.NumberOfLicensedUsers):
                    {
                        if (_FeatureOnDemand.FODValue == null)
                        {
                            iValue = 0;
                        }
                        else
                        {
                            iValue = Convert.ToInt32(_FeatureOnDemand.FODValue);
                        }
                        // Same minimum of one billed user as in LoadFODItemDetail when
                        // FeatureManager reports the feature as active.
                        if (FeatureManager.IsActiveFeature(_FeatureOnDemand.ID) && iValue <= 0)
                        {
                            iValue = 1;
                        }
                        dAmount = ((decimal)_FeatureOnDemand.Price * iValue);
                        lblCostPerMonth.Text = "$" + dAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        iDaysInMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                        dDailyAmount = dAmount / iDaysInMonth;
                        lblCostPerDay.Text = "$" + dDailyAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        lblSettingValue.Text = _FeatureOnDemand.FODValue + " Seats";
                        break;
                    }
                default:
                    {
                        lblCostPerMonth.Text = "$" + _FeatureOnDemand.Price.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        lblCostPerDay.Text = "$" + _FeatureOnDemand.Price.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        iDaysInMonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                        dDailyAmount = (decimal)_FeatureOnDemand.Price / iDaysInMonth;
                        lblCostPerDay.Text = "$" + dDailyAmount.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        if (_FeatureOnDemand.IsSubscribed || (_FeatureOnDemand.IsOnTrial && _FeatureOnDemand.TrialExpired == false))
                        {
                            if (_FeatureOnDemand.FODValue == "0")
                            {
                                lblSettingValue.Text = "Currently DEACTIVE";
                            }
                            else
                            {
                                lblSettingValue.Text = "Currently ACTIVE";
                            }
                        }
                        else
                        {

                            lblSettingValue.Text = "Not ACTIVE";
                        }
                        break;
                    }

            }
        }

        private void btnAddAnotherFOD_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Back returns the container to its landing page, and no feature is passed.
        /// </summary>
        private void btnCancelFODConfigure_Click(object sender, EventArgs e)
        {
            _frmFeaturesOnDemand.HandleFeatureUserControl(frmFeatureContainer.FeatureType.FeatureLanding, null, false);
        }
        /// <summary>
        /// Returns the charge for the rest of the current month as an en-US string with two
        /// decimals. The unit count defaults to 1; OperatorSeats uses the seat total,
        /// MultipleWebsiteSupport uses the value minus the free first site, and
        /// NumberOfLicensedUsers uses the value. A count of zero or less, or a failure caught
        /// below, gives "0.00".
        /// </summary>
        public String GetProratedCosts()
        {
            decimal proratedTotal = 0;
            decimal dAmount = 0;
            try
            {
                int iValue = 1;
                switch (_FeatureOnDemand.ID)
                {
                    case ((int)FeatureOnDemandTypes.OperatorSeats):
                        {
                            iValue = FeatureManager.GetOperatorSeatTotal();
                            break;
                        }
                    case ((int)FeatureOnDemandTypes.MultipleWebsiteSupport):
                        {
                            iValue = Convert.ToInt32(_FeatureOnDemand.FODValue);
                            iValue--;
                            break;
                        }

                    case ((int)FeatureOnDemandTypes.RemoteScreenAccess):
                        {
                            if (_FeatureOnDemand.FODValue == "2")
                            {
                                // RemoteScreenAccess writes its variant price into the held
                                // object's Price: 40 for value "2", else 20. Later label updates
                                // read that changed price too.
                                _FeatureOnDemand.Price = 40;
                            }
                            else
                            {
                                _FeatureOnDemand.Price = 20;
                            }
                            break;
                        }
                    case ((int)FeatureOnDemandTypes.NumberOfLicensedUsers):
                        {
                            iValue = Convert.ToInt32(_FeatureOnDemand.FODValue);
                            break;
                        }
                }
                // Example: MultipleWebsiteSupport with value "1" gives a count of 0, so nothing is
                // charged.
                if (iValue > 0)
                {
                    // Today is not billed. In a 31-day month on the 21st, 10 days remain; on the
                    // last day of the month 0 remain, and the total is 0.
                    int DaysToBillOut = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) - DateTime.Now.Day;
                    // Per-day cost times the days left. Example: price 10, 3 units, a 31-day month
                    // and 10 days left gives 30 / 31 = 0.9677 per day, times 10 = 9.677, returned
                    // as "9.68".
                    dAmount = ((decimal)_FeatureOnDemand.Price * iValue) / DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                    decimal dAmountForFeature = dAmount * DaysToBillOut;
                    proratedTotal += dAmountForFeature;
                }
            }
            catch
            {
            }
            return proratedTotal.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
        }

        /// <summary>
        /// Confirms and records the prorated charge. It returns "1" when the user accepts or when
        /// there is nothing to charge, "cancel" when the user declines, and "exception_error" if
        /// building the dialog or the email throws. On acceptance, the only outward effect here is
        /// the billing email; callers send the feature updates only on "1".
        /// </summary>
        private string AuthNET_ChargeFeatures()
        {
            String sResult = "cancel";
            // Parsed back from the string that GetProratedCosts formats. A zero total skips both
            // the dialog and the email.
            decimal proratedTotal = Convert.ToDecimal(GetProratedCosts());
            try
            {
                // The dates are month/day/year without zero padding. The end date is always the
                // last day of the current month.
                String ProRatedStartDate = DateTime.Now.Month + "/" + DateTime.Now.Day + "/" + DateTime.Now.Year;
                String ProRatedEndDate = DateTime.Now.Month + "/" + DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) + "/" + DateTime.Now.Year;
                if (proratedTotal > 0)
                {
                    if (MessageBox.Show("The Feature On Demand " + _FeatureOnDemand.Name + " will be started as a subscription and the prorated costs will be charged to your wallet.  The prorated charges will be for the dates " + ProRatedStartDate + " through " + ProRatedEndDate + ".  You will be billed the regular cost of the feature each month starting with the next billing cycle.\r\n\r\nThe total amount that will be charged to your wallet is ( $" + proratedTotal.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " USD ).\r\n\r\nTo procede with the Feature On Demand Purchase click \"Yes\" to cancel click \"No\"", "Purchase Feature On Demand?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string WebsiteDomainName = "";
                        if (_frmFeaturesOnDemand != null)
                        {
                            // Looks up the domain of the feature's main website in the container's
                            // list. The domain stays empty if no website matches.
                            foreach (oWebsite Website in _frmFeaturesOnDemand._WebsiteList)
                            {
                                if (Website.ID == _FeatureOnDemand.MainWebsiteID)
                                {
                                    WebsiteDomainName = Website.Domain;
                                    break;
                                }
                            }
                        }
                        String sMessage = "The Feature On Demand " + _FeatureOnDemand.Name + " will be started as a subscription and the prorated costs will need to be charged to their wallet.  The prorated charges will be for the dates " + ProRatedStartDate + " through " + ProRatedEndDate + ".  The feature will then be billed the regular cost starting with the next billing cycle.\r\n\r\nThe total amount that will be charged to the wallet is ( $" + proratedTotal.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " USD ).\r\n\r\n\r\nWebsite ID:  "
                        + _FeatureOnDemand.MainWebsiteID + "\r\nDomain:  " + WebsiteDomainName + "\r\nSyraLin Email:  " + _frmFeaturesOnDemand.MainForm.MyAuthItem.Email + "\r\nFeature:  " + _FeatureOnDemand.Name + "\r\nFeature ID:  " + _FeatureOnDemand.ID + "\r\nProrated Costs: $"
                        + proratedTotal.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " USD\r\nProrated Dates: " + ProRatedStartDate + " through " + ProRatedEndDate;
                        // Culture details are appended in their own try, so a failure there still
                        // lets the email go out.
                        try
                        {
                            sMessage += "\r\nUI Culture: " + System.Globalization.CultureInfo.CurrentCulture.Name + " (" + System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag + ")";
                        }
                        catch { }
                        // Sending is asynchronous, so the result becomes "1" without waiting for
                        // delivery.
                        SendBillingEmail(sMessage);
                        sResult = "1";
                    }
                }
                else
                {
                    sResult = "1";

                }
            }
            catch
            {
                // Any exception in the dialog or message building lands here. Callers treat this
                // result like a failed card check.
                sResult = "exception_error";
            }
            return sResult;
        }

        /// <summary>
        /// Starts the asynchronous send of the given body to the fixed billing recipients.
        /// Exceptions thrown while starting the call are caught here, and the outcome arrives
        /// through _AccountServices_SendEmailCompleted.
        /// </summary>
        private void SendBillingEmail(String Text)
        {
            try
            {

                _AccountServices.SendEmailAsync("billing@accounts.example,sales@accounts.example,admin@accounts.example", Text, "SyraLin Account Administration (Feature Signup)", false);
            }
            catch (Exception ex)
            {
                String Err = ex.ToString();
            }
        }

        private void _AccountServices_SendEmailCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e != null)
                {
                    if (e.Cancelled == false)
                    {
                        if (e.Error != null)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String Err = ex.ToString();
            }
        }

        /// <summary>
        /// Chooses the short name, long name and icon from Settings.PrivateAffilaiteID. An ID that
        /// matches no case gets the product's own branding. The short name is the one
        /// HandleFODDescriptionTextPL substitutes into descriptions.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            switch (Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    {
                        _ShortCompanyText = "Northwind Voice Desk";
                        _LongCompanyText = "Northwind Voice Desk";
                        _CompanyIcon = SyraLin.Properties.Resources.garvevel;
                        break;
                    }
                case "CS-BBBF74":
                    {
                        _ShortCompanyText = "Fabrikam Talk";
                        _LongCompanyText = "Fabrikam Linguistics Group";
                        _CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                        break;
                    }
                case "CS-CRFL":
                    {
                        _ShortCompanyText = "Contoso Talk ";
                        _LongCompanyText = "Contoso Commerce";
                        _CompanyIcon = SyraLin.Properties.Resources.cre;
                        break;
                    }
                case "CS-EB26C0":
                    {
                        _ShortCompanyText = "Tailspin Talk";
                        _LongCompanyText = "Tailspin Interpreting";
                        _CompanyIcon = SyraLin.Properties.Resources._talleRa;
                        break;
                    }
                case "SELSANOR":
                    {
                        _ShortCompanyText = "Wingtip Desk";
                        _LongCompanyText = "Wingtip Systems Group";
                        _CompanyIcon = SyraLin.Properties.Resources.selsanor;
                        break;
                    }
                case "CS-DD81D6":
                    {
                        _ShortCompanyText = "Adventure Talk";
                        _LongCompanyText = "Adventure Works Hosting";
                        _CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                        break;
                    }
                default:
                    {
                        _ShortCompanyText = "SyraLin";
                        _LongCompanyText = "SyraLin Technologies, Inc.";
                        _CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                        break;
                    }
            }
        }
    }

}
