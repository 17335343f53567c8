/*
 * Declares the contract for portfolio-level loss and tail measures, and every member returns one
 * double with no status flag or out parameter. Most measures come in pairs. One form takes scalar
 * portfolio return, risk, horizon, a level and a portfolio weight. The other form takes a
 * TMatrixBinaryFile of cumulative portfolio returns plus a threshold, value or level. A caller can
 * therefore move between a parameter-based result and a simulation-based result by choosing the
 * overload that matches its inputs. The joint measures also need benchmark data, given either as
 * scalars or as a second matrix file.
 */
using BelteTroTypes;

namespace WPA30MatlabCalculator
{
    /// <summary>
    /// Any failure has to surface through the returned double or an exception, because the contract
    /// offers no bool result to check.
    /// </summary>
    public interface IPortfolioLevelRiskCalculator
    {
        /// <summary>
        /// Parameter-based form. All five inputs are scalars, so the result can depend only on
        /// these values and never on a simulation file.
        /// </summary>
        double CalculatePortfolioProbabilityOfLoss(double portfolioReturn,
                                                   double portfolioRisk,
                                                   double horizon,
                                                   double polLevel,
                                                   double portfolioWeight);

        /// <summary>
        /// Simulated counterpart of the method above. No horizon or weight is passed, so any
        /// horizon or weighting can only reach the result through the contents of the file, and
        /// threshold takes the place of polLevel.
        /// </summary>
        double CalculateSimulatedPortfolioProbabilityOfLoss(TMatrixBinaryFile cumulativePortfolioReturnsPath,
                                                            double threshold);

        /// <summary>
        /// Has exactly the same parameter list as CalculatePortfolioProbabilityOfLoss. Swapping one
        /// call for the other compiles silently, so the method name alone selects the continuous
        /// form.
        /// </summary>
        double CalculateContinuousPortfolioProbabilityOfLoss(double portfolioReturn,
                                                             double portfolioRisk,
                                                             double horizon,
                                                             double polLevel,
                                                             double portfolioWeight);

        /// <summary>
        /// Simulated continuous form, with the same shape as
        /// CalculateSimulatedPortfolioProbabilityOfLoss.
        /// </summary>
        double CalculateSimulatedContinuousPortfolioProbabilityOfLoss(TMatrixBinaryFile cumulativePortfolioReturnsPath,
                                                                      double threshold);

        /// <summary>
        /// Adds portfolioValue ahead of the five risk inputs. The level argument is
        /// valueAtRiskLevel rather than polLevel.
        /// </summary>
        double CalculatePortfolioValueAtRisk(double portfolioValue,
                                             double portfolioReturn,
                                             double portfolioRisk,
                                             double horizon,
                                             double valueAtRiskLevel,
                                             double portfolioWeight);

        /// <summary>
        /// Here the matrix argument is named file, but it sits in the same position as in the other
        /// simulated members, followed by portfolioValue and valueAtRiskLevel.
        /// </summary>
        double CalculateSimulatedPortfolioValueAtRisk(TMatrixBinaryFile file,
                                                      double portfolioValue,
                                                      double valueAtRiskLevel);

        double CalculateContinuousPortfolioValueAtRisk(double portfolioValue,
                                                       double portfolioReturn,
                                                       double portfolioRisk,
                                                       double horizon,
                                                       double valueAtRiskLevel,
                                                       double portfolioWeight);

        double CalculateSimulatedContinuousPortfolioValueAtRisk(TMatrixBinaryFile cumulativePortfolioReturnsPath,
                                                                double portfolioValue,
                                                                double valueAtRiskLevel);

        /// <summary>
        /// Conditional form. It uses the same six-double order as the value-at-risk method, so
        /// positional arguments can be carried over unchanged.
        /// </summary>
        double CalculateConditionalPortfolioValueAtRisk(double portfolioValue,
                                                        double portfolioReturn,
                                                        double portfolioRisk,
                                                        double horizon,
                                                        double valueAtRiskLevel,
                                                        double portfolioWeight);

        double CalculateSimulatedConditionalPortfolioValueAtRisk(TMatrixBinaryFile cumulativePortfolioReturns,
                                                                 double portfolioValue,
                                                                 double valueAtRiskLevel);

        double CalculateContinuousConditionalPortfolioValueAtRisk(double portfolioValue,
                                                                  double portfolioReturn, 
                                                                  double portfolioRisk, 
                                                                  double horizon,
                                                                  double valueAtRiskLevel,
                                                                  double portfolioWeight);

        /// <summary>
        /// The last simulated single-portfolio measure. Like the others it takes no horizon or
        /// weight.
        /// </summary>
        double CalculateSimulatedContinuousConditionalPortfolioValueAtRisk(TMatrixBinaryFile cumulativePortfolioReturnsPath,
                                                                           double portfolioValue,
                                                                           double valueAtRiskLevel);

        /// <summary>
        /// This is the only member with an int frequency, two loss levels and separate portfolio
        /// and benchmark weight sums. Eleven mostly double arguments in this order make a
        /// positional swap compile without warning, so named arguments are safer here.
        /// </summary>
        double CalculateJointProbabilityOfLoss(int frequency, 
                                               double absReturn,
                                               double relReturn,
                                               double absRisk, 
                                               double trackingError, 
                                               double benchRisk,
                                               double horizon,
                                               double absLossLevel,
                                               double relLossLevel,
                                               double portWeightSum, 
                                               double benchWeightSum);

        /// <summary>
        /// Takes two files of the same type, portfolio first and benchmark second, plus levels L1
        /// and L2. Reversing the files or the levels still compiles.
        /// </summary>
        double CalculateSimulatedJointProbabilityOfLoss(TMatrixBinaryFile cumulativePortfolioReturnsPath, 
                                                        TMatrixBinaryFile cumulativeBenchmarkReturnsPath, 
                                                        double L1, 
                                                        double L2);
    }
}
