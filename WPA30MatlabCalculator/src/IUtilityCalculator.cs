/*
 * Declares helper operations: saving values to MAT files, an Excel export, date conversions,
 * covariance and positive-semidefinite checks, return and currency adjustments, tax calculations,
 * and portfolio return and risk. The save and export members return a bool for success. The
 * numeric helpers return their results directly as doubles or arrays.
 */
using System;

namespace WPA30MatlabCalculator
{
    public interface IUtilityCalculator
    {
        /// <summary>
        /// The five SaveToMATFile overloads differ only in the type of matrix. The compiler picks
        /// one by the static type of the argument, so an int literal goes to the int overload, not
        /// the double one.
        /// </summary>
        bool SaveToMATFile(String path_string,
                           String var_name,
                           double[] matrix);

        bool SaveToMATFile(String path_string,
                          String var_name,
                          double[,] matrix);

        bool SaveToMATFile(String path_string,
                           String var_name,
                           double matrix);

        bool SaveToMATFile(String path_string,
                           String var_name,
                           int matrix);

        bool SaveToMATFile(String path_string,
                           String var_name,
                           String matrix);

        /// <summary>
        /// Takes a TMatrixBinaryFile under a separate method name rather than as another
        /// SaveToMATFile overload.
        /// </summary>
        bool SaveMWArrayToMATFile(String path_string,
                                  String var_name,
                                  BelteTroTypes.TMatrixBinaryFile matrix);

        /// <summary>
        /// wealth and portfolioNames are parallel arrays. dateVector is a String[], whereas
        /// GenerateDateVector returns DateTime[], so its output has to be converted before being
        /// passed here.
        /// </summary>
        bool ExportWealthMatrixToExcel(String excelFilePath,
                                       String[] dateVector,
                                       BelteTroTypes.TMatrixBinaryFile[] wealth,
                                       String[] portfolioNames);

        DateTime[] GenerateDateVector(DateTime startDate,
                                      int frequency,
                                      int numberOfDataPoints);

        /// <summary>
        /// This method and MatlabDateSerialToDateTime form a pair converting between DateTime and a
        /// double serial.
        /// </summary>
        double DateTimeToMatlabDateSerial(DateTime time);

        DateTime MatlabDateSerialToDateTime(double matlabDateSerial);

        double[,] CorrelationToCovariance(double[] risk,
                                          double[,] corr);

        /// <summary>
        /// Reports a bool. MatrixPSDFix below returns its adjusted matrix through an out parameter
        /// and takes an isScaleDiag option.
        /// </summary>
        bool IsMatrixPSD(double[,] matrix);

        bool MatrixPSDFix(double[,] matrix,
                          bool isScaleDiag,
                          out double[,] newMatrix);

        double[,] NominalToReal(double[,] returns,
                                int numAssets,
                                double[] CPI);

        double[,] CumulativeToPeriodicReturns(double[,] cumulativeReturns);

        /// <summary>
        /// FX is a one-dimensional array next to the two-dimensional returns. isLocal is a
        /// per-entry bool array, and isFXInBase is a single flag.
        /// </summary>
        double[,] BaseCurrencyConvert(double[,] returns,
                                      double[] FX,
                                      bool isFXInBase,
                                      bool[] isLocal);

        double[] CalculateAfterTaxRisk(double[] risk,
                                       double[] effectiveTaxRates);

        double[] CalculateAfterTaxReturn(double[] returns,
                                         double[] effectiveTaxRates);

        /// <summary>
        /// Mixes per-entry arrays with two scalar federal rates and returns a double[,].
        /// qualifiedDivFederalRate and capitalGainsFedRate are scalars while their neighbours are
        /// arrays.
        /// </summary>
        double[,] CalculateEffectiveTaxRate(double[] ordinaryIncome,
                                            double[] federalRates,
                                            double[] stateRates,
                                            double[] qualifiedDivRates,
                                            double qualifiedDivFederalRate,
                                            double[] capitalGainsRates,
                                            double capitalGainsFedRate,
                                            double[] weights);

        /// <summary>
        /// The absolute and relative return and risk helpers pair a vector or covariance with
        /// weights. The relative forms add benchWeights as the last argument.
        /// </summary>
        double CalculatePortfolioReturn(double[] returns, double[] weights);

        double CalculateRelativePortfolioReturn(double[] returns,
                                                double[] weights,
                                                double[] benchWeights);

        double CalculateGeometricPortfolioReturn(double portfolioReturn, double portfolioRisk);

        double CalculatePortfolioRisk(double[,] covariance, double[] weights);

        double CalculateRelativePortfolioRisk(double[,] covariance,
                                              double[] weights, 
                                              double[] benchWeights);

        /// <summary>
        /// Takes two weight vectors with a min and max ratio between them, and returns a matrix.
        /// </summary>
        double[,] CreateRelativeGroupConstraint(double[] groupAWeights,
                                                double AtoBmin,
                                                double AtoBmax,
                                                double[] groupBWeights);
    }
}
