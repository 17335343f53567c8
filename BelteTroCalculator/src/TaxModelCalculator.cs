#region File Info
///**********************************************
///* Project: BelteTroCalculator
///* Filename: TaxModelCalculator.cs
///* Description: Contains calculation of estimated tax rates
///*********************************************
#endregion
#region Namespaces

using System;
using System.Collections.Generic;
using WPA30Messaging;
using BelteTro;
using BelteTroCalculator.ExtensionMethods;
using BelteTroTypes;

#endregion
namespace BelteTroCalculator
{
  public class TaxModelCalculator : BaseModelCalculator
  {

    #region private member declarations
    //Declarations
    Model m_Model;
    ModelCalculator m_ModelCalculator;
    WPA30MatlabCalculator.IUtilityCalculator m_UtilityCalculator;
    ModelCalculatorUtility m_ModelCalculatorUtility;
    #endregion member declarations
    #region constructors
    public TaxModelCalculator(BelteTro.Model m, ModelCalculator mc, WPA30MatlabCalculator.IUtilityCalculator util, ModelCalculatorUtility modelUtil)
    {
      m_Model = m;
      m_ModelCalculator = mc;
      m_UtilityCalculator = util;
      m_ModelCalculatorUtility = modelUtil;
      m_MessageHandlers.Add(MessageCalculateTaxEstimates);
      m_Model.MessageValidator.AddToValidator(TMessageSubject.AssetModelData, TMessageAction.Calculate,
        new MessageValidator.Triplet(TMessageData.kAttribute, typeof(TAssetAttributeType), true),
        new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true));
    }
    #endregion constructors

    #region Message Handler functions

    private Message MessageCalculateTaxEstimates(Message m)
    {
      Message ret = Message.NotHandledMessage;
      // Only Calculate and Write of asset model data are handled; anything else returns
      // NotHandledMessage so other handlers can take it.
      if ((m.Action == TMessageAction.Calculate || m.Action == TMessageAction.Write) && m.Subject == TMessageSubject.AssetModelData)
      {
        switch ((TAssetAttributeType)m.GetData(TMessageData.kAttribute))
        {
          case TAssetAttributeType.TaxFederal:
          case TAssetAttributeType.TaxState : 
          case TAssetAttributeType.TaxIncomeWeight :
          case TAssetAttributeType.TaxDividendWeight :
          case TAssetAttributeType.TaxLongTermGainsWeight:
          case TAssetAttributeType.OtherTax:
          case TAssetAttributeType.TaxEffective:
            ret = MessageCalculateAssetEffectiveTaxRate(m);
            break;
        }
      }
      return ret;
    }
   /// <summary>
   /// Recomputes or re-reads other tax and the combined effective rate for every selected asset in
   /// the scenario, not only the asset named in the message.
   /// </summary>
   private Message MessageCalculateAssetEffectiveTaxRate(Message m)
    {
      TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
      List<Asset.Key> keys;
      List<Asset> assets = m_Model.AssetModel.SelectedAssets.GetSortedList(out keys);
      List<BelteTroTypes.ObjectModelData> dependants = new List<BelteTroTypes.ObjectModelData>();
      List<BelteTroTypes.ObjectModelData> effTxOnlyDependants = new List<BelteTroTypes.ObjectModelData>();
      List<Message> retList = new List<Message>();
      // Results start as NaN so any asset not given a value in the branches below still holds NaN.
      DoubleData[] oTxEst = new DoubleData[assets.Count];
      DoubleData[] effTx = new DoubleData[assets.Count];
      for (int i = 0; i < assets.Count; i++)
      {
        oTxEst[i] = new DoubleData(Double.NaN);
        effTx[i] = new DoubleData(Double.NaN);
      }
      ObjectModelData[] data;
      retList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[] { TScenarioParameterID.TaxDividendRate, TScenarioParameterID.TaxLongTermRate }, out data));
      // Order of data follows the requested parameter order: qualified-dividend rate first,
      // long-term gains rate second.
      DoubleData dividendTaxRate = (DoubleData)data[0];
      DoubleData longTermTaxRate = (DoubleData)data[1];
      effTxOnlyDependants.Add(dividendTaxRate);
      effTxOnlyDependants.Add(longTermTaxRate);
      double[] incomeWeights = new double[assets.Count];
      double[] stateRates = new double[assets.Count];
      double[] federalRates = new double[assets.Count];
      double[] dividendWeights = new double[assets.Count];
      double[] longTermGainsWeights = new double[assets.Count];
      for (int i = 0; i < assets.Count; i++)
      {
        // dependants is cleared and refilled per asset, so the other-tax estimate depends only on
        // this asset's income, dividend and long-term gains shares; the federal and state rates feed only
        // the effective rate.
        dependants.Clear();
        DoubleData incomeWeight = (DoubleData)assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.TaxIncomeWeight)];
        incomeWeights[i] = (double)incomeWeight;
        dependants.Add(incomeWeight);
        // effTxOnlyDependants is never cleared, so each asset's effective rate depends on the two
        // scenario rates plus every factor of this asset and all earlier assets in sorted
        // order; the last asset depends on all of them.
        effTxOnlyDependants.Add(incomeWeight);
        DoubleData stateRate = (DoubleData)assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.TaxState)];
        stateRates[i] = (double)stateRate;
        effTxOnlyDependants.Add(stateRate);
        DoubleData federalRate = (DoubleData)assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.TaxFederal)];
        federalRates[i] = (double)federalRate;
        effTxOnlyDependants.Add(federalRate);
        DoubleData dividendWeight = (DoubleData)assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.TaxDividendWeight)];
        dividendWeights[i] = (double)dividendWeight;
        dependants.Add(dividendWeight);
        effTxOnlyDependants.Add(dividendWeight);
        DoubleData longTermGainsWeight = (DoubleData)assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.TaxLongTermGainsWeight)];
        longTermGainsWeights[i] = (double)longTermGainsWeight;
        dependants.Add(longTermGainsWeight);
        effTxOnlyDependants.Add(longTermGainsWeight);

        oTxEst[i].DerivedData = true;
        oTxEst[i].AddDependant(dependants);
        effTx[i].DerivedData = true;
        effTx[i].AddDependant(effTxOnlyDependants);
        if (m.Action == TMessageAction.Calculate)
        {
          // Other tax is what remains after the income, dividend and long-term gains shares, e.g. 1.0 - 0.3 -
          // 0.1 - 0.2 = 0.4. Inputs are not clamped, so the result can be negative.
          oTxEst[i].Value = 1.0 - (double)incomeWeight - (double)dividendWeight - (double)longTermGainsWeight;
          assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.OtherTax)] = oTxEst[i];
        }
        else if (m.Action == TMessageAction.Write && (TAssetAttributeType)m.GetData(TMessageData.kAttribute) == TAssetAttributeType.OtherTax)
        {
          // On Read the freshly built object with its current dependants replaces the stored one,
          // but its value is copied from the stored attribute instead of being recomputed.
          oTxEst[i].CopyValue(assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.OtherTax)]);//This will maintain the old values so recalculations will not be performed for assets unaffected
          assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.OtherTax)] = oTxEst[i];
        }

      }

      if (m.Action == TMessageAction.Calculate)
      {
        // Only when the scenario rate lookup succeeded; otherwise effective rates stay NaN and
        // are not stored, while other-tax values were already written above.
        if (retList.AllSuccessful())
        {
          // The utility calculator takes the whole selection at once, so the rate is computed only
          // after the loop has filled every factor array. Row 0 of the result holds one column per
          // asset, in the same sorted order as assets.
          double[,] newCombinedEffTx = m_UtilityCalculator.CalculateEffectiveTaxRate(incomeWeights, federalRates, stateRates,
            dividendWeights, (double)dividendTaxRate, longTermGainsWeights, (double)longTermTaxRate, new double[] { 1.0 });
          for (int i = 0; i < assets.Count; i++)
          {
            effTx[i].Value = newCombinedEffTx[0, i];
            assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.TaxEffective)] = effTx[i];
          }
        }
      }
      else if (m.Action == TMessageAction.Write && (TAssetAttributeType)m.GetData(TMessageData.kAttribute) == TAssetAttributeType.TaxEffective)
      {
        for (int i = 0; i < assets.Count; i++)
        {
          effTx[i].CopyValue(assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.TaxEffective)]);
          assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.TaxEffective)] = effTx[i];
        }
      }
      return retList.ConstructReturnMessage(m);
    }

    #endregion Message Handler functions

  }
}
