using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Futureware.MantisConnect;
using Janus.Windows.UI.Dock;
using PostSharp.ImplementationDetails_299fde6a;
using WPA30Licensing;
using LicenseManager = WPA30Licensing.LicenseManager;
using EvdeNor;

namespace ElbeDex
{
    /// <summary>
    /// This class displays the licensing information to the user.
    /// </summary>
    /// 
    /// <since> Harmoni 1.5.0.0 </since>
    /// 
    public partial class FormLicensing : Form
    {
        /// <summary>
        /// Singleton pointer
        /// </summary>
        private static FormLicensing m_Instance = null;

        /// <summary>
        /// Machine domain name which is used to compute the network id.
        /// </summary>
        private string m_DomainName;
        #region Singleton

        /// <summary>
        /// Is the one and only access method for this object
        /// </summary>
        /// <returns></returns>
        public static FormLicensing GetInstance()
        {
            //This is okay for now, this class only has one instance
            if (null == m_Instance)
            {
                // The registry values and machine IDs are read only here, so later calls return a
                // form with the values from its first creation.
                m_Instance = new FormLicensing();
            }

            return m_Instance;
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        private FormLicensing()
        {
            // The controls must exist before PopulateForm writes to them.
            this.InitializeComponent();

            this.PopulateForm();
        }

        #endregion

        /// <summary>
        /// Populates the form with values including user, domain and registry code.
        /// </summary>
        private void PopulateForm()
        {
            //Populate machine specific values
            m_textEdit_User.Text = Environment.UserName;

            // Fetch the domain name stored in the registry
            m_DomainName = RegistryHelper.GetValueAsString("DomainName", null);

            //Compute and extract domain name if its not stored in the registry
            //This is per a 1.5 unique case, causes a licensing issue, if user has them on wrong wifi setting, but still has 
            //registry code.
            if (null == m_DomainName || m_DomainName == string.Empty)
            {
                //If there's no value stored in the registry, extract from the machine name
                m_DomainName = Utility.GetComputerDomainName();
            }

            // m_DomainName must be resolved before this line. It feeds both the shown network ID
            // and every LicenseInstance built later.
            m_textEdit_NetworkID.Text = LicenseInstance.ComputeComputerDomainID(m_DomainName);

            m_textEdit_ComputerID.Text = LicenseInstance.ComputeComputerHDID();

            //Fetch the registry key from the user registry
            string key = RegistryHelper.GetValueAsString("UnlockCode", null);

            //Populate the form key textfields and update form.
            this.PopulateKeyFromString(key);
            // The key fields must be filled first, because this method reads the key back from
            // them rather than from the registry.
            this.UpdateFormForNewKey();
        }

        /// <summary>
        /// Populate the five key text fields from the given registry code.
        /// </summary>
        /// <param name="key"> The string of the registry key including - </param>
        private void PopulateKeyFromString(string key)
        {
            // With no stored or pasted text, the key fields keep their current contents.
            if (null != key)
            {
                // Any part the input is too short to fill stays null, and that clears its field
                // below.
                string[] subCodes = new string[5];
                //Remove - from key and just have a string of characters 
                System.Text.RegularExpressions.Regex nonAlphaNumericRegex = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9]");
                // Dashes, spaces and any other separators in pasted text are dropped before
                // splitting. Example: "AB-CDEFGH-..." becomes "ABCDEFGH...".
                key = nonAlphaNumericRegex.Replace(key, string.Empty);

                // If 2 or fewer characters are left after stripping, all five subCodes stay null
                // and every key field is cleared.
                if (key.Length > 2)
                {
                    //The initial key is 2 character
                    subCodes[0] = key.Substring(0, 2);

                    //Update key and remove initial key 
                    key = key.Substring(2);

                    //Go through rest 4 subcodes and insert them into the subCodes array 
                    for (int i = 0; i < 4 && i * 6 + 5 <= key.Length - 1; i++)
                    {
                        // Each pass takes one full 6-character group. The condition stops the loop
                        // once fewer than 6 characters are left. Example: 20 characters remain
                        // after the first 2 are taken, so groups 0 to 2 are filled and Key5 stays
                        // null.
                        subCodes[i + 1] = key.Substring(i * 6, 6);
                    }
                }

                //Populate the form with the codes
                this.m_textEdit_Key1.Text = subCodes[0];
                this.m_textEdit_Key2.Text = subCodes[1];
                this.m_textEdit_Key3.Text = subCodes[2];
                this.m_textEdit_Key4.Text = subCodes[3];
                this.m_textEdit_Key5.Text = subCodes[4];
            }
        }

        /// <summary>
        /// Text fields format the registry code into a 28 character plus 4 dash string code which can be used to instantiate a LicenseInstance object.
        /// </summary>
        private void UpdateFormForNewKey()
        {
            //Assume that the text editable fields define the registry key
            string code = this.GetKeyFromForm();

            // Any exception from Decrypt or InitFromString is swallowed. The finally block still
            // refreshes Proceed and the status message.
            try
            {
                TripleDESEncryption encryption = new TripleDESEncryption();
                string decyrptedCode = encryption.Decrypt(code);

                //Create a new license instance from the 28 character string
                LicenseInstance license = new LicenseInstance();
                //Always set the domain name before initing the registry code from a string
                license.DomainName = m_DomainName;

                // Fields are locked and Save is swapped for Change only on success. On failure the
                // editing state is left as it was.
                if (license.InitFromString(decyrptedCode))
                {
                    // Disabling Key1 also makes the paste button and Ctrl+V do nothing until
                    // Change is clicked.
                    this.ToggleKeyEditing(false);

                    m_button_Save.Visible = false;
                    m_button_Change.Visible = true;

                    //Do this only for a valid registry code
                    PopulateLicenseDetails(license);
                }
            }
            catch (Exception) { } // Error is thown by the encrpytion c# file upon an invlaid license key
            finally
            {
                // The status always comes from LicenseManager, not from the license built above.
                // Proceed and the message therefore follow the stored license, even after an
                // invalid or throwing key.
                var status = LicenseManager.CheckAll();

                // Only LIC_CHECK_OK enables Proceed. Every other status disables it.
                if (SHOW_FORM_REASON.LIC_CHECK_OK == status)
                {
                    m_button_Proceed.Enabled = true;
                }
                else
                {
                    m_button_Proceed.Enabled = false;
                }

                //Update the status message as per the license status
                this.UpdateLicenseStatusMessage(status);
            }
        }

        /// <summary>
        /// This function is used by UpdateFormForNewKey to parse the registry code from the five different text editable fields into a single string to be used to create a LicenseInstance object.
        /// </summary>
        /// <returns></returns>
        private string GetKeyFromForm()
        {
            StringBuilder builder = new StringBuilder();

            // The parts are joined with no separators. MaxLength caps typed input at 2+6+6+6+6 =
            // 26 characters.
            builder.Append(m_textEdit_Key1.Text);
            builder.Append(m_textEdit_Key2.Text);
            builder.Append(m_textEdit_Key3.Text);
            builder.Append(m_textEdit_Key4.Text);
            builder.Append(m_textEdit_Key5.Text);

            //Convert the build string into upper case
            string key = builder.ToString().ToUpper();

            //Substitute 'O' with 0 and 'L' or 'I' with 1 as a preliminary error control
            key = key.Replace("O", "0").Replace("I", "1").Replace("L", "1");

            return key;
        }

        /// <summary>
        /// Toggles the enable status of all key editable fields.
        /// </summary>
        /// <param name="enabled"> Turns true/false the enabled fields. </param>
        private void ToggleKeyEditing(bool enabled)
        {
            m_textEdit_Key1.Enabled = enabled;
            m_textEdit_Key2.Enabled = enabled;
            m_textEdit_Key3.Enabled = enabled;
            m_textEdit_Key4.Enabled = enabled;
            m_textEdit_Key5.Enabled = enabled;
        }

        /// <summary>
        /// Updates the license detail and feature list export grid, using the LicenseInstance paramater. 
        /// </summary>
        /// <param name="license"> The currently active license to update the grids with.</param>
        private void PopulateLicenseDetails(LicenseInstance license)
        {
            //**************** Update the license detail grid with the current license information *****************

            var tbl = new DataTable();
            var colName = "Name";
            var colInfo = "Information";

            tbl.Columns.Add(colName, typeof(string));
            tbl.Columns.Add(colInfo, typeof(string));

            var row = tbl.NewRow();

            // The below checks help explain to the user if something has changed with their machine

            row[colName] = "User name:";
            if (license.LockToUser)
            {
                if (license.VerifyUserNameInfo(m_textEdit_User.Text))
                {
                    row[colInfo] = "Valid";
                }
                else
                {
                    row[colInfo] = "Invalid";
                }
            }
            else
            {
                row[colInfo] = "Not Applicable";
            }
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            // The label follows LockToDomainName, but whether the ID is checked at all follows
            // LockToComputer.
            row[colName] = (license.LockToDomainName ? "Network ID:" : "Computer ID:");
            if (license.LockToComputer)
            {
                if (license.VerifyComputerID())
                {
                    row[colInfo] = "Valid";
                }
                else
                {
                    row[colInfo] = "Invalid";
                }
            }
            else
            {
                row[colInfo] = "Not Applicable";
            }
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row[colName] = "Trial License:";
            // Shows "True" or "False".
            row[colInfo] = license.IsDemo.ToString();
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row[colName] = "Expiry Date:";
            // Formatted with the current culture's short date pattern.
            row[colInfo] = license.WPAExpiryDate.ToShortDateString();
            tbl.Rows.Add(row);

            //Update the grid control
            m_grid_LicenseDetails.BeginUpdate();
            m_grid_LicenseDetails.DataSource = tbl;
            m_grid_LicenseDetails.DataMember = tbl.ToString();
            m_grid_LicenseDetails.EndUpdate();
            m_grid_LicenseDetails.Refresh();

            //Format the grid view
            WFFormattingHelper.FormatGridViewAppearance(m_gridView_LicenseDetails, true, false, false);
            // The grid creates its columns when the table is bound above, so widths can be set
            // only after binding.
            m_gridView_LicenseDetails.Columns[colName].Width = 80;

            //**************** Update the license feature grid with the current license information *****************

            tbl = new DataTable();
            var colFeatureCode = "Code";
            // Reuses the same column name as the details table. Each grid binds its own table.
            colName = "Name";
            var colHasAccess = "Enabled";

            tbl.Columns.Add(colFeatureCode, typeof(int));
            tbl.Columns.Add(colName, typeof(string));
            tbl.Columns.Add(colHasAccess, typeof(bool));

            //A hash maps feature code to a string
            var featureCodes = LicenseInstance.GetFeatureDescriptionTable();

            //Cycle through each enum member
            int enumCount = Enum.GetValues(typeof(WPA_LICENSE_FEATURES)).Length;
            // This assumes the enum values run from 0 to count - 1 with no gaps. Only enabled
            // features get a row, so the Enabled column is always true.
            for (int i = 0; i < enumCount; i++)
            {
                if (license.GetFeatureEnabled((WPA_LICENSE_FEATURES)i))
                {
                    row = tbl.NewRow();
                    row[colFeatureCode] = i;
                    row[colName] = featureCodes[(WPA_LICENSE_FEATURES)i];
                    row[colHasAccess] = true;

                    //Add the record to the data table
                    tbl.Rows.Add(row);
                }
            }

            //Update the grid control
            m_grid_LicenseFeatures.BeginUpdate();
            m_grid_LicenseFeatures.DataSource = tbl;
            m_grid_LicenseFeatures.DataMember = tbl.ToString();
            m_grid_LicenseFeatures.EndUpdate();
            m_grid_LicenseFeatures.Refresh();

            //Format the grid view
            WFFormattingHelper.FormatGridViewAppearance(m_gridView_LicenseFeatures, true, false, false);
            // As with the details grid, these columns exist only after binding.
            m_gridView_LicenseFeatures.Columns[colFeatureCode].Width = 20;
            m_gridView_LicenseFeatures.Columns[colHasAccess].Width = 30;
        }

        /// <summary>
        /// Updates the registry and database reporting functionality by creating a new LicenseInstance object after parsing the code from the form.
        /// </summary>
        /// <returns> The boolean indicator that shows whether the license update successfully completed. </returns>
        private bool SaveChanges()
        {
            bool newLicense = false;
            string code = this.GetKeyFromForm();

            try
            {
                TripleDESEncryption encryption = new TripleDESEncryption();
                string decyrptedCode = encryption.Decrypt(code);

                LicenseInstance license = new LicenseInstance();
                //Always set the domain name before initing the registry code from a string
                license.DomainName = m_DomainName;

                // The registry is written only when the decrypted code initializes a license bound
                // to m_DomainName.
                newLicense = license.InitFromString(decyrptedCode);

                if (newLicense)
                {
                    //Force a registry update
                    LicenseManager.UpdateCurrentUserRegistry(code, m_DomainName);

                    //Verify the registry update was OK
                    LicenseManager.InitFromRegistry();

                    // This runs after the reload, so CheckAll and the details grids reflect the
                    // saved key.
                    this.UpdateFormForNewKey();
                }
            }
            catch (Exception) { } // Error is thown by the encrpytion c# file upon an invlaid license key
            finally //Exit with an invalid license
            {
                // This runs only if InitFromString did not return true or an exception came before
                // it. The shared error message then replaces whatever was shown before.
                if (false == newLicense)
                {
                    UpdateLicenseStatusMessage(SHOW_FORM_REASON.LIC_UNLOCK_BAD);
                    m_button_Proceed.Enabled = false;
                }
            }

            return newLicense;
        }

        /// <summary>
        /// Updates the status message and error/success images as per the license status.
        /// </summary>
        private void UpdateLicenseStatusMessage(SHOW_FORM_REASON reason)
        {
            switch (reason)
            {
                case SHOW_FORM_REASON.LIC_CHECK_OK:
                    m_label_LicenseStatusMessage.Text = "The license is valid. View details or change license code.";
                    // Image 0 is the success icon and image 1 the error icon, as keyed in the
                    // designer's image list.
                    m_pictureBox_CheckSuccess.Image = m_imageList_SuccessErrorIcons.Images[0];
                    break;

                case SHOW_FORM_REASON.LIC_NO_FILE:
                    m_label_LicenseStatusMessage.Text = "No license code exists.  A license code must be entered.";
                    m_pictureBox_CheckSuccess.Image = m_imageList_SuccessErrorIcons.Images[1];
                    break;

                case SHOW_FORM_REASON.LIC_DEMO_EXPIRED:
                    m_label_LicenseStatusMessage.Text = "This demostration version has expired. Please contact support for a fully licensed version.";
                    m_pictureBox_CheckSuccess.Image = m_imageList_SuccessErrorIcons.Images[1];
                    break;

                case SHOW_FORM_REASON.LIC_EXPIRED:
                    m_label_LicenseStatusMessage.Text = "The software license has expired. Please contact support to receive a new license.";
                    m_pictureBox_CheckSuccess.Image = m_imageList_SuccessErrorIcons.Images[1];
                    break;

                case SHOW_FORM_REASON.LIC_UNLOCK_BAD:
                    m_label_LicenseStatusMessage.Text = "The software license is invalid. Please contact support to receive a valid license.";
                    m_pictureBox_CheckSuccess.Image = m_imageList_SuccessErrorIcons.Images[1];
                    break;

                case SHOW_FORM_REASON.LIC_UNLOCK_COMPUTER:
                    m_label_LicenseStatusMessage.Text = "The license is invalid for this computer. Please contact support to receive a valid license.";
                    m_pictureBox_CheckSuccess.Image = m_imageList_SuccessErrorIcons.Images[1];
                    break;

                case SHOW_FORM_REASON.LIC_UNLOCK_COMPUTER_NETWORKID:
                    m_label_LicenseStatusMessage.Text = "The license is invalid for this computer.The network ID does not match. Please contact support to receive a valid license.";
                    m_pictureBox_CheckSuccess.Image = m_imageList_SuccessErrorIcons.Images[1];
                    break;

                case SHOW_FORM_REASON.LIC_UNLOCK_COMPUTER_HD_SERIAL:
                    m_label_LicenseStatusMessage.Text = "The license is invalid for this computer. The computer ID does not match. Please contact support to receive a valid license.";
                    m_pictureBox_CheckSuccess.Image = m_imageList_SuccessErrorIcons.Images[1];
                    break;

                case SHOW_FORM_REASON.LIC_UNLOCK_COMPANY:
                    m_label_LicenseStatusMessage.Text = "The license is invalid for this computer. The company name is incorrect. Please contact support to receive a valid license.";
                    m_pictureBox_CheckSuccess.Image = m_imageList_SuccessErrorIcons.Images[1];
                    break;

                case SHOW_FORM_REASON.LIC_UNLOCK_USER:
                    m_label_LicenseStatusMessage.Text = "The license is invalid for this computer. The user name is incorrect. Please contact support to receive a valid license.";
                    m_pictureBox_CheckSuccess.Image = m_imageList_SuccessErrorIcons.Images[1];
                    break;

                case SHOW_FORM_REASON.LIC_REMOTE_DESKTOP_DETECTED:
                    m_label_LicenseStatusMessage.Text = "The license is invalid for this computer. Remote desktop access is not allowed. Please contact support to receive a valid license.";
                    m_pictureBox_CheckSuccess.Image = m_imageList_SuccessErrorIcons.Images[1];
                    break;
                // Any SHOW_FORM_REASON value not listed here throws. This method is called from a
                // finally block, so the exception leaves UpdateFormForNewKey, and at startup the
                // constructor.
                default:
                    throw new ArgumentOutOfRangeException("reason");
            }
        }

        #region UI EVENTS

        /// <summary>
        /// Populates the form with the key in the clipboard.
        /// </summary>
        /// <param name="sender"> The paste button that was clicked. </param>
        /// <param name="e"> Holds the mouse button event arguments. </param>
        private void OnPasteButtonMouseClick(object sender, MouseEventArgs e)
        {
            if (LogHelper.LicensingLogger.IsDebugEnabled)
            {
                // The tripled braces print each argument inside literal braces, for example
                // "{value}".
                LogHelper.DebugFormat(LogHelper.LicensingLogger, "Entering: FormLicensing.OnPasteButtonMouseClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // Pasting is ignored while the key is locked after a valid check.
            if (m_textEdit_Key1.Enabled)
            {
                this.PopulateKeyFromString(Clipboard.GetText());
            }
        }

        /// <summary>
        /// Event is fired if the user selects the first registry code text field and then uses the Ctrl-V combination to paste a predefined key from their computer into the application.
        /// </summary>
        /// <param name="sender"> The first registry code text editable field. </param>
        /// <param name="e"> Contains the two associated key strokes. </param>
        private void OnFirstKeyTextEditKeyDown(object sender, KeyEventArgs e)
        {
            if (LogHelper.LicensingLogger.IsDebugEnabled)
            {
                LogHelper.DebugFormat(LogHelper.LicensingLogger, "Entering: FormLicensing.OnFirstKeyTextEditKeyDown(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // Only Ctrl+V on the first field spreads the clipboard across all five fields.
            if (m_textEdit_Key1.Enabled && e.Modifiers.HasFlag(Keys.Control) && e.KeyCode == Keys.V)
            {
                this.PopulateKeyFromString(Clipboard.GetText());
            }
        }

        /// <summary>
        /// Fires/Executes the functionality when the Save button is selected with the left mouse button.
        /// </summary>
        /// <param name="sender"> The Save button that was clicked. </param>
        /// <param name="e"> Holds the left mouse button event arguments. </param>
        private void OnSaveButtonMouseClick(object sender, MouseEventArgs e)
        {
            if (LogHelper.LicensingLogger.IsDebugEnabled)
            {
                LogHelper.DebugFormat(LogHelper.LicensingLogger, "Entering: FormLicensing.OnSaveButtonMouseClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            this.SaveChanges();
        }

        /// <summary>
        /// Fires/Executes the functionality when the Change button is selected with the left mouse button.
        /// </summary>
        /// <param name="sender"> The Change button that was clicked. </param>
        /// <param name="e"> Holds the left mouse button event arguments. </param>
        private void OnChangeButtonMouseClick(object sender, MouseEventArgs e)
        {
            if (LogHelper.LicensingLogger.IsDebugEnabled)
            {
                LogHelper.DebugFormat(LogHelper.LicensingLogger, "Entering: FormLicensing.OnChangeButtonMouseClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // Save and Change share one location, so exactly one of them is shown at a time.
            m_button_Change.Visible = false;
            m_button_Save.Visible = true;

            this.ToggleKeyEditing(true);
        }

        /// <summary>
        /// Fires/Executes the functionality when the Proceed button is selected with the left mouse button.
        /// </summary>
        /// <param name="sender"> The Proceed button that was clicked. </param>
        /// <param name="e"> Holds the left mouse button event arguments. </param>
        private void OnProceedButtonMouseClick(object sender, MouseEventArgs e)
        {
            if (LogHelper.LicensingLogger.IsDebugEnabled)
            {
                LogHelper.DebugFormat(LogHelper.LicensingLogger, "Entering: FormLicensing.OnProceedButtonMouseClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            // ShowDialog callers tell Proceed (OK) apart from Exit (Cancel) by this result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Fires/Executes the functionality when the Exit button is selected with the left mouse button.
        /// </summary>
        /// <param name="sender"> The Exit button that was clicked. </param>
        /// <param name="e"> Holds the left mouse button event arguments. </param>
        private void OnExitButtonMouseClick(object sender, MouseEventArgs e)
        {
            if (LogHelper.LicensingLogger.IsDebugEnabled)
            {
                LogHelper.DebugFormat(LogHelper.LicensingLogger, "Entering: FormLicensing.OnExitButtonMouseClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Gets executed when the user selects the request license key button.
        /// </summary>
        /// <param name="sender"> Button which was clicked.</param>
        /// <param name="e"> The event arguments. </param>
        private void OnRequestLicenseKeyClick(object sender, EventArgs e)
        {
            if (LogHelper.LicensingLogger.IsDebugEnabled)
            {
                LogHelper.DebugFormat(LogHelper.LicensingLogger, "Entering: FormLicensing.OnRequestLicenseKeyClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            }

            this.DoOnRequestKeyClick(sender);
        }
        #endregion

        #region UI CALLBACKS
        /// <summary>
        /// function that gets invoked when the user presses the request key button
        /// </summary>
        /// <param name="sender">button that has been pressed</param>
        private void DoOnRequestKeyClick(object sender)
        {
            if (LogHelper.LicensingLogger.IsDebugEnabled)
            {
                LogHelper.DebugFormat3(LogHelper.LicensingLogger, "Entering: FormLicensing.DoOnRequestKeyClick(this = {{{0}}}, {{{1}}})", this, sender);
            }

            // The address is checked before any connection is made, so an invalid email never
            // reaches the service.
            if (IsValidEmail(m_textEdit_Email.Text))
            {
                try
                {
                    //Create a session.
                    Session session = new Session("http://feedback.example/mantisconnect/mantisconnect.php",
                                                    "<mantis-user>",
                                                    "<mantis-password>",
                                                    (NetworkCredential)null);

                    // A failure here, or anywhere up to IssueAdd, lands in the catch and shows the
                    // firewall message.
                    session.Connect();

                    //Create a message..
                    StringBuilder sb = new StringBuilder();

                    // The description carries the same user, computer and network IDs shown on the
                    // form, so a key can be issued for this machine.
                    sb.AppendLine("UserName: " + Environment.UserName);
                    sb.AppendLine("ComputerID: " + m_textEdit_ComputerID.Text);
                    sb.AppendLine("NetworkID: " + m_textEdit_NetworkID.Text);
                    sb.AppendLine();
                    sb.AppendLine("Email: " + m_textEdit_Email.Text);
                    sb.AppendLine("Software Version: " + Application.ProductVersion);

                    Issue myIssue = new Issue();

                    myIssue.Project = new ObjectRef("WPA License Request");
                    myIssue.Priority = new ObjectRef("low");

                    myIssue.Os = Environment.OSVersion.Platform.ToString();
                    myIssue.OsBuild = Environment.OSVersion.VersionString;
                    myIssue.ProductBuild = Application.ProductVersion;

                    myIssue.Summary = string.Format("License Request from {0}", m_textEdit_Email.Text);
                    myIssue.Description = sb.ToString();

                    User user = new User();
                    user.Id = 15;
                    myIssue.AssignedTo = user;

                    //Adding an issue.
                    int issueID = session.Request.IssueAdd(myIssue);

                    // A non-positive issue ID shows no message at all.
                    if (issueID > 0)
                    {
                        MessageBox.Show("A client services associate will e-mail you with license details. Thank you.", "License Request Successfully Submitted", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Licence request was not submitted due to a firewall issue. Please contact support with your details for a valid license.", "License Request Unsuccessful", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Please provide a valid email address.", "Invalid Email", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        /// <summary>
        /// Checks whether a string is an email.
        /// </summary>
        /// <param name="inputEmail">The string that the user inputs as its email address on the request license key page.</param>
        /// <returns>returns true if string is an email, otherwise returns false </returns>
        public static bool IsValidEmail(string inputEmail)
        {
            string regexString = "^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";
            Regex re = new Regex(regexString);
            bool isValidEmail = re.IsMatch(inputEmail);
            return isValidEmail;
        }
        #endregion



    }
}
