/*
 * Wraps a compiled MATLAB component so portfolio, tax, currency, date and file-export calculations
 * can be called with ordinary .NET arrays. Most methods follow one path: wrap each argument in an
 * MWArray type, call one ml_ function on the shared calculator, then cast the ToArray result back
 * to double[,], bool[,] or a scalar. The calculator lives in a static field that every instance
 * shares. It is created lazily by CalculatorInstance, which the constructor reads, so the field is
 * set before any instance method runs. The two date helpers work in plain C# and map DateTime
 * ticks to MATLAB serial day numbers and back.
 */
using System;
using System.Linq;
using MathWorks.MATLAB.NET;
using MathWorks.MATLAB.NET.Arrays;
using WPA30MatlabCalculator.ExtensionMethods;
using System.IO;
using BelteTroTypes;

namespace WPA30MatlabCalculator
{
    /// <summary>
    /// Every instance works through the same static calculator, so constructing several wrappers
    /// does not create several MATLAB components.
    /// </summary>
    public class MatlabUtilityCalculator : IUtilityCalculator
    {
        /// <summary>
        /// Becomes true after the first read of CalculatorInstance, and later reads return the
        /// stored calculator.
        /// </summary>
        static bool m_Initialized = false;
        static MatlabCalculator.Calculator m_Calculator;

        /// <summary>
        /// The first construction creates the calculator through the property, and later
        /// constructions reassign the same object.
        /// </summary>
        public MatlabUtilityCalculator()
        {
            m_Calculator = CalculatorInstance;
        }
        /// <summary>
        /// The first read builds the calculator and sets the flag, and every later read returns
        /// that same object.
        /// </summary>
        public static MatlabCalculator.Calculator CalculatorInstance
        {
            get
            {
                if (m_Initialized)
                {
                    return m_Calculator;
                }

                m_Calculator = new MatlabCalculator.Calculator();
                m_Initialized = true;

                return m_Calculator;
            }
        }
        /// <summary>
        /// Wraps the array as a numeric array and lets MATLAB transpose it, so the result comes
        /// back with its dimensions swapped.
        /// </summary>
        private MWArray TransposeDoubleArray(double[] input)
        {
            MWArray array = new MWNumericArray(input);
            array = m_Calculator.ml_transpose(array);
            return array;
        }
        /// <summary>
        /// The Empty starting value is always replaced, and the confidence is passed as a scalar
        /// numeric array next to the input.
        /// </summary>
        private MWArray CalculateQuantile(MWArray input, double confidence)
        {
            MWArray result = MWNumericArray.Empty;
           

            result = m_Calculator.ml_wealthpotential(input, new MWNumericArray(confidence));

            return result;

        }
        /// <summary>
        /// Builds a separate calculator and discards it, leaving the shared field untouched, so any
        /// exception from construction reaches the caller.
        /// </summary>
        public static void TestMatlabCalculatorInitialization()
        {
            MatlabCalculator.Calculator newCalculator = new MatlabCalculator.Calculator(); // Instantiate class
        }
        /// <summary>
        /// Path and variable name go in as char arrays and the value as a numeric array. The
        /// overloads always return true, and a failure shows up only as an exception from the
        /// MATLAB call.
        /// </summary>
        public bool SaveToMATFile(string path_string, string var_name,  double [] matrix)
        {
            m_Calculator.ml_savetomat(new MWCharArray(path_string), new MWCharArray(var_name), new MWNumericArray(matrix));
            return true;
        }
        public bool SaveToMATFile(string path_string, string var_name, double[,] matrix)
        {
            m_Calculator.ml_savetomat(new MWCharArray(path_string), new MWCharArray(var_name), new MWNumericArray(matrix));
            return true;
        }
        public bool SaveToMATFile(string path_string, string var_name, double matrix)
        {
            m_Calculator.ml_savetomat(new MWCharArray(path_string), new MWCharArray(var_name), new MWNumericArray(matrix));
            return true;
        }
        public bool SaveToMATFile(string path_string, string var_name, int matrix)
        {
            m_Calculator.ml_savetomat(new MWCharArray(path_string), new MWCharArray(var_name), new MWNumericArray(matrix));
            return true;
        }
        /// <summary>
        /// A string value is wrapped as a char array, not a numeric one.
        /// </summary>
        public bool SaveToMATFile(string path_string, string var_name, string matrix)
        {
            m_Calculator.ml_savetomat(new MWCharArray(path_string), new MWCharArray(var_name), new MWCharArray(matrix));
            return true;
        }
        /// <summary>
        /// The save happens only when the file named by matrix.FileName.Path exists, yet true is
        /// returned either way, so a missing file is not reported.
        /// </summary>
        public bool SaveMWArrayToMATFile(string path_string, string var_name, TMatrixBinaryFile matrix) 
        {
            //Check the file does exist
            if (System.IO.File.Exists(matrix.FileName.Path))
            {
                m_Calculator.ml_savetomat(new MWCharArray(path_string), new MWCharArray(var_name), ConvertTMatrixBinaryFile.ToMWStructArray(matrix));
            }
            return true;        
        }
        /// <summary>
        /// Returns the raw MWArray from MATLAB, so the caller must convert it to .NET types.
        /// </summary>
        public MWArray MMFtoMatrix(TMatrixBinaryFile matrix)
        {
            return m_Calculator.ml_MMFtoMatrix(ConvertTMatrixBinaryFile.ToMWStructArray(matrix));
        }
        public bool ExportWealthMatrixToExcel(string excelFilePath, string[] dateVector, TMatrixBinaryFile[] wealth, string[] portfolioNames)
        {
            //input excel file path is a string, input has to be changed into MWCharArray
            MWCharArray excelFile = new MWCharArray(excelFilePath);

            //change date vector into strings
            MWCellArray formattedDateVector;
            // MWCellArray indexing starts at 1, so cell i takes source element i - 1. For example,
            // three dates fill cells 1 to 3 from elements 0 to 2.
            formattedDateVector = new MWCellArray(new int[1] { dateVector.Length });
            for (int i = 1; i <= dateVector.Length; i++)
            {
                formattedDateVector[i] = new MWCharArray(dateVector[i - 1]);
            }

            //format TMatrixBinaryFile -> MWCellarray
            MWCellArray formattedWealth;
            // Each binary file is converted into a MATLAB struct before it is placed in its cell,
            // using the same 1-based indexing.
            formattedWealth = new MWCellArray(new int[1] { wealth.Length });
            for (int i = 1; i <= wealth.Length; i++)
            {
                formattedWealth[i] = ConvertTMatrixBinaryFile.ToMWStructArray(wealth[i - 1]);
            }

            //format portfolio (option) names
            MWCellArray formattedPortfolioNames;
            formattedPortfolioNames = new MWCellArray(new int[1] { portfolioNames.Length });
            for (int i = 1; i <= portfolioNames.Length; i++)
            {
                formattedPortfolioNames[i] = new MWCharArray(portfolioNames[i - 1]);
            }

            // True is returned once the call finishes, and MATLAB errors arrive as exceptions.
            m_Calculator.ml_savewealthmatrixtoexcel(excelFile, formattedDateVector, formattedWealth, formattedPortfolioNames);

            return true;
        }

        /// <summary>
        /// The start date goes in as a MATLAB serial number, and the frequency and count go in as
        /// scalars. Each value that comes back is converted to a DateTime.
        /// </summary>
        public DateTime[] GenerateDateVector(System.DateTime startDate, int frequency, int numberOfDataPoints)
        {
            MWNumericArray startDateSerial = new MWNumericArray(DateTimeToMatlabDateSerial(startDate));
            MWNumericArray freq = new MWNumericArray(frequency);
            MWNumericArray numDataPoints = new MWNumericArray(numberOfDataPoints);
            
            MWArray dates = m_Calculator.ml_generateDateVector(startDateSerial, freq, numDataPoints);
            DateTime[] datesDouble = new DateTime[dates.NumberOfElements];
            
            for (int i = 0; i < dates.NumberOfElements; i++) 
            {
                // Reading GetValue(i, 0) treats the MATLAB result as an N-by-1 column. The whole
                // array is converted by ToArray on every pass, and each value goes through a
                // string before it is parsed as a double.
                datesDouble[i] = MatlabDateSerialToDateTime(Convert.ToDouble(dates.ToArray().GetValue(i, 0).ToString()));
            }

            return datesDouble;
        }

        /// <summary>
        /// Ticks count 100 ns units from 0001-01-01, so multiplying by 1e-7 gives seconds and
        /// dividing by 86400 gives days. Adding 367 matches MATLAB day numbers, where that date is
        /// day 367. For example, DateTime.MinValue gives 367, and noon one day later gives 368.5.
        /// </summary>
        public double DateTimeToMatlabDateSerial(DateTime time)
        {
            return time.Ticks * 0.0000001 / 86400 + 367;
        }
        public DateTime MatlabDateSerialToDateTime(double matlabDateSerial)
        {
            // This is the inverse of DateTimeToMatlabDateSerial, and Convert.ToInt64 rounds to the
            // nearest tick. For example, 368.5 gives 1.5 * 86400 / 1e-7 = 1,296,000,000,000 ticks.
            // Any serial below 367 gives negative ticks, and the DateTime constructor then throws
            // ArgumentOutOfRangeException.
            Int64 ticks = Convert.ToInt64((matlabDateSerial - 367) * 86400 / 0.0000001);
            DateTime time = new DateTime(ticks);

            return time;
        }
        /// <summary>
        /// CPI is passed as a CPI.Length-by-1 column. The leading 1 asks MATLAB for a single
        /// output, which is read from index 0.
        /// </summary>
        public double[,] NominalToReal(double[,] returns, int numAssets, double[] CPI)
        {
            MWNumericArray Returns = new MWNumericArray(returns);
            MWNumericArray inflation = new MWNumericArray(CPI.Length,1,CPI);

            MWArray[] resultCalculator;
            double[,] result;

            resultCalculator = m_Calculator.ml_nominaltoreal(1, Returns, inflation);
            result = (double[,])resultCalculator[0].ToArray();

            return result;
        }
        public double[,] CumulativeToPeriodicReturns(double[,] cumulativeReturns)
        {
            MWNumericArray cum_returns = new MWNumericArray(cumulativeReturns);

            MWArray[] resultCalculator;
            double[,] result;
            // Requests one output and casts it to a 2-D double array.
            resultCalculator = m_Calculator.ml_cumulative2returns(1,cum_returns);
            result = (double[,])resultCalculator[0].ToArray();
        
            return result;        
        }
        public double[,] BaseCurrencyConvert(double[,] returns, double[] FX, bool isFXInBase, bool[] isLocal)
        {
            MWNumericArray allReturns = new MWNumericArray(returns);
            // FX becomes a column vector, isFXInBase becomes a scalar logical and isLocal becomes
            // a logical array. One output is requested.
            MWNumericArray allFX = new MWNumericArray(FX.Length,1,FX);
            MWLogicalArray InBase = new MWLogicalArray(isFXInBase);
            MWLogicalArray AssetIsLocal = new MWLogicalArray(isLocal);

            MWArray[] resultCalculator;
            double[,] result;

            resultCalculator = m_Calculator.ml_basecurrencyconvert(1, allReturns, allFX, InBase, AssetIsLocal);
            result = (double[,])resultCalculator[0].ToArray();

            return result;         
        }
        public double[,] CalculateEffectiveTaxRate(double[] ordinaryIncome, double[] federalRates, double[] stateRates, double[] qualifiedDivRates, double qualifiedDivFederalRate, double[] capitalGainsRates, double capitalGainsFedRate, double[] weights)
        {
            // Most vectors are built as 1-by-N rows. Capital gains rates use the default array
            // shape, and the two federal rates are scalars. This overload returns a single
            // MWArray, which is cast directly.
            MWNumericArray allOrdinaryIncome = new MWNumericArray(1, ordinaryIncome.Length, ordinaryIncome);
            MWNumericArray allFederalRates = new MWNumericArray(1,federalRates.Length,federalRates);
            MWNumericArray allStateRates = new MWNumericArray(1,stateRates.Length,stateRates);
            MWNumericArray allQualifiedDivRates = new MWNumericArray(1,qualifiedDivRates.Length,qualifiedDivRates);
            MWNumericArray allQualifiedDivFed = new MWNumericArray(qualifiedDivFederalRate);
            MWNumericArray allCapitalGainsRates = new MWNumericArray(capitalGainsRates);
            MWNumericArray allCapitalGainsFed = new MWNumericArray(capitalGainsFedRate);
            MWNumericArray allWeights = new MWNumericArray(1, weights.Length, weights);
            
            return (double[,])m_Calculator.ml_effectivetaxrate(allOrdinaryIncome, allFederalRates, allStateRates, allQualifiedDivRates, allQualifiedDivFed, allCapitalGainsRates, allCapitalGainsFed, allWeights).ToArray();
        }
        public double[,] CorrelationToCovariance(double[] risk, double[,] corr)
        {
            // Risk goes in as a row vector next to the correlation matrix, and one output is taken
            // from corr2cov.
            MWNumericArray matlabRisk = new MWNumericArray(1, risk.Length, risk);
            MWNumericArray matlabCorr = new MWNumericArray(corr);

            MWArray[] resultCalculator;
            double[,] result;

            resultCalculator = m_Calculator.corr2cov(1, matlabRisk, matlabCorr);
            result = (double[,])resultCalculator[0].ToArray();

            return result;        
        }
        public double[] CalculateAfterTaxRisk(double[] risk, double[] effectiveTaxRates)
        {
            MWNumericArray matlabRisk = new MWNumericArray(1, risk.Length, risk);
            MWNumericArray matlabEffectiveTaxRates = new MWNumericArray(1, effectiveTaxRates.Length, effectiveTaxRates);

            MWArray calculatorResult = m_Calculator.ml_aftertaxrisk(matlabRisk, matlabEffectiveTaxRates);
            // MATLAB's result is read as a 1-by-N row, element [0, i], so it must have at least
            // risk.Length columns.
            double[,] result = (double[,])calculatorResult.ToArray();

            double[] newRisk = new double[risk.Length];
            for (int i = 0; i < risk.Length; i++)
			{
			    newRisk[i] = result[0, i];
			}
            return newRisk;
        }
        public bool IsMatrixPSD(double[,] matrix)
        {
            MWNumericArray matlabMatrix = new MWNumericArray(matrix);

            // The single output is a logical array, and its first element is the answer.
            MWArray[] resultCalculator = m_Calculator.ml_matrixpsd(1, matlabMatrix);
            bool[,] result = (bool[,])resultCalculator[0].ToArray();

            return result[0,0];
        }
        public bool MatrixPSDFix(double[,] matrix, bool isScaleDiag, out double[,] newMatrix)
        {
            bool result=false;
            newMatrix = null;

            // A matrix containing NaN never reaches MATLAB. In that case the method returns false,
            // and newMatrix stays null.
            if (!matrix.HasNaN())
            {
                MWNumericArray matlabMatrix = new MWNumericArray(matrix);
                MWLogicalArray matlabIsScaleDiag = new MWLogicalArray(isScaleDiag);
                
                // Asks for two outputs. The first is the adjusted matrix returned through
                // newMatrix, and the second is a logical whose first element becomes the return
                // value.
                MWArray[] resultCalculator = m_Calculator.ml_matrixpsdfix(2, matlabMatrix, matlabIsScaleDiag);
                newMatrix = (double[,])resultCalculator[0].ToArray();
                bool[,] alert = (bool[,])resultCalculator[1].ToArray();
                result = alert[0, 0];
            }
            return result;
        }
        public double[] CalculateAfterTaxReturn(double[] returns, double[] effectiveTaxRates)
        {
            MWNumericArray matlabReturns = new MWNumericArray(1, returns.Length, returns);
            MWNumericArray matlabEffectiveTaxRates = new MWNumericArray(1, effectiveTaxRates.Length, effectiveTaxRates);

            MWArray calculatorResult = m_Calculator.ml_aftertaxreturns(matlabReturns, matlabEffectiveTaxRates);
            // As with after-tax risk, the result is read as a 1-by-N row of at least
            // returns.Length columns.
            double[,] result = (double[,])calculatorResult.ToArray();

            double[] newReturns = new double[returns.Length];
            for (int i = 0; i < returns.Length; i++)
            {
                newReturns[i] = result[0, i];
            }
            return newReturns;
        }
        public double[,] CreateRelativeGroupConstraint(double[] groupAWeights, double AtoBmin, double AtoBmax, double[] groupBWeights)
        {
            // Weight arrays use the default array shape, the min and max ratios are scalars, and
            // the result is cast to a 2-D double array.
            MWNumericArray matlabGroupAWeights = new MWNumericArray(groupAWeights);
            MWNumericArray matlabAtoBmin = new MWNumericArray(AtoBmin);
            MWNumericArray matlabAtoBmax = new MWNumericArray(AtoBmax);
            MWNumericArray matlabGroupBWeights = new MWNumericArray(groupBWeights);

            MWArray resultCalculator = m_Calculator.ml_createrelativegroupconstraint(matlabGroupAWeights, matlabAtoBmin, matlabAtoBmax, matlabGroupBWeights);
            double[,] result = (double[,])resultCalculator.ToArray();

            return result;  
        }
        public double CalculatePortfolioReturn(double[] returns, double[] weights)
        {
            // Returns and weights are 1-by-N rows, and the single MATLAB value is read with
            // ToScalarDouble.
            MWNumericArray matlabReturns = new MWNumericArray(1, returns.Length, returns);
            MWNumericArray matlabWeights = new MWNumericArray(1, weights.Length, weights);

            return ((MWNumericArray)m_Calculator.ml_portfolioreturn(matlabReturns, matlabWeights)).ToScalarDouble();
        }
        public double CalculateRelativePortfolioReturn(double[] returns, double[] weights, double[] benchWeights)
        {
            MWNumericArray matlabReturns = new MWNumericArray(1, returns.Length, returns);
            MWNumericArray matlabWeights = new MWNumericArray(1, weights.Length, weights);
            MWNumericArray matlabBenchWeights = new MWNumericArray(1, benchWeights.Length, benchWeights);

            // Benchmark weights are passed as a third row vector, and the single value that comes
            // back is returned as a double.
            return ((MWNumericArray)m_Calculator.ml_relativeportfolioreturn(matlabReturns, matlabWeights, matlabBenchWeights)).ToScalarDouble();
        }
        public double CalculateGeometricPortfolioReturn(double portfolioReturn, double portfolioRisk)
        {
            // Both inputs and the output are scalars.
            return ((MWNumericArray)m_Calculator.ml_arithmetic2geometricreturns(new MWNumericArray(portfolioReturn),  new MWNumericArray(portfolioRisk))).ToScalarDouble();
        }
        public double CalculatePortfolioRisk(double[,] covariance, double[] weights)
        {
            MWNumericArray matlabCovariance = new MWNumericArray(covariance);
            // The covariance matrix keeps its 2-D shape while weights go in as a row, and the
            // single value that comes back is returned as a double.
            MWNumericArray matlabWeights = new MWNumericArray(1, weights.Length, weights);

            return ((MWNumericArray)m_Calculator.ml_portfoliorisk(matlabCovariance, matlabWeights)).ToScalarDouble();
        }
        public double CalculateRelativePortfolioRisk(double[,] covariance, double[] weights, double[] benchWeights)
        {
            MWNumericArray matlabCovariance = new MWNumericArray(covariance);
            MWNumericArray matlabWeights = new MWNumericArray(1, weights.Length, weights);
            MWNumericArray matlabBenchWeights = new MWNumericArray(1, benchWeights.Length, benchWeights);
            // Same as CalculatePortfolioRisk, with benchmark weights added as a second row vector.
            return ((MWNumericArray)m_Calculator.ml_relativeportfoliorisk(matlabCovariance, matlabWeights, matlabBenchWeights)).ToScalarDouble();
        }
    }
}
