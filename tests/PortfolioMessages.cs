using System;
using WPA30Messaging;

namespace Tests
{
    /// <summary>
    /// A portfolio made by the messages the define-portfolios page sends: created by name, then each
    /// asset's weight set.
    /// </summary>
    static class PortfolioMessages
    {
        /// <summary>Creates the portfolio through send and sets its (asset ID, weight) pairs; returns its ID.</summary>
        public static int Create(Func<Message, Message> send, string name, params Tuple<string, double>[] assetWeights)
        {
            Message create = new Message(TMessageSubject.Portfolio, TMessageAction.Create);
            create.AddData(TMessageData.PORTFOLIO_NAME, name);
            int portfolioID = (int)send(create).GetData(TMessageData.PortfolioID);
            foreach (Tuple<string, double> weight in assetWeights)
            {
                Message set = new Message(TMessageSubject.PortfolioAsset, TMessageAction.MODIFY);
                set.AddData(TMessageData.PortfolioID, portfolioID);
                set.AddData(TMessageData.PortfolioAssetID, weight.Item1);
                set.AddData(TMessageData.PortfolioAssetWeight, weight.Item2);
                send(set);
            }
            return portfolioID;
        }
    }
}
