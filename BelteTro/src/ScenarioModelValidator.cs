/*
 * Maps each scenario parameter ID to a check on the object supplied as its value, and answers
 * whether a given value fits that parameter. The constructor builds a dictionary from
 * TScenarioParameterID to DataValidator. It first pairs IDs by hand with checks inherited from
 * ObjectModelDataValidator or with the private type tests declared below. It then gives every
 * remaining ID in OMDInitializer's scenario defaults a test against its default value's runtime
 * type. ValidateData is the only public entry: it unboxes the ID, looks up that ID's check and
 * returns the check's result. The dictionary is filled once in the constructor and only read
 * afterwards.
 */
using System.Collections.Generic;
using BelteTroTypes;

namespace BelteTro
{
    /// <summary>
    /// Overrides ObjectModelDataValidator.ValidateData, and its only state is the lookup table from
    /// parameter ID to check.
    /// </summary>
    class ScenarioModelValidator : ObjectModelDataValidator
    {
        // Fields
        private Dictionary<TScenarioParameterID, DataValidator> m_ValidationDictionary;

        // Constructors
        public ScenarioModelValidator()
            : base()
        {
            // Each Add below throws ArgumentException if its key is already present. So each
            // parameter ID may be registered only once, and registering a second check for an ID
            // fails at construction instead of replacing the first.
            m_ValidationDictionary = new Dictionary<TScenarioParameterID, DataValidator>();
            
            // Add new validation methods below...
            // The scenario variables the main window sets for a new case, an analysis and a save.
            m_ValidationDictionary.Add(TScenarioParameterID.ParameterId_ShowPortfolio1, ValidateIntData);
            m_ValidationDictionary.Add(TScenarioParameterID.ParameterId_ShowPortfolio2, ValidateIntData);
            m_ValidationDictionary.Add(TScenarioParameterID.ParameterId_ShowPortfolio3, ValidateIntData);
            m_ValidationDictionary.Add(TScenarioParameterID.ParameterId_SelectAssets_ColumnsToShow, ValidateStringCollectionDataWithLongKey);
            m_ValidationDictionary.Add(TScenarioParameterID.ParameterId_AnalysisRun, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.SimulationCalcMethod, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.CaseFilePath, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.ParameterId_IXDEVIOPackage_MetaData, ValidateStringCollectionDataWithLongKey);
            // The coefficients of one family go through different checks: A uses the Zero2One
            // variant, B the GreaterOrEqualTo_Zero variant, C (registered further down) Zero2One
            // again, and D the plain double check.
            m_ValidationDictionary.Add(TScenarioParameterID.AVERSION_COEFFICIENT_A, ValidateDoubleDataRange_Zero2One);
            m_ValidationDictionary.Add(TScenarioParameterID.AVERSION_COEFFICIENT_B, ValidateDoubleData_GreaterOrEqualTo_Zero);
            m_ValidationDictionary.Add(TScenarioParameterID.AVERSION_COEFFICIENT_D, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.BACKGROUND_LTV, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.BETA_ENTRY_POINT, ValidateDoubleDataRange_Zero2One);            	
            m_ValidationDictionary.Add(TScenarioParameterID.CAPACITY_SCALING_BETA, ValidateDoubleDataRange_Zero2One);            	
            m_ValidationDictionary.Add(TScenarioParameterID.EndDate, ValidateDateData);
            m_ValidationDictionary.Add(TScenarioParameterID.END_DATE_OFFSET_IN_MONTHS, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.FORWARD_ESTIMATE_BOOST, ValidateDoubleData);            	
            m_ValidationDictionary.Add(TScenarioParameterID.FORWARD_ESTIMATE_ERROR_BOOST, ValidateDoubleData);            	
            m_ValidationDictionary.Add(TScenarioParameterID.GENERIC_REAL_ESTATE_ALLOCATION, ValidateDoubleData);            	
            m_ValidationDictionary.Add(TScenarioParameterID.GENERIC_REAL_ESTATE_RETURN, ValidateDoubleData);                     
            m_ValidationDictionary.Add(TScenarioParameterID.GENERIC_REAL_ESTATE_VOLATILITY, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.GENERIC_TAX_RATE, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.GTAA_ALLCOATION, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.GTAA_AVERSION_LEVEL, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.GTAA_EXPECTED_RETURN, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.GTAA_EXPECTED_VOLATILITY, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.HEDGE_FUND_ALLOCATION, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.HEDGE_FUND_CAPACITY, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.HEDGE_FUND_RETURN, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.HEDGE_FUND_VOLATILITY, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.HOUSING_LOAD, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.HYBRIDizATION_KAPPA, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.HYBRIDizATION_OMEGA, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.HYBRIDizATION_TAU, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.LIQUIDITY_CALL_RATE, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.LIQUIDITY_CALL_RATE_RATIO, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.LIQUIDITY_HOLDING_ALLOCATION, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.LIQUIDITY_HOLDING_CAPACITY, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.LIQUIDITY_HOLDING_RETURN, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.LIQUIDITY_HOLDING_VOLATILITY, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.LIQUIDITY_TERM_PREMIUM_MAXIMUM, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.PUBLIC_SECURITY_CAPACITY, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.PUBLIC_SECURITY_ALLOCATION, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.MANAGER_SECURITY_ALLOCATION, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.MANAGER_SECURITY_CAPACITY, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.NOMINAL_INFLATION, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_ALLOCATION, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_RETURN, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_VOLATILITY, ValidateDoubleData);            
            m_ValidationDictionary.Add(TScenarioParameterID.ALPHA_ENTRY_POINT, ValidateDoubleDataRange_Zero2One);
            m_ValidationDictionary.Add(TScenarioParameterID.ALPHA_VOLATILITY_MULTIPLIER, ValidateDoubleDataRange_Zero2One);
            m_ValidationDictionary.Add(TScenarioParameterID.PROPERTY_TAX, ValidateDoubleData);                         
            m_ValidationDictionary.Add(TScenarioParameterID.REAL_INFLATION, ValidateDoubleData);            	
            m_ValidationDictionary.Add(TScenarioParameterID.REAL_ESTATE_RETURN, ValidateDoubleData);            	
            m_ValidationDictionary.Add(TScenarioParameterID.REAL_ESTATE_ALLOCATION, ValidateDoubleData);            	
            m_ValidationDictionary.Add(TScenarioParameterID.REAL_ESTATE_VOLATILITY, ValidateDoubleData);            	
            m_ValidationDictionary.Add(TScenarioParameterID.RECENCY_WEIGHT, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.RETURN_SHRINKAGE, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.RETURN_TILT, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.SALE_COMMISSION, ValidateDoubleData);            
            m_ValidationDictionary.Add(TScenarioParameterID.SERVICE_FEE, ValidateDoubleData);            
            m_ValidationDictionary.Add(TScenarioParameterID.SRI, ValidateDoubleData);		    
            m_ValidationDictionary.Add(TScenarioParameterID.StartDate, ValidateDateData);
            m_ValidationDictionary.Add(TScenarioParameterID.START_DATE_OFFSET_IN_MONTHS, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.TAC_ALLOCATION, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.TAC_RETURN, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.TAC_VOLATILITY, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.USM, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.CURRENT_REBALANCING_OFFSET, ValidateDoubleData);            	
            m_ValidationDictionary.Add(TScenarioParameterID.ESTIMATED_TOTAL_COMPOUND_RATE, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.GENERIC_REAL_ESTATE_LEVERAGE, ValidateDoubleData_GreaterOrEqualTo_Zero);            	
            m_ValidationDictionary.Add(TScenarioParameterID.FORWARD_ESTIMATE_CENTER_SLOPE, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.HEDGE_FUND_BORROW, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.LIQUIDITY_HOLDING_BORROW, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_DRAWNAHEAD, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.CAPACITY_SCALING_ALPHA, ValidateDoubleDataRange_Zero2One);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_FEE, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.AVERSION_COEFFICIENT_C, ValidateDoubleDataRange_Zero2One);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_FREQUENCY_OF_PAYMENT, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_PREMIUM, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.PUBLIC_SECURITY_BORROW, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.MANAGER_SECURITY_BORROW, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.TACTICAL_ALLOCATION_BORROW, ValidateDoubleData);
            m_ValidationDictionary.Add(TScenarioParameterID.SCENARIO_NAME, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.SCENARIO_DESCRIPTION, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.SCENARIO_COMMENT, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.BENCHMARK_NAME, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.BaseCurrency, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.DATASET_NAME, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.CAPACITY_SCALING_CURVE_NAME, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.HEDGE_FUND_STRATEGY_NAME, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.RISK_FREE_ASSET_NAME, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.ReportTitle, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.ReportSubtitle, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.REPORT_FOOTER, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.EXPORT_FILE_NAME, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.LAST_MODIFIED_BY, ValidateStringData);
            m_ValidationDictionary.Add(TScenarioParameterID.SELECTED_PORTFOLIO_INDEX, ValidateIntData);
            m_ValidationDictionary.Add(TScenarioParameterID.BENCHMARK_PORTFOLIO_INDEX, ValidateIntData);
            // Only four counts use the GreaterThan_Zero integer check: resamples, frontier
            // portfolios, simulation paths and horizon years. Every other integer ID, including
            // the portfolio indices and RANDOM_SEED, uses plain ValidateIntData.
            m_ValidationDictionary.Add(TScenarioParameterID.NUMBER_OF_RESAMPLES, ValidateIntData_GreaterThan_Zero);
            m_ValidationDictionary.Add(TScenarioParameterID.NUMBER_OF_ITERATIONS, ValidateIntData);
            m_ValidationDictionary.Add(TScenarioParameterID.CURRENT_PORTFOLIO_INDEX, ValidateIntData);
            m_ValidationDictionary.Add(TScenarioParameterID.RANDOM_SEED, ValidateIntData);
            m_ValidationDictionary.Add(TScenarioParameterID.NUMBER_OF_FRONTIER_PORTFOLIOS, ValidateIntData_GreaterThan_Zero);
            m_ValidationDictionary.Add(TScenarioParameterID.NUMBER_OF_SIMULATION_PATHS, ValidateIntData_GreaterThan_Zero);
            m_ValidationDictionary.Add(TScenarioParameterID.TARGET_PORTFOLIO_INDEX, ValidateIntData);
            m_ValidationDictionary.Add(TScenarioParameterID.OPTIMAL_PORTFOLIO_INDEX, ValidateIntData);
            m_ValidationDictionary.Add(TScenarioParameterID.REBALANCING_FREQUENCY_IN_MONTHS, ValidateIntData);
            m_ValidationDictionary.Add(TScenarioParameterID.HORIZON_IN_YEARS, ValidateIntData_GreaterThan_Zero);
            m_ValidationDictionary.Add(TScenarioParameterID.USE_FORWARD_ESTIMATES, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.USE_RESAMPLING, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.USE_BLACK_LITTERMAN, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.INCLUDE_HEDGE_FUNDS, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.INCLUDE_PRIVATE_EQUITY, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.USE_END_DATE_OFFSET, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.USE_BACKGROUND_LTV, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.USE_CAPACITY_SCALING, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.USE_HYBRIDIZATION, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.USE_RETURN_SHRINKAGE, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.USE_REBALANCING, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.USE_CARRY_OVER_PORTFOLIOS, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.INCLUDE_HOUSING, ValidateBoolData);
            m_ValidationDictionary.Add(TScenarioParameterID.ANALYSIS_START_DATE, ValidateDateData);
            m_ValidationDictionary.Add(TScenarioParameterID.ANALYSIS_END_DATE, ValidateDateData);
            m_ValidationDictionary.Add(TScenarioParameterID.CURRENT_REBALANCING_DATE, ValidateDateData);
            m_ValidationDictionary.Add(TScenarioParameterID.LAST_CALCULATION_DATE, ValidateDateData);
            m_ValidationDictionary.Add(TScenarioParameterID.DATASET_END_DATE, ValidateDateData);
            m_ValidationDictionary.Add(TScenarioParameterID.GENERIC_REAL_ESTATE_TYPE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.ReturnType, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.RISK_MEASURE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.CAPACITY_SCALING_TYPE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.OptimizationType, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.OPTIMIZATION_OBJECTIVE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.FORWARD_ESTIMATE_TYPE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.HEDGE_FUND_MODEL_TYPE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.BETA_ESTIMATION_METHOD, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.COVARIANCE_ESTIMATION_METHOD, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.CORRELATION_ESTIMATION_METHOD, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.REBALANCING_METHOD, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.GENERIC_REAL_ESTATE_METHOD, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.RESAMPLING_METHOD, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.INFLATION_TYPE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.DATA_PERIODICITY, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.CARRY_OVER_METHOD, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.CALCULATION_STATUS, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.HORIZON_TYPE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.LIQUIDITY_MODEL_TYPE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.RETURN_SHRINKAGE_METHOD, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.CAPITAL_MARKET_ASSUMPTION_TYPE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.CAPITAL_MARKET_SOURCE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_MODEL_TYPE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.BENCHMARK_TYPE, ValidateEnumData);
            m_ValidationDictionary.Add(TScenarioParameterID.SCENARIO_TYPE, ValidateEnumData);
            // BlackLittermanViews and OptimalPortfolios get dedicated container checks rather than
            // a scalar check. OptimalPortfolios requires a CollectionData keyed by LongKey that
            // holds IntData.
            m_ValidationDictionary.Add(TScenarioParameterID.BlackLittermanViews, ValidateBlackLittermanViews);
            m_ValidationDictionary.Add(TScenarioParameterID.OptimalPortfolios, ValidateOptimalPortfolios);            	
            m_ValidationDictionary.Add(TScenarioParameterID.PUBLIC_SECURITY_BALANCE, ValidateStringCollectionDataWithLongKey);
            m_ValidationDictionary.Add(TScenarioParameterID.FEASIBLE_PORTFOLIOS_CALCULATION_TYPE, ValidateStringCollectionDataWithStringKey);
            m_ValidationDictionary.Add(TScenarioParameterID.FEASIBLE_PORTFOLIOS_CALCULATION_BASE, ValidateStringCollectionDataWithStringKey);
            // Same container type as OptimalPortfolios, so the two entries accept exactly the
            // same values.
            m_ValidationDictionary.Add(TScenarioParameterID.FEASIBLE_PORTFOLIOS, ValidateFeaturedPortfolios);        	                       
            m_ValidationDictionary.Add(TScenarioParameterID.CAPACITY_SCALING_DURATION_MATRIX, ValidateMatrixData);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_INITIAL_VINTAGE_ALLOCATION_MATRIX, ValidateMatrixData);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_J_CURVE_DELAY, ValidateMatrixData);
            m_ValidationDictionary.Add(TScenarioParameterID.REBALANCE_ERROR_LEVEL, ValidateMatrixData);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_INITIAL_VINTAGE_DISTRIBUTION_MATRIX, ValidateMatrixData);
            m_ValidationDictionary.Add(TScenarioParameterID.PRIVATE_EQUITY_INITIAL_VINTAGE_DRAWDOWN_MATRIX, ValidateMatrixData);
            m_ValidationDictionary.Add(TScenarioParameterID.HEDGE_FUND_SUB_STRATEGY_MATRIX, ValidateMatrixData);
            m_ValidationDictionary.Add(TScenarioParameterID.LIQUIDITY_CALL_MATRIX, ValidateMatrixData);
            // HEDGE_FUND_HISTORY reuses the same LongKey-to-IntData check as FEASIBLE_PORTFOLIOS,
            // so a hedge fund history value must come in that container shape too.
            m_ValidationDictionary.Add(TScenarioParameterID.HEDGE_FUND_HISTORY, ValidateFeaturedPortfolios);        	   
            // All four date-index vectors must be a CollectionData of LongKey to DateData. A
            // MatrixData, or a collection holding other element types, is rejected.
            m_ValidationDictionary.Add(TScenarioParameterID.OPTIMIZED_ITERATION_STOP_DATE_INDEX_VECTOR, ValidateDateVector);
            m_ValidationDictionary.Add(TScenarioParameterID.Dataset_Date_Vector, ValidateDateVector);
            m_ValidationDictionary.Add(TScenarioParameterID.FEASIBLE_PORTFOLIOS_CALCULATED_DATE_INDEX_VECTOR, ValidateDateVector);
            m_ValidationDictionary.Add(TScenarioParameterID.HEDGE_FUND_SUB_STRATEGY_DATE_INDEX_VECTOR, ValidateDateVector);
            // CARRY_OVER_PORTFOLIOS is the only entry whose collection is keyed by Asset.Key; its
            // check accepts only Asset.Key keys with StringData values.
            m_ValidationDictionary.Add(TScenarioParameterID.CARRY_OVER_PORTFOLIOS, ValidateCheckSum);
            
            m_ValidationDictionary.Add(TScenarioParameterID.CAPITAL_MARKET_HORIZON, ValidateStringCollectionDataWithLongKey);
            m_ValidationDictionary.Add(TScenarioParameterID.RESAMPLED_OPTIMAL_PORTFOLIO_COUNT, ValidateStringCollectionDataWithLongKey);
            // The two resampled IDs ending in MATRIX take LongKey-to-BoolData collections, not
            // MatrixData. The count and weight entries beside them take LongKey-to-StringData
            // collections.
            m_ValidationDictionary.Add(TScenarioParameterID.RESAMPLED_OPTIMAL_PORTFOLIO_SELECTION_MATRIX, ValidateBoolCollectionDataWithLongKey);
            m_ValidationDictionary.Add(TScenarioParameterID.RESAMPLED_OPTIMAL_PORTFOLIO_WEIGHT, ValidateStringCollectionDataWithLongKey);
            m_ValidationDictionary.Add(TScenarioParameterID.RESAMPLED_EXPECTED_RETURN_ERROR_MATRIX, ValidateBoolCollectionDataWithLongKey);
            // INPUT_DATA_PERIODICITY is the only entry holding EnumData under StringKey keys. It
            // differs from the scalar DATA_PERIODICITY, which is registered above with
            // ValidateEnumData.
            m_ValidationDictionary.Add(TScenarioParameterID.INPUT_DATA_PERIODICITY, ValidateEnumCollectionDataWithStringKey);  

            // Every other parameter with a default takes values of its default's type.
            foreach (KeyValuePair<TScenarioParameterID, ObjectModelData> kvp in OMDInitializer.GetScenarioVariablesDictionary())
            {
                // The loop runs after all explicit Add calls, so a hand-written check always takes
                // precedence over the generated type test. If the loop ran first, the later
                // explicit Add would throw for any ID that also has a default.
                if (!m_ValidationDictionary.ContainsKey(kvp.Key))
                {
                    // GetType yields the default's runtime type, so a default of some subclass
                    // admits only values of that subclass or types derived from it. A null default
                    // falls back to ObjectModelData, which admits any ObjectModelData instance.
                    System.Type defaultType = kvp.Value == null ? typeof(ObjectModelData) : kvp.Value.GetType();
                    // defaultType is declared inside the loop body, so each lambda captures its
                    // own type rather than the last iteration's. IsInstanceOfType is false for
                    // null, so a null value fails every generated check. A value whose type is
                    // unrelated to the default's type also fails.
                    m_ValidationDictionary.Add(kvp.Key, data => defaultType.IsInstanceOfType(data));
                }
            }
        }

        #region PUBLIC METHODS

        /// <summary>
        /// parameterID must be a boxed TScenarioParameterID; an object such as a string makes the
        /// cast throw InvalidCastException. An ID with neither an explicit entry nor a default in
        /// OMDInitializer has no validator, and the dictionary indexer throws KeyNotFoundException
        /// rather than returning false.
        /// </summary>
        public override bool ValidateData(object parameterID, object data)
        {
            // Example: for NUMBER_OF_RESAMPLES the lookup yields ValidateIntData_GreaterThan_Zero,
            // and whatever that check returns for data is passed straight back with no further
            // check added.
            bool dataIsValid = this.ScenarioVariableValidators[(TScenarioParameterID)parameterID].Invoke(data);
            return dataIsValid;
        }

        #endregion PUBLIC METHODS

        #region PRIVATE METHODS

        /// <summary>
        /// Accepts only a CollectionData keyed by LongKey holding BlackLittermanView values. The is
        /// test is false for null, so a missing value fails. A type deriving from that exact closed
        /// generic passes, but a collection with any other key or value type arguments does not.
        /// </summary>
        private bool ValidateBlackLittermanViews(object data)
        {
            bool dataIsValid = false;

            if (data is CollectionData<LongKey, BlackLittermanView>)
            {
                dataIsValid = true;
            }

            return dataIsValid;
        }

        /// <summary>
        /// Applies the same shape test as ValidateFeaturedPortfolios, CollectionData&lt;LongKey,
        /// IntData&gt;, and null fails. Only the OptimalPortfolios entry uses it.
        /// </summary>
        private bool ValidateOptimalPortfolios(object data)
        {
            bool dataIsValid = false;

            if (data is CollectionData<LongKey, IntData>)
            {
                dataIsValid = true;
            }

            return dataIsValid;
        }

        /// <summary>
        /// Serves FEASIBLE_PORTFOLIOS and HEDGE_FUND_HISTORY. It passes only
        /// CollectionData&lt;LongKey, IntData&gt; or a subclass of it, and fails on null.
        /// </summary>
        private bool ValidateFeaturedPortfolios(object data)
        {
            bool dataIsValid = false;

            if (data is CollectionData<LongKey, IntData>)
            {
                dataIsValid = true;
            }

            return dataIsValid;
        }

        /// <summary>
        /// Serves the four date-index vector IDs. The element type must be DateData, so a LongKey
        /// collection of IntData or StringData fails.
        /// </summary>
        private bool ValidateDateVector(object data)
        {
            bool dataIsValid = false;

            if (data is CollectionData<LongKey, DateData>)
            {
                dataIsValid = true;
            }

            return dataIsValid;
        }

        /// <summary>
        /// Checks only the container type, a CollectionData keyed by Asset.Key with StringData
        /// values. The strings inside are not inspected, and an empty collection passes.
        /// </summary>
        private bool ValidateCheckSum(object data)
        {
            bool dataIsValid = false;

            if (data is CollectionData<Asset.Key, StringData>)
            {
                dataIsValid = true;
            }

            return dataIsValid;
        }

        /// <summary>
        /// Accepts any MatrixData instance or subclass regardless of its dimensions or contents,
        /// and null fails. Eight matrix IDs in the constructor route here.
        /// </summary>
        private bool ValidateMatrixData(object data)
        {
            bool dataIsValid = false;

            if (data is MatrixData)
            {
                dataIsValid = true;
            }

            return dataIsValid;
        }

        /// <summary>
        /// Shared by six IDs, among them SelectAssets_ColumnsToShow, PUBLIC_SECURITY_BALANCE and
        /// CAPITAL_MARKET_HORIZON. Only the LongKey and StringData type arguments are tested, not
        /// the entries, so an empty collection passes.
        /// </summary>
        private bool ValidateStringCollectionDataWithLongKey(object data)
        {
            bool dataIsValid = false;

            if (data is CollectionData<LongKey, StringData>)
            {
                dataIsValid = true;
            }

            return dataIsValid;
        }

        /// <summary>
        /// Serves the two resampled IDs ending in MATRIX. It tests only the LongKey and BoolData
        /// type arguments, so an empty collection passes and null fails.
        /// </summary>
        private bool ValidateBoolCollectionDataWithLongKey(object data)
        {
            bool dataIsValid = false;

            if (data is CollectionData<LongKey, BoolData>)
            {
                dataIsValid = true;
            }

            return dataIsValid;
        }

        /// <summary>
        /// Serves the two FEASIBLE_PORTFOLIOS_CALCULATION entries and requires StringKey keys. A
        /// LongKey string collection accepted by ValidateStringCollectionDataWithLongKey fails
        /// here, and the reverse also holds, since one class cannot derive from both closed
        /// generics.
        /// </summary>
        private bool ValidateStringCollectionDataWithStringKey(object data)
        {
            bool dataIsValid = false;

            if (data is CollectionData<StringKey, StringData>)
            {
                dataIsValid = true;
            }

            return dataIsValid;
        }


        /// <summary>
        /// Only INPUT_DATA_PERIODICITY uses this check. Values must be EnumData under StringKey
        /// keys, and null fails.
        /// </summary>
        private bool ValidateEnumCollectionDataWithStringKey(object data)
        {
            bool dataIsValid = false;

            if (data is CollectionData<StringKey, EnumData>)
            {
                dataIsValid = true;
            }

            return dataIsValid;
        }

        /// <summary>
        /// Returns the field itself rather than a copy. Because the property is private, only
        /// ValidateData reads the table after the constructor has filled it.
        /// </summary>
        private Dictionary<TScenarioParameterID, DataValidator> ScenarioVariableValidators
        {
            get { return m_ValidationDictionary; }
        }

        #endregion PRIVATE METHODS
    }
}
