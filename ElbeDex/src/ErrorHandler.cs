/*
 * Shows modal message boxes for a fixed set of alert kinds and keeps a timestamped log of them in
 * a dataset. ShowAlert maps an alert kind and its extra strings to text, buttons, icon and default
 * button. It records the entry through ShowInfo, then shows it through ShowCustomAlert and returns
 * the user's choice. The dataset created in the constructor is the shared state: ShowInfo appends
 * to it, and the same instance is handed to the info popup.
 */
using System;
using System.Windows.Forms;
using BelteTroTypes;
using ElbeDex.GUIUtilities;

namespace ElbeDex
{
    public class ErrorHandler
    {
        private IWin32Window m_ParentWindow;        
        private InfoPopup m_InfoPopup;
        /// <summary>
        /// Public, and passed to the popup in the constructor; code in this class only ever appends
        /// rows to its Messages table.
        /// </summary>
        public ErrorHandlerDataSet m_ErrorHandlerDataSet;
        private bool m_almeRio;

        public ErrorHandler(IWin32Window parentForm, bool almeRio)
        {
            m_ParentWindow = parentForm;
            m_almeRio = almeRio;
            m_ErrorHandlerDataSet = new ErrorHandlerDataSet();
            // The popup is given the dataset that ShowInfo fills, so the dataset must exist before
            // this call.
            m_InfoPopup = InfoPopup.GetInstance(m_ErrorHandlerDataSet);
        }

        /// <summary>
        /// additionalInfo is indexed without checks. Kinds that use {0} need at least one element,
        /// and the two time-series file kinds that also read [1] need two; a shorter or null array
        /// throws before anything is logged or shown. Kinds with fixed text, such as
        /// ALERT_TYPE_PASTEERROR, never read it and accept null.
        /// </summary>
        public DialogResult ShowAlert(TAlertTypes alertType, String[] additionalInfo)
        {
            // Fallback text: every listed case overwrites it and unlisted kinds throw, so it is
            // never shown as is.
            String text = String.Format("Unexpected error");
            
            String caption;
            // m_almeRio picks the caption. The caption also appears inside the force-close text.
            if (m_almeRio)
            {
                caption = "GALLERA Portfolio Lab";
            }
            else
            {
                caption = "Zenrifen Portfolio Advisor";
            }

            // Defaults for cases that set only the text; for example, ALERT_TYPE_LOAD_CASE_FAIL
            // shows a single OK button with the error icon.
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Error;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

            switch (alertType)
            {
                case TAlertTypes.ALERT_TYPE_CLOSE_FILE:
                    // Three-way answer: the caller gets Yes, No or Cancel back, and Yes has focus,
                    // so Enter picks it.
                    text = String.Format("Do you want to save the changes to \"{0}\"?", additionalInfo[0]);
                    buttons = MessageBoxButtons.YesNoCancel;
                    icon = MessageBoxIcon.Warning;
                    defaultButton = MessageBoxDefaultButton.Button1;
                    break;
                case TAlertTypes.ALERT_TYPE_FORCE_CLOSE_FILE:
                    // The caption is reused as the product name; with m_almeRio true, the text
                    // reads "Attention!" followed by "GALLERA Portfolio Lab has experienced an
                    // unexpected error...".
                    text = String.Format("Attention!\n\n{0} has experienced an unexpected error and will now restart. Do you want to save the changes to \"{1}\"?", caption, additionalInfo[0]);
                    buttons = MessageBoxButtons.YesNo;
                    icon = MessageBoxIcon.Warning;
                    defaultButton = MessageBoxDefaultButton.Button1;
                    break;
                case TAlertTypes.ALERT_TYPE_CONVERT_FILE:
                    text = "You are opening an older version of WPA case file. Your data will be imported into a new file. Would you like to proceed?";
                    buttons = MessageBoxButtons.YesNo;
                    icon = MessageBoxIcon.Warning;
                    defaultButton = MessageBoxDefaultButton.Button1;
                    break;
                case TAlertTypes.ALERT_TYPE_CONVERT_ERROR:
                    text = String.Format("Unable to convert your case file. The following error occurred:\n\n{0}",
                        additionalInfo[0]);
                    break;
                case TAlertTypes.ALERT_TYPE_LOAD_CASE_FAIL:
                    text = String.Format("Unable to load your case file. The following error occurred:\n\n{0}", additionalInfo[0]);
                    break;
                case TAlertTypes.ALERT_TYPE_PASTEERROR:
                    text = "Unable to paste data. It is in the incorrect format for this cell.";
                    icon = MessageBoxIcon.Warning;
                    break;
                case TAlertTypes.ALERT_TYPE_POPUP_CLEAR:
                    text = "Are you sure you want to clear all message logs?";
                    buttons = MessageBoxButtons.YesNo;
                    icon = MessageBoxIcon.Warning;
                    defaultButton = MessageBoxDefaultButton.Button1;
                    break;
                case TAlertTypes.ERROR:
                    // The caller's string is shown verbatim, so the caller supplies the whole
                    // message.
                    text = additionalInfo[0];
                    break;
                case TAlertTypes.ALERT_TYPE_PRINT_ERROR:
                    text = additionalInfo[0];
                    icon = MessageBoxIcon.Warning;
                    break;
                case TAlertTypes.ALERT_TYPE_TIME_SERIES_FILE_NOT_FOUND:
                    text = String.Format("Could not find {0} Time Series file. Please verify that the file \"{1}\" exists.", additionalInfo[0], additionalInfo[1]);
                    break;
                case TAlertTypes.ALERT_TYPE_TIME_SERIES_FILE_INVALID:
                    text = String.Format("Could not validate {0} time series. \n\n{1}", additionalInfo[0], additionalInfo[1]);
                    break;
                case TAlertTypes.ALERT_TYPE_TIME_SERIES_VALIDATION_SCHEMA_NOT_FOUND:
                    text = String.Format("Could not find time series validation schema. Please verify that the file \"{0}\" exists.", additionalInfo[0]);
                    break;
                case TAlertTypes.ALERT_TYPE_UPDATE_ERROR:
                    text = String.Format("Unable to process update package. The following error occurred:\n\n{0}", additionalInfo[0]);
                    buttons = MessageBoxButtons.OK;
                    icon = MessageBoxIcon.Error;
                    break;
                case TAlertTypes.ALERT_TYPE_MAX_PORTFOLIOS_EXCEEDED:
                    // The limit arrives already formatted as a string and is inserted as given.
                    text = String.Format("Maximum number of selected portfolios exceeded. You may select up to {0} portfolios.", additionalInfo[0]);
                    buttons = MessageBoxButtons.OK;
                    icon = MessageBoxIcon.Error;
                    break;
                case TAlertTypes.ALERT_TYPE_MULTIPLE_STORED_PROC_ENTRY:
                    text = String.Format("The following time series have multiple entries in the database:\n\n{0}\nPlease fix these issues to ensure correct data.", additionalInfo[0]);
                    icon = MessageBoxIcon.Warning;
                    break;
                default:
                    // Unknown kinds fail here, before ShowInfo, so they leave no log row and show
                    // no dialog.
                    throw new NotImplementedException();
            }

            // Logging comes first, so the row exists before the modal box blocks. Its short name
            // is the enum member name, such as ALERT_TYPE_CLOSE_FILE.
            ShowInfo(alertType.ToString(), text);
            return ShowCustomAlert(text, caption, buttons, icon, defaultButton);
        }

        public DialogResult ShowCustomAlert(String text, String caption,
                                MessageBoxButtons buttons,
                                MessageBoxIcon icon,
                                MessageBoxDefaultButton defaultButton)
        {
            // Owned by the window given to the constructor, so the box is modal to it; the result
            // is the button the user pressed.
            return MessageBox.Show(m_ParentWindow, text, caption, buttons, icon, defaultButton);
        }
        
        /// <summary>
        /// Each call adds exactly one row stamped with local time. Nothing in this class removes
        /// rows.
        /// </summary>
        public void ShowInfo(String shortName, String description)
        {
            ErrorHandlerDataSet.MessagesRow newMessageRow = m_ErrorHandlerDataSet.Messages.NewMessagesRow();
            newMessageRow.TimeStamp = System.DateTime.Now;
            newMessageRow.ShortName = shortName;
            newMessageRow.Description = description;
            m_ErrorHandlerDataSet.Messages.AddMessagesRow(newMessageRow);                
        }
    }
}
