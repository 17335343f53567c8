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
        static Model NewModel()
        {
            return new Model(m => Message.NotHandledMessage, new MessageValidator());
        }

        [Fact]
        public void CaseFileWrittenAndReadBackKeepsAssetsPortfoliosAndWeights()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".casefile");
            try
            {
                Model model = NewModel();
                Asset bonds = new Asset(0, "Bonds", "Bonds", "Bonds", "Bonds", "Bonds");
                Asset stocks = new Asset(1, "Stocks", "Stocks", "Stocks", "Stocks", "Stocks");
                model.AssetModel.AddAsset(bonds);
                model.AssetModel.AddAsset(stocks);
                Portfolio portfolio = new Portfolio(5);
                portfolio.AddPortfolioAsset(bonds, 0.4);
                portfolio.AddPortfolioAsset(stocks, 0.6);
                model.PortfolioModel.AddPortfolio(portfolio);

                new Casefile(TCasefileProvider.SQLite, path, true, false, model).SaveModelToCasefile(model);

                Model loaded = NewModel();
                string error;
                Assert.True(new Casefile(TCasefileProvider.SQLite, path, false, false, loaded).LoadFromCasefile(loaded, out error), error);
                Assert.Equal(new[] { "Bonds", "Stocks" }, loaded.AssetModel.SelectedAssets.Collection.Select(a => a.AssetModelID).OrderBy(s => s));
                Portfolio back = loaded.PortfolioModel.Portfolios[new Portfolio.Key(5)];
                Assert.Equal(new[] { 0.4, 0.6 }, back.PortfolioAssets.Collection.OrderBy(pa => pa.Asset.AssetModelID).Select(pa => pa.Weight.Value.Value));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
