using System;
using System.Collections.Generic;
using BelteTroTypes;

namespace BelteTro
{
    /// <summary>
    /// Saves and restores model state to a casefile.
    /// </summary>
    public interface IPersistence
    {

        #region save data into an SQLite *.Casefile
        /// <summary>
        /// Save writes are made between BeginSave and EndSave, and load reads between BeginLoad and
        /// EndLoad.
        /// </summary>
        void BeginSave();
        /// <summary>
        /// Returns whether the save completed.
        /// </summary>
        bool EndSave();

        /// <summary>
        /// Wrie the the ObjectMoedlData to the permanent store to preserve the state so we can restore it at a later date. 
        /// </summary>
        /// <param name="obj">Some object that implements ObjectModelData</param>
        void WriteObjectModelData(BelteTroTypes.ObjectModelData obj);

        void WriteScenarioVariable(BelteTroTypes.ObjectModelData obj, ScenarioModel.Key key);

        void WriteAsset(ObjectModelData obj, ICollectionKey key);

        void WriteAttributesCollection<TAttributeType>(AttributesCollection<TAttributeType> attributes);

        /// <summary>
        /// Save the time series object but do not include the 
        /// observations that actually constitute the time series.
        /// </summary>
        /// <param name="obj"></param>
        void WriteTimeSeries(ObjectModelData obj, ICollectionKey key);

        /// <summary>
        /// This overload also records the series frequency.
        /// </summary>
        void WriteTimeSeries(ObjectModelData obj, ICollectionKey key, TFrequency frequency);

        void WritePortfolioAsset(ObjectModelData obj);

        void WriteAssetCollectionID(ObjectModelData obj);

        void WriteStreamDictionary(Dictionary<int, object> toWrite); 

        /// <summary>
        /// Write the state of the object model to persist it between evocations of the WPA3 service api
        /// </summary>
        void WriteVersioning();

        /// <summary>
        /// Get the casefile version
        /// </summary>
        /// <returns>the version as an integer</returns>
        int GetVersion();

        #endregion

        #region load data from an .casefile

        void BeginLoad();
        void EndLoad();

        /// <summary>
        /// Builds an object of the given type from the row stored under valueKey.
        /// </summary>
        ObjectModelData LoadObjectModelData(Type typeToLoad, long valueKey);

        void LoadScenarioVariablesFromCasefile(ScenarioModel scenModel);
        void LoadMinMaxConstraints(ScenarioModel SM);
        void LoadConstraints(ScenarioModel SM);
        void LoadSimulations(ScenarioModel SM);
       
        void LoadTimeSeriesFromCasefile(Model TM);

        void LoadAssetsFromCasefile (Model M);

        void LoadAssetCorrelationsFromCasefile(Model M);

        void LoadPortfoliosFromCasefile(Model M);

        void LoadGroupDefinitionsFromCasefile(Model M);

        void LoadStreamDictionaryFromCasefile(Model M); 

        /// <summary>
        /// Runs after the Load calls, so cross-object links can be re-attached to objects that are
        /// already loaded.
        /// </summary>
        void ResolveReferences(Model M);

        /// <summary>
        /// Load the object model data versioning information from the *.casfile and extract the WPA3 server assembly version, the date of model preservation
        /// </summary>
        /// <param name="errorMessage"> detailing the error encountered if loading fails.</param>
        /// <returns>true if loading of the versioning information works, false otherwise</returns>
        bool LoadVersioning (out string errorMessage);

        /// <summary>
        /// Both check methods return false and fill errorString when the model's series or factors
        /// fail the check.
        /// </summary>
        bool CheckTimeSeries(Model M, out string errorString);

        bool CheckFactors(Model M, out string errorString);

        #endregion
    }
}
