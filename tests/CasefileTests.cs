/*
 * Drives a Model built directly, with no session, through messages and its collections: a case
 * file written and read back under different cultures, a data blob stored under a long ID
 * surviving save and load, a weight cleared with NaN, an asset attribute set by the case-file
 * utility's message, and a duplicated Black-Litterman view collection. Every message built here
 * carries the primary scenario ID before the model handles it. Tests that write files create a
 * fresh temporary folder and delete it in their finally block.
 */
using System;
using System.IO;
using System.Linq;
using BelteTro;
using BelteTroTypes;
using WPA30Messaging;
using Xunit;

namespace Tests
{
    public class CasefileTests
    {
        /// <summary>
        /// Its first argument is a function that returns Message.NotHandledMessage for any message,
        /// so a model can be built without creating a session.
        /// </summary>
        static Model NewModel()
        {
            return new Model(m => Message.NotHandledMessage, new MessageValidator());
        }

        /// <summary>
        /// The load message gets the primary scenario ID before it is handled; on failure the
        /// assertion shows the answer's Message data when present, otherwise the response code.
        /// </summary>
        static void LoadSeries(Model model, string xml)
        {
            Message source = TimeSeriesFile.LoadMessage(xml);
            source.ScenarioID = ObjectModelData.PrimaryScenarioID;
            Message answer = model.HandleMessage(source);
            Assert.True(answer.Code == TMessageResponseCode.Success, answer.HasData(TMessageData.Message) ? (string)answer.GetData(TMessageData.Message) : answer.Code.ToString());
        }

        /// <summary>
        /// The empty culture name is the invariant culture, so the rows cover invariant to
        /// invariant, invariant to German, and German to German.
        /// </summary>
        [Theory]
        [InlineData("", "")]
        [InlineData("", "de-DE")]   // read back where the culture's decimal separator is a comma
        [InlineData("de-DE", "de-DE")]
        public void CaseFileWrittenAndReadBackKeepsAssetsPortfoliosAndWeights(string writeCulture, string readCulture)
        {
            // Saved so the finally block can restore it; without that, later tests on this thread
            // would parse numbers in whatever culture the test left behind.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string path = Path.Combine(folder, "case.casefile");
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(writeCulture);
                Model model = NewModel();
                string xml = TimeSeriesFile.Write(folder, "Bonds", "Stocks");
                LoadSeries(model, xml);
                // Takes the first series whose ID starts with "Bonds" and turns it into an asset
                // through its key of ID and source.
                Asset bonds = model.TimeSeriesModel.SelectTimeSeriesAsAsset(model.TimeSeriesModel.TimeSeries.Collection.Where(t => t.TimeSeriesModelID.StartsWith("Bonds")).Select(t => new TimeSeries.Key(t.TimeSeriesModelID, t.Source)).First());
                Asset stocks = model.TimeSeriesModel.SelectTimeSeriesAsAsset(model.TimeSeriesModel.TimeSeries.Collection.Where(t => t.TimeSeriesModelID.StartsWith("Stocks")).Select(t => new TimeSeries.Key(t.TimeSeriesModelID, t.Source)).First());
                model.AssetModel.AddAsset(bonds);
                model.AssetModel.AddAsset(stocks);
                // Portfolio ID 5 is the key the loaded model is searched under below.
                Portfolio portfolio = new Portfolio(5);
                portfolio.AddPortfolioAsset(bonds, 0.4);
                portfolio.AddPortfolioAsset(stocks, 0.6);
                model.PortfolioModel.AddPortfolio(portfolio);

                var save = new Message(TMessageSubject.SaveToCasefile, TMessageAction.e_Request);
                save.AddData(TMessageData.kFileName, path);
                save.ScenarioID = ObjectModelData.PrimaryScenarioID;
                Assert.Equal(TMessageResponseCode.Success, model.HandleMessage(save).Code);

                // The culture changes only after the save, so a file written with a period as
                // decimal separator is parsed where the separator is a comma.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(readCulture);
                Model loaded = NewModel();
                // The fresh model gets the same series before the case file is read, matching the
                // state of the model that saved it.
                LoadSeries(loaded, xml);
                var load = new Message(TMessageSubject.kLoadFromCasefile, TMessageAction.e_Request);
                load.AddData(TMessageData.kFileName, path);
                load.ScenarioID = ObjectModelData.PrimaryScenarioID;
                Message answer = loaded.HandleMessage(load);
                // Unlike LoadSeries, this check shows the answer's kUserReadableMessage data when
                // it is present.
                Assert.True(answer.Code == TMessageResponseCode.Success, answer.HasData(TMessageData.kUserReadableMessage) ? (string)answer.GetData(TMessageData.kUserReadableMessage) : answer.Code.ToString());
                // Both sides are sorted by asset ID, so the check does not depend on the order in
                // which the loaded model holds its assets.
                Assert.Equal(new[] { bonds.AssetModelID, stocks.AssetModelID }, loaded.AssetModel.SelectedAssets.Collection.Select(a => a.AssetModelID).OrderBy(s => s));
                Portfolio back = loaded.PortfolioModel.Portfolios[new Portfolio.Key(5)];
                // Sorting by asset ID puts the Bonds weight first, so 0.4 pairs with Bonds and 0.6
                // with Stocks.
                Assert.Equal(new[] { 0.4, 0.6 }, back.PortfolioAssets.Collection.OrderBy(pa => pa.Asset.AssetModelID).Select(pa => pa.Weight.Value.Value));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Data is attached only when it is not null, so a Get message carries just the storage ID.
        /// </summary>
        static Message DataStorage(TMessageAction action, long id, object data)
        {
            var m = new Message(TMessageSubject.CandidateDataStorage, action);
            m.AddData(TMessageData.DataStorageID, id);
            if (data != null) m.AddData(TMessageData.Data, data);
            m.ScenarioID = ObjectModelData.PrimaryScenarioID;
            return m;
        }

        [Fact]
        public void DataStoredUnderItsLongIdIsReadBackAndItsCaseFileBlobReadsAgain()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string path = Path.Combine(folder, "case.casefile");
            try
            {
                Model model = NewModel();
                // The ID is passed as a long (4L), so the stored entry is keyed by a long value
                // rather than an int.
                Assert.Equal(TMessageResponseCode.Success, model.HandleMessage(DataStorage(TMessageAction.Set, 4L, new[] { 1.5, 2.5 })).Code);
                Assert.Equal(new[] { 1.5, 2.5 }, model.HandleMessage(DataStorage(TMessageAction.Get, 4L, null)).GetData(TMessageData.Data));
                var save = new Message(TMessageSubject.SaveToCasefile, TMessageAction.e_Request);
                save.AddData(TMessageData.kFileName, path);
                save.ScenarioID = ObjectModelData.PrimaryScenarioID;
                Assert.Equal(TMessageResponseCode.Success, model.HandleMessage(save).Code);

                Model loaded = NewModel();
                // Reads only the stream dictionary, calling BeginLoad,
                // LoadStreamDictionaryFromCasefile and EndLoad in that order, rather than sending
                // a full load message.
                using (SQLCasefile file = new SQLCasefile(path, false, false, loaded))
                {
                    file.BeginLoad();
                    file.LoadStreamDictionaryFromCasefile(loaded);
                    file.EndLoad();
                }
                // The fresh model held no data before this, so getting 1.5 and 2.5 back shows the
                // blob was restored from the file.
                Assert.Equal(new[] { 1.5, 2.5 }, loaded.HandleMessage(DataStorage(TMessageAction.Get, 4L, null)).GetData(TMessageData.Data));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Always addresses portfolio 5; the weight is attached only when one is given, as for a
        /// Get.
        /// </summary>
        static Message PortfolioAsset(TMessageAction action, string assetID, double? weight)
        {
            var m = new Message(TMessageSubject.PortfolioAsset, action);
            m.AddData(TMessageData.PortfolioID, 5);
            m.AddData(TMessageData.PortfolioAssetID, assetID);
            if (weight.HasValue) m.AddData(TMessageData.PortfolioAssetWeight, weight.Value);
            m.ScenarioID = ObjectModelData.PrimaryScenarioID;
            return m;
        }

        [Fact]
        public void AWeightClearedWithNaNIsAnsweredAsNaNAloneAndAmongAllWeights()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                Model model = NewModel();
                LoadSeries(model, TimeSeriesFile.Write(folder, "Bonds", "Stocks"));
                // Ordered by series ID, so assets[0] is the Bonds series and assets[1] the Stocks
                // series; both get a weight of 0.5 below.
                Asset[] assets = model.TimeSeriesModel.TimeSeries.Collection.OrderBy(t => t.TimeSeriesModelID).Select(t => model.TimeSeriesModel.SelectTimeSeriesAsAsset(new TimeSeries.Key(t.TimeSeriesModelID, t.Source))).ToArray();
                Portfolio portfolio = new Portfolio(5);
                foreach (Asset asset in assets)
                {
                    model.AssetModel.AddAsset(asset);
                    portfolio.AddPortfolioAsset(asset, 0.5);
                }
                model.PortfolioModel.AddPortfolio(portfolio);

                // NaN is sent as the new weight, and the model still answers Success.
                Assert.Equal(TMessageResponseCode.Success, model.HandleMessage(PortfolioAsset(TMessageAction.MODIFY, assets[0].AssetModelID, double.NaN)).Code);
                Assert.Equal(double.NaN, model.HandleMessage(PortfolioAsset(TMessageAction.Get, assets[0].AssetModelID, null)).GetData(TMessageData.PortfolioAssetWeight));
                // "ALL" as the asset ID asks for every weight; the answer carries parallel arrays
                // of IDs and weights, which are zipped and sorted by ID so NaN for Bonds comes
                // before 0.5 for Stocks.
                Message all = model.HandleMessage(PortfolioAsset(TMessageAction.Get, "ALL", null));
                Assert.Equal(new[] { double.NaN, 0.5 }, ((string[])all.GetData(TMessageData.PortfolioAssetID)).Zip((double[])all.GetData(TMessageData.PortfolioAssetWeight), Tuple.Create).OrderBy(t => t.Item1).Select(t => t.Item2));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AnAssetAttributeSetByTheCaseFilesMessageIsStoredOnTheAsset()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                Model model = NewModel();
                LoadSeries(model, TimeSeriesFile.Write(folder, "Bonds"));
                TimeSeries series = model.TimeSeriesModel.TimeSeries.Collection.Single();
                Asset bonds = model.TimeSeriesModel.SelectTimeSeriesAsAsset(new TimeSeries.Key(series.TimeSeriesModelID, series.Source));
                model.AssetModel.AddAsset(bonds);

                // The message comes from the case-file utility; the check reads the attribute
                // straight from the asset's collection under the primary scenario key.
                Message set = SoldaNor.CaseFileUtility.SetAssetAttributeMessage(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.InvestmentExpense, bonds.AssetModelID, new DoubleData(0.25));
                Assert.Equal(TMessageResponseCode.Success, model.HandleMessage(set).Code);
                Assert.Equal(0.25, ((DoubleData)bonds.Attributes[new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.InvestmentExpense)]).Value);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EditingADuplicatedViewCollectionLeavesTheOriginalsViews()
        {
            BlackLittermanViewCollection views = new BlackLittermanViewCollection();
            BlackLittermanView view = views.CreateNewView();
            view.View = new DoubleData(0.1);
            view.SetAssetViewIndicator("Bonds", BlackLittermanView.ViewIndicator.Long);

            // Duplicate returns an object, so it is cast back to the collection; index 0 is the
            // copy of the single view.
            BlackLittermanView copy = ((BlackLittermanViewCollection)views.Duplicate())[0];
            copy.View = new DoubleData(0.2);
            copy.SetAssetViewIndicator("Bonds", BlackLittermanView.ViewIndicator.Short);

            // The original still holds 0.1 and Long after the copy was changed to 0.2 and Short,
            // so the copy shares neither the value nor the indicators with the original.
            Assert.Equal(0.1, view.View.Value);
            Assert.Equal(BlackLittermanView.ViewIndicator.Long, view.GetIndicator("Bonds"));
            Assert.Equal(BlackLittermanView.ViewIndicator.Short, copy.GetIndicator("Bonds"));
        }
    }
}
