/*
 * Runs Monte Carlo, bootstrap and block-bootstrap return simulations through a compiled MATLAB
 * calculator and loads saved simulation results from file. The simulation methods that call MATLAB
 * all follow the same path: they wrap .NET arrays and scalars as MWNumericArray inputs and call
 * one calculator function asking for two outputs. They then read the returned seed from the second
 * output and convert the first, a struct, into a TMatrixBinaryFile with ConvertTMatrixBinaryFile.
 * All of these methods share the calculator instance taken in the constructor, and no call order
 * between them is required.
 */
namespace WPA30MatlabCalculator
{
    public class MatlabSimulationCalculator : ISimulationCalculator
    {
        /// <summary>
        /// Obtained once from MatlabUtilityCalculator.CalculatorInstance when the object is built,
        /// then used by every MATLAB call in this class.
        /// </summary>
        private MatlabCalculator.Calculator m_Calculator;

        public MatlabSimulationCalculator()
        {
            m_Calculator = MatlabUtilityCalculator.CalculatorInstance;
        }

        #region ISimulationCalculator Members

        public BelteTroTypes.TMatrixBinaryFile CreateMCSimulationMatrix(double[] annualizedReturn, double[] annualizedRisk,
                                                        double[,] correlation, bool corrIsExact, int nPaths,
                                                        int frequency, double horizon, bool isLogNormal, bool lockSeed,
                                                        ref double simSeed)
        {
            BelteTroTypes.TMatrixBinaryFile returnValue = new BelteTroTypes.TMatrixBinaryFile();

            // Returns and risks go in as 1×N row vectors, so with three assets each becomes a 1×3
            // array; the correlation matrix keeps its two-dimensional shape.
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_ar = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(1, annualizedReturn.Length, annualizedReturn);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_risk = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(1, annualizedRisk.Length, annualizedRisk);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_corr = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(correlation);
            // The boolean flags are passed as numeric 1 or 0, because every argument crosses into
            // MATLAB as a numeric array.
            int arr_corrEx = corrIsExact ? 1 : 0;
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_corrExact = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(arr_corrEx);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_nPaths = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(nPaths);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_freq = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_horizon = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(horizon);
            int arr_isLogNorm = isLogNormal ? 1 : 0;
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_isLogNormal = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(arr_isLogNorm);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_simSeed = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(simSeed);

            MathWorks.MATLAB.NET.Arrays.MWArray[] objRes;
            // This value is passed to MATLAB as an ordinary input argument. It is separate from
            // the leading 2 in the call, which sets how many outputs come back.
            int nargout = 1;

            // When lockSeed is true, the caller's seed is appended as the last argument. Otherwise
            // the function is called without it, and the seed passed in is ignored.
            if (lockSeed)
            {
                objRes = m_Calculator.ml_mcreturns(2, arr_ar, arr_risk, arr_corr, arr_corrExact, arr_nPaths, arr_freq, arr_horizon, arr_isLogNormal, nargout, arr_simSeed);
            }
            else
            {
                objRes = m_Calculator.ml_mcreturns(2, arr_ar, arr_risk, arr_corr, arr_corrExact, arr_nPaths, arr_freq, arr_horizon, arr_isLogNormal, nargout);
            }

            // In both branches simSeed is overwritten with the seed MATLAB reports, so the caller
            // can pass it back with lockSeed set. Output 1 must be numeric and output 0 must be a
            // struct, or these casts throw InvalidCastException.
            simSeed = ((MathWorks.MATLAB.NET.Arrays.MWNumericArray)objRes[1]).ToScalarDouble();
            returnValue = ConvertTMatrixBinaryFile.FromMWStructArray((MathWorks.MATLAB.NET.Arrays.MWStructArray)objRes[0]);

            return returnValue;
        }

        /// <summary>
        /// Follows the same pattern as CreateMCSimulationMatrix, but passes historical sample
        /// returns instead of return, risk and correlation inputs. The MATLAB arguments run in the
        /// order nPaths, samples, expected returns, frequency, horizon.
        /// </summary>
        public BelteTroTypes.TMatrixBinaryFile CreateBootstrapSimulationMatrix(int nPaths, double[,] sampleReturns, double[] expectedReturns,
                                                                  int frequency, double horizon, bool lockSeed, ref double simSeed)
        {
            // Expected returns go in as a 1×N row vector, and the sample matrix keeps its rows and
            // columns.
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_expReturn = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(1, expectedReturns.Length, expectedReturns);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_sampleReturn = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(sampleReturns);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_nPaths = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(nPaths);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_freq = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_horizon = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(horizon);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_simSeed = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(simSeed);

            BelteTroTypes.TMatrixBinaryFile returnValue = new BelteTroTypes.TMatrixBinaryFile();

            MathWorks.MATLAB.NET.Arrays.MWArray[] objRes;
            int nargout = 1;

            if (lockSeed)
            {
                objRes = m_Calculator.ml_bootstrapreturns(2, arr_nPaths, arr_sampleReturn, arr_expReturn, arr_freq, arr_horizon, nargout, arr_simSeed);
            }
            else
            {
                objRes = m_Calculator.ml_bootstrapreturns(2, arr_nPaths, arr_sampleReturn, arr_expReturn, arr_freq, arr_horizon, nargout);
            }
            // As in the Monte Carlo case, the reported seed replaces simSeed whether or not
            // lockSeed was set.
            simSeed = ((MathWorks.MATLAB.NET.Arrays.MWNumericArray)objRes[1]).ToScalarDouble();
            returnValue = ConvertTMatrixBinaryFile.FromMWStructArray((MathWorks.MATLAB.NET.Arrays.MWStructArray)objRes[0]);

            return returnValue;
        }

        public BelteTroTypes.TMatrixBinaryFile CreateEOHBootstrapSimulationMatrix(int nPaths, double[,] sampleReturns, double[] expectedReturns,
                                                                  int frequency, double horizon)
        {
            BelteTroTypes.TMatrixBinaryFile returnValue = new BelteTroTypes.TMatrixBinaryFile();

            return returnValue;
        }

        /// <summary>
        /// Resamples blocks of blockSize consecutive rows from sampleSeries. The MATLAB argument
        /// order differs from the plain bootstrap: here the series and expected returns come before
        /// nPaths.
        /// </summary>
        public BelteTroTypes.TMatrixBinaryFile CreateBlockBootstrapSimulationMatrix(double[,] sampleSeries, double[] expectedReturns, int nPaths, int blockSize, int frequency, double horizon, bool lockSeed, ref double simSeed)
        {
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_sampleSeries = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(sampleSeries);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_expReturn = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(expectedReturns);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_nPaths = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(nPaths);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_blockSize = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(blockSize);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_freq = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(frequency);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_horizon = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(horizon);
            MathWorks.MATLAB.NET.Arrays.MWNumericArray arr_simSeed = new MathWorks.MATLAB.NET.Arrays.MWNumericArray(simSeed);

            BelteTroTypes.TMatrixBinaryFile returnValue = new BelteTroTypes.TMatrixBinaryFile();

            MathWorks.MATLAB.NET.Arrays.MWArray[] objRes;
            int nargout = 1;

            // The seed is passed only when lockSeed is true, just as in the other simulation
            // methods.
            if (lockSeed)
            {
                objRes = m_Calculator.ml_blockbootstrapreturns(2, arr_sampleSeries, arr_expReturn, arr_nPaths, arr_blockSize, arr_freq, arr_horizon, nargout, arr_simSeed);
            }
            else
            {
                objRes = m_Calculator.ml_blockbootstrapreturns(2, arr_sampleSeries, arr_expReturn, arr_nPaths, arr_blockSize, arr_freq, arr_horizon, nargout);
            }

            // The updated seed is written back to simSeed and output 0 is converted, following the
            // same output layout as the other two simulation calls.
            simSeed = ((MathWorks.MATLAB.NET.Arrays.MWNumericArray)objRes[1]).ToScalarDouble();
            returnValue = ConvertTMatrixBinaryFile.FromMWStructArray((MathWorks.MATLAB.NET.Arrays.MWStructArray)objRes[0]);

            return returnValue;
        }

        public BelteTroTypes.TMatrixBinaryFile LoadSimulationMatrixFromFile(string path)
        {
            BelteTroTypes.TMatrixBinaryFile df;
            // The loaded file content must come back as a MATLAB struct, or this cast throws
            // InvalidCastException.
            MathWorks.MATLAB.NET.Arrays.MWStructArray lfRes = (MathWorks.MATLAB.NET.Arrays.MWStructArray)m_Calculator.ml_load(path);
            // When the loaded struct has a SimulatedReturns field, only that field is converted.
            // Otherwise the whole loaded struct goes through ml_savetommf, so both file layouts
            // end up as the same kind of TMatrixBinaryFile.
            if (lfRes.IsField("SimulatedReturns"))
            {
                MathWorks.MATLAB.NET.Arrays.MWArray simRetArr = lfRes.GetField("SimulatedReturns");
                df = ConvertTMatrixBinaryFile.FromMWStructArray((MathWorks.MATLAB.NET.Arrays.MWStructArray)m_Calculator.ml_savetommf(simRetArr));
            }
            else
            {
                df = ConvertTMatrixBinaryFile.FromMWStructArray((MathWorks.MATLAB.NET.Arrays.MWStructArray)m_Calculator.ml_savetommf(lfRes));
            }
            // Drops the local reference to the loaded struct once the converted result is held in
            // df.
            lfRes = null;

            return df;
        }

        #endregion
    }
}
