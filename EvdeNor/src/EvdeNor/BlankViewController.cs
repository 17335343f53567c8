using System;
using WPA30Session;
using WPA30Messaging;
using EvdeNor.Datasets;

namespace EvdeNor
{
    /// <summary>
    /// This is a "Blank" ViewController.  It is here to demonstrate all the stuff that is
    /// possible and all the tools required to do things like request data from the model
    /// and update the GUI.  You can copy this file and create a new view by doing a search
    /// and replace on it (i.e. search for "Blank" and replace with [Something]").
    /// </summary>
    public class BlankViewController : ViewController
    {
        protected TimeSeriesDataSet m_DataSet;

        public BlankViewController(Session session)
            : base(session)
        { }

        /// <summary>
        /// This is an example function of something you'd want to do when your window loads
        /// or becomes active like requesting assets from the model.
        /// </summary>
        protected void GetSomethingSpecificFromTheModelForTheForm()
        {
            // AssetsMessage is used instead of a plain Message, so only the Action is set here and
            // no Subject or data goes with the load request.
            Message request = new AssetsMessage();

            // Requests the current assets
            request.Action = TMessageAction.Load;
            HandleMessage(request);
        }
    }
}
