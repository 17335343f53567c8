/*
 * Turns edits of Black-Litterman views into model messages. Each public method builds a Message
 * with subject BlackLittermanViews and an action (Create, Clear or Set) and passes it to the
 * inherited HandleMessage. Delete and update first read a row by position from m_ReturnDataSet, so
 * that dataset must be filled before they run; the row's ID names the view in the message.
 */
using System;
using WPA30Session;
using WPA30Messaging;
using BelteTro;
using EvdeNor.Datasets;

namespace EvdeNor
{
    public class BlackLittermanViewController : ViewController
    {
        /// <summary>
        /// Table source for the delete and update methods; recordIndex selects a row here by
        /// position.
        /// </summary>
        protected ReturnDataSet m_ReturnDataSet;


        public BlackLittermanViewController(Session session)
            : base(session)
        { }

        public void AddBlackLittermanView()
        {
            Message request = new Message();

            // Add Asset Allocation Views
            request.Subject = TMessageSubject.BlackLittermanViews;
            request.Action = TMessageAction.Create;
            HandleMessage(request);
        }


        /// <summary>
        /// An out-of-range recordIndex throws while reading the row, before any message is sent.
        /// </summary>
        public void DeleteBlackLittermanView(int recordIndex)
        {
            // Get The Data
            ReturnDataSet.BlackLittermanViewsRow row = (ReturnDataSet.BlackLittermanViewsRow)m_ReturnDataSet.BlackLittermanViews.Rows[recordIndex];

            Message request = new Message();

            // Delete Asset Allocation Views
            request.Subject = TMessageSubject.BlackLittermanViews;
            request.Action = TMessageAction.Clear;
            request.AddData(TMessageData.Data, row.ID);
            HandleMessage(request);
        }


        public void UpdateBlackLittermanView(int recordIndex, string fieldName, object value)
        {
            // Get The Data
            ReturnDataSet.BlackLittermanViewsDataTable table = m_ReturnDataSet.BlackLittermanViews;
            ReturnDataSet.BlackLittermanViewsRow row = (ReturnDataSet.BlackLittermanViewsRow)m_ReturnDataSet.BlackLittermanViews.Rows[recordIndex];
            BlackLittermanView view = new BlackLittermanView();

            // Set each column value in the view object
            if (!row.IsViewsNull())
            {
                // A null Views or Confidence cell is sent as 0.0, so the view always carries both
                // values.
                view.View.Modify(row.Views);
            }
            else
            {
                view.View.Modify(0.0);
            }

            if (!row.IsConfidenceNull())
            {
                view.Confidence.Modify(row.Confidence);
            }
            else
            {
                view.Confidence.Modify(0.0);
            }

            // Any other field is taken as an asset column whose cell holds that asset's
            // ViewIndicator; only this one indicator is copied into the view.
            if (fieldName != table.ViewsColumn.ColumnName && fieldName != table.ConfidenceColumn.ColumnName)
            {
                view.SetAssetViewIndicator(fieldName, (BlackLittermanView.ViewIndicator)row[fieldName]);
            }

            Message request = new Message();

            // Modify Asset Allocation Views
            request.Subject = TMessageSubject.BlackLittermanViews;
            request.Action = TMessageAction.Set;
            // The row ID tells the model which view the Set replaces, as it does for Clear.
            request.AddData(TMessageData.Data, row.ID);
            request.AddData(TMessageData.BlackLittermanView, view);

            HandleMessage(request);
        }

    }
}
