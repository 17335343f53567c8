/*
 * Runs factor regressions of manager return series against factor return series by packing dates,
 * returns and frequency into MATLAB structs and calling the compiled MATLAB calculator. Each of
 * the three matrix methods builds a ManagerData and a FactorData struct and chooses a mode string
 * and entry point: ml_factorAnalysis with "All" or "AllStepwise", or
 * ml_factorAnalysisSingleRegression with "All". It adds the weights vector as a fifth argument
 * only when one is given, then unpacks seven named fields of the returned struct into
 * two-dimensional arrays. Each ForOneDependentVariable method calls its matrix counterpart and
 * flattens the seven results with ModelTypeExtensions.ToArray.
 */
using System;
using System.Linq;
using BelteTroTypes;
using MathWorks.MATLAB.NET.Arrays;
namespace WPA30MatlabCalculator
{
    public class MatlabFactorAnalysisCalculator : IFactorAnalysisCalculator
    {
        /// <summary>
        /// MATLAB calculator that every analysis method calls. It is set once in the constructor
        /// from MatlabUtilityCalculator.CalculatorInstance rather than created per object.
        /// </summary>
        private MatlabCalculator.Calculator m_Calculator;

        public MatlabFactorAnalysisCalculator()
        {
            // If CalculatorInstance yields null, construction still succeeds, but the first
            // analysis call throws NullReferenceException.
            this.m_Calculator = MatlabUtilityCalculator.CalculatorInstance;
        }

        /// <summary>
        /// Ordinary multiple regression of the manager columns on all factor columns. It returns
        /// true whenever it returns; a failure in the MATLAB call, or a result field that cannot be
        /// cast to double[,], surfaces as an exception rather than as false.
        /// </summary>
        public bool MultipleRegressionFactorAnalysis(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency,
            out double[,] FactorLoadings, out double[,] tStats, out double[,] Intercept, out double[,] tIntercept, out double[,] RSquared, out double[,] RiskDecomposition, out double[,] ReturnAttribution, double[] Weights = null)
        {
            bool bRetVal = false;

            MWStructArray ManagerData = new MWStructArray(new MWArray[] { "Dates", "Data" });
            // Dates becomes an N-by-1 column, where N is ManagerDates.Length, holding whatever
            // ToBinaryArray produces; 60 dates give a 60x1 array.
            ManagerData.SetField("Dates", new MWNumericArray(ManagerDates.Length, 1, ExtensionMethods.MatlabCalculatorExtensions.ToBinaryArray(ManagerDates)));
            ManagerData.SetField("Data", new MWNumericArray(ManagerReturns));
            // Frequency is set only on the manager struct; the factor struct carries no frequency
            // field.
            ManagerData.SetField("Frequency", new MWNumericArray(frequency));

            MWStructArray FactorData = new MWStructArray(new MWArray[] { "Dates", "Data" });
            FactorData.SetField("Dates", new MWNumericArray(FactorDates.Length, 1, ExtensionMethods.MatlabCalculatorExtensions.ToBinaryArray(FactorDates)));
            FactorData.SetField("Data", new MWNumericArray(FactorReturns));

            // Mode string passed as the first MATLAB argument. This method and
            // SingleRegressionFactorAnalysis send "All", while the stepwise variant sends
            // "AllStepwise" to the same ml_factorAnalysis entry point.
            MWCharArray AllAssetsFlag = new MWCharArray("All");
            MWStructArray Result = null;

            // The leading 1 asks MATLAB for one output, and ToArray()[0] takes that output, cast
            // to a struct. A null Weights selects the four-argument call instead of passing an
            // empty vector.
            if(Weights == null)
                Result = (MWStructArray)m_Calculator.ml_factorAnalysis(1, AllAssetsFlag, ManagerData, FactorData).ToArray()[0];
            else
            {
                MWNumericArray WeightsVector = new MWNumericArray(Weights);

                Result = (MWStructArray)m_Calculator.ml_factorAnalysis(1, AllAssetsFlag, ManagerData, FactorData, WeightsVector).ToArray()[0];
            }

            // The seven outputs are read by field name, so a field renamed on the MATLAB side must
            // be renamed here too. Each cast needs a real two-dimensional double array.
            FactorLoadings = (double[,])Result.GetField("Beta").ToArray();
            tStats = (double[,])Result.GetField("tStat").ToArray();
            Intercept = (double[,])Result.GetField("Intercept").ToArray();
            tIntercept = (double[,])Result.GetField("tIntercept").ToArray();
            RSquared = (double[,])Result.GetField("RSquared").ToArray();
            RiskDecomposition = (double[,])Result.GetField("RiskDecomposition").ToArray();
            ReturnAttribution = (double[,])Result.GetField("ReturnAttribution").ToArray();

            bRetVal = true;
            return bRetVal;

        }

        /// <summary>
        /// Same analysis as MultipleRegressionFactorAnalysis, but returns one-dimensional arrays.
        /// The width of ManagerReturns is not checked here; whatever matrices come back are
        /// flattened by ModelTypeExtensions.ToArray, and the flag from the matrix method is passed
        /// through.
        /// </summary>
        public bool MultipleRegressionFactorAnalysisForOneDependentVariable(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency,
            out double[] FactorLoadings, out double[] tStats, out double[] Intercept, out double[] tIntercept, out double[] RSquared, out double[] RiskDecomposition, out double[] ReturnAttribution, double[] Weights = null)
        {
            // Locals receive the out values because the matrix method's out parameters are
            // double[,] while this method's are double[]. The null initialisers are overwritten by
            // the call.
            double[,] localFactorLoadings = null;
            double[,] localtStats = null;
            double[,] localIntercept = null;
            double[,] localtIntercept = null;
            double[,] localRSquared = null;
            double[,] localRiskDecomposition = null;
            double[,] localReturnAttribution = null;

            bool bRetVal = MultipleRegressionFactorAnalysis(ManagerDates, ManagerReturns, FactorDates, FactorReturns, frequency,
                out localFactorLoadings, out localtStats, out localIntercept, out localtIntercept, out localRSquared, out localRiskDecomposition, out localReturnAttribution, Weights);

            FactorLoadings = ExtensionMethods.ModelTypeExtensions.ToArray(localFactorLoadings);
            tStats = ExtensionMethods.ModelTypeExtensions.ToArray(localtStats);
            Intercept = ExtensionMethods.ModelTypeExtensions.ToArray(localIntercept);
            tIntercept = ExtensionMethods.ModelTypeExtensions.ToArray(localtIntercept);
            RSquared = ExtensionMethods.ModelTypeExtensions.ToArray(localRSquared);
            RiskDecomposition = ExtensionMethods.ModelTypeExtensions.ToArray(localRiskDecomposition);
            ReturnAttribution = ExtensionMethods.ModelTypeExtensions.ToArray(localReturnAttribution);

            return bRetVal;
        }

        /// <summary>
        /// Identical to MultipleRegressionFactorAnalysis except for the "AllStepwise" mode string.
        /// The three matrix methods duplicate the struct building and result unpacking, so a change
        /// to the struct layout or the field names has to be made in each of them.
        /// </summary>
        public bool StepwiseMultipleRegressionFactorAnalysis(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency,
            out double[,] FactorLoadings, out double[,] tStats, out double[,] Intercept, out double[,] tIntercept, out double[,] RSquared, out double[,] RiskDecomposition, out double[,] ReturnAttribution, double[] Weights = null)
        {
            bool bRetVal = false;

            MWStructArray ManagerData = new MWStructArray(new MWArray[] { "Dates", "Data" });
            ManagerData.SetField("Dates", new MWNumericArray(ManagerDates.Length, 1, ExtensionMethods.MatlabCalculatorExtensions.ToBinaryArray(ManagerDates)));
            ManagerData.SetField("Data", new MWNumericArray(ManagerReturns));
            ManagerData.SetField("Frequency", new MWNumericArray(frequency));

            MWStructArray FactorData = new MWStructArray(new MWArray[] { "Dates", "Data" });
            FactorData.SetField("Dates", new MWNumericArray(FactorDates.Length, 1, ExtensionMethods.MatlabCalculatorExtensions.ToBinaryArray(FactorDates)));
            FactorData.SetField("Data", new MWNumericArray(FactorReturns));

            // This mode string is the only difference from the non-stepwise path.
            MWCharArray AllAssetsFlag = new MWCharArray("AllStepwise");
            MWStructArray Result = null;

            if(Weights == null)
                Result = (MWStructArray)m_Calculator.ml_factorAnalysis(1, AllAssetsFlag, ManagerData, FactorData).ToArray()[0];
            else
            {
                MWNumericArray WeightsVector = new MWNumericArray(Weights);

                Result = (MWStructArray)m_Calculator.ml_factorAnalysis(1, AllAssetsFlag, ManagerData, FactorData, WeightsVector).ToArray()[0];
            }

            FactorLoadings = (double[,])Result.GetField("Beta").ToArray();
            tStats = (double[,])Result.GetField("tStat").ToArray();
            Intercept = (double[,])Result.GetField("Intercept").ToArray();
            tIntercept = (double[,])Result.GetField("tIntercept").ToArray();
            RSquared = (double[,])Result.GetField("RSquared").ToArray();
            RiskDecomposition = (double[,])Result.GetField("RiskDecomposition").ToArray();
            ReturnAttribution = (double[,])Result.GetField("ReturnAttribution").ToArray();

            bRetVal = true;
            return bRetVal;

        }

        /// <summary>
        /// Flattening wrapper over StepwiseMultipleRegressionFactorAnalysis, built the same way as
        /// the other ForOneDependentVariable methods.
        /// </summary>
        public bool StepwiseMultipleRegressionFactorAnalysisForOneDependentVariable(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency,
            out double[] FactorLoadings, out double[] tStats, out double[] Intercept, out double[] tIntercept, out double[] RSquared, out double[] RiskDecomposition, out double[] ReturnAttribution, double[] Weights = null)
        {
            double[,] localFactorLoadings = null;
            double[,] localtStats = null;
            double[,] localIntercept = null;
            double[,] localtIntercept = null;
            double[,] localRSquared = null;
            double[,] localRiskDecomposition = null;
            double[,] localReturnAttribution = null;

            bool bRetVal = StepwiseMultipleRegressionFactorAnalysis(ManagerDates, ManagerReturns, FactorDates, FactorReturns, frequency,
                out localFactorLoadings, out localtStats, out localIntercept, out localtIntercept, out localRSquared, out localRiskDecomposition, out localReturnAttribution, Weights);

            FactorLoadings = ExtensionMethods.ModelTypeExtensions.ToArray(localFactorLoadings);
            tStats = ExtensionMethods.ModelTypeExtensions.ToArray(localtStats);
            Intercept = ExtensionMethods.ModelTypeExtensions.ToArray(localIntercept);
            tIntercept = ExtensionMethods.ModelTypeExtensions.ToArray(localtIntercept);
            RSquared = ExtensionMethods.ModelTypeExtensions.ToArray(localRSquared);
            RiskDecomposition = ExtensionMethods.ModelTypeExtensions.ToArray(localRiskDecomposition);
            ReturnAttribution = ExtensionMethods.ModelTypeExtensions.ToArray(localReturnAttribution);

            return bRetVal;
        }

        /// <summary>
        /// Calls the separate ml_factorAnalysisSingleRegression entry point with the "All" mode.
        /// Inputs, optional weights and the seven named result fields are handled exactly as in the
        /// multiple-regression method.
        /// </summary>
        public bool SingleRegressionFactorAnalysis(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency,
            out double[,] FactorLoadings, out double[,] tStats, out double[,] Intercept, out double[,] tIntercept, out double[,] RSquared, out double[,] RiskDecomposition, out double[,] ReturnAttribution, double[] Weights = null)
        {
            bool bRetVal = false;

            MWStructArray ManagerData = new MWStructArray(new MWArray[] { "Dates", "Data" });
            ManagerData.SetField("Dates", new MWNumericArray(ManagerDates.Length, 1, ExtensionMethods.MatlabCalculatorExtensions.ToBinaryArray(ManagerDates)));
            ManagerData.SetField("Data", new MWNumericArray(ManagerReturns));
            ManagerData.SetField("Frequency", new MWNumericArray(frequency));

            MWStructArray FactorData = new MWStructArray(new MWArray[] { "Dates", "Data" });
            FactorData.SetField("Dates", new MWNumericArray(FactorDates.Length, 1, ExtensionMethods.MatlabCalculatorExtensions.ToBinaryArray(FactorDates)));
            FactorData.SetField("Data", new MWNumericArray(FactorReturns));

            MWCharArray AllAssetsFlag = new MWCharArray("All");
            MWStructArray Result = null;

            // Again one output is requested, and the weights branch mirrors the other methods.
            if(Weights == null)
                Result = (MWStructArray)m_Calculator.ml_factorAnalysisSingleRegression(1, AllAssetsFlag, ManagerData, FactorData).ToArray()[0];
            else
            {
                MWNumericArray WeightsVector = new MWNumericArray(Weights);

                Result = (MWStructArray)m_Calculator.ml_factorAnalysisSingleRegression(1, AllAssetsFlag, ManagerData, FactorData, WeightsVector).ToArray()[0];
            }

            FactorLoadings = (double[,])Result.GetField("Beta").ToArray();
            tStats = (double[,])Result.GetField("tStat").ToArray();
            Intercept = (double[,])Result.GetField("Intercept").ToArray();
            tIntercept = (double[,])Result.GetField("tIntercept").ToArray();
            RSquared = (double[,])Result.GetField("RSquared").ToArray();
            RiskDecomposition = (double[,])Result.GetField("RiskDecomposition").ToArray();
            ReturnAttribution = (double[,])Result.GetField("ReturnAttribution").ToArray();

            bRetVal = true;
            return bRetVal;

        }
  
        /// <summary>
        /// Flattening wrapper over SingleRegressionFactorAnalysis; its result flag is passed
        /// through unchanged.
        /// </summary>
        public bool SingleRegressionFactorAnalysisForOneDependentVariable(DateTime[] ManagerDates, double[,] ManagerReturns, DateTime[] FactorDates, double[,] FactorReturns, int frequency,
            out double[] FactorLoadings, out double[] tStats, out double[] Intercept, out double[] tIntercept, out double[] RSquared, out double[] RiskDecomposition, out double[] ReturnAttribution, double[] Weights = null)
        {
            double[,] localFactorLoadings = null;
            double[,] localtStats = null;
            double[,] localIntercept = null;
            double[,] localtIntercept = null;
            double[,] localRSquared = null;
            double[,] localRiskDecomposition = null;
            double[,] localReturnAttribution = null;

            bool bRetVal = SingleRegressionFactorAnalysis(ManagerDates, ManagerReturns, FactorDates, FactorReturns, frequency,
                out localFactorLoadings, out localtStats, out localIntercept, out localtIntercept, out localRSquared, out localRiskDecomposition, out localReturnAttribution, Weights);

            FactorLoadings = ExtensionMethods.ModelTypeExtensions.ToArray(localFactorLoadings);
            tStats = ExtensionMethods.ModelTypeExtensions.ToArray(localtStats);
            Intercept = ExtensionMethods.ModelTypeExtensions.ToArray(localIntercept);
            tIntercept = ExtensionMethods.ModelTypeExtensions.ToArray(localtIntercept);
            RSquared = ExtensionMethods.ModelTypeExtensions.ToArray(localRSquared);
            RiskDecomposition = ExtensionMethods.ModelTypeExtensions.ToArray(localRiskDecomposition);
            ReturnAttribution = ExtensionMethods.ModelTypeExtensions.ToArray(localReturnAttribution);

            return bRetVal;
        }

    }
}
