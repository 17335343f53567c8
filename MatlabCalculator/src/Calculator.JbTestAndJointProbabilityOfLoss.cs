/*
 * Exposes the routines ml_isCurrentDateOnPeriodicityMarker, ml_jbtest_sample,
 * ml_jointprobabilityofloss and ml_load as C# methods that pass their inputs straight to the
 * class's shared mcr member and return what it gives back. Each routine is offered in up to three
 * call shapes: one returns a single MWArray, one takes an output count first and returns an
 * MWArray array, and one fills a caller-supplied output array by reference. Arguments go through
 * by position in declared order, and none are checked or converted here, so every input rule lives
 * in the called routine.
 */
using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
  public partial class Calculator : IDisposable
    {
        #region Methods

        /// <summary>
        /// This routine has only the by-reference shape, so a caller must build argsIn itself and
        /// read the results back from argsOut; nothing here checks numArgsOut against the length of
        /// argsOut.
        /// </summary>
        public void ml_isCurrentDateOnPeriodicityMarker(int numArgsOut, 
                                                        ref MWArray[] argsOut, 
                                                        MWArray[] argsIn)
        {
            // In this shape the routine name comes before numArgsOut, which is the reverse of the
            // array-returning overloads below, so keep the order when copying a call.
            mcr.EvaluateFunction("ml_isCurrentDateOnPeriodicityMarker", 
                                 numArgsOut, 
                                 ref argsOut, 
                                 argsIn);
        }


        /// <summary>
        /// With no inputs an empty MWArray array is sent, so the routine runs with zero arguments
        /// and any defaults are up to it.
        /// </summary>
        public MWArray ml_jbtest_sample()
        {
                return mcr.EvaluateFunction("ml_jbtest_sample", new MWArray[]{});
        }
        /// <summary>
        /// x goes through as the first positional input; leaving off alpha sends one input rather
        /// than a placeholder for the second.
        /// </summary>
        public MWArray ml_jbtest_sample(MWArray x)
        {
                return mcr.EvaluateFunction("ml_jbtest_sample", x);
        }
        /// <summary>
        /// Sends x and alpha as inputs one and two; the three overloads (none, x, x with alpha) are
        /// repeated below with an output count added.
        /// </summary>
        public MWArray ml_jbtest_sample(MWArray x, MWArray alpha)
        {
                return mcr.EvaluateFunction("ml_jbtest_sample", x, alpha);
        }


        /// <summary>
        /// numArgsOut sets how many outputs are requested, and the returned array holds them in the
        /// routine's output order; for example, 2 gives elements 0 and 1.
        /// </summary>
        public MWArray[] ml_jbtest_sample(int numArgsOut)
        {
                // An empty input array is sent here as well; in this shape the output count is
                // placed before the routine name.
                return mcr.EvaluateFunction(numArgsOut, "ml_jbtest_sample", new MWArray[]{});
        }
        public MWArray[] ml_jbtest_sample(int numArgsOut, MWArray x)
        {
                return mcr.EvaluateFunction(numArgsOut, "ml_jbtest_sample", x);
        }
        public MWArray[] ml_jbtest_sample(int numArgsOut, MWArray x, MWArray alpha)
        {
                return mcr.EvaluateFunction(numArgsOut, "ml_jbtest_sample", x, alpha);
        }


        /// <summary>
        /// Use this form when the input count is only known at run time: argsIn is forwarded as the
        /// whole input list. argsOut is passed by ref, so the call may hand back a different array,
        /// and results should be read from the variable after the call.
        /// </summary>
        public void ml_jbtest_sample(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
                mcr.EvaluateFunction("ml_jbtest_sample", numArgsOut, ref argsOut, argsIn);
        }

        /// <summary>
        /// Thirteen single-result overloads follow, from no inputs up to all twelve, and each one
        /// adds the next input in the fixed order hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2,
        /// SigmaBenchmark, Horizon, L1, L2, W1, W2.
        /// </summary>
        public MWArray ml_jointprobabilityofloss()
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", new MWArray[] { });
        }
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret);
        }
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret, MWArray frequency)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret, frequency);
        }
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret, MWArray frequency, MWArray Mu1)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret, frequency, Mu1);
        }
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2);
        }
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1);
        }
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2);
        }
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark);
        }
        /// <summary>
        /// This overload shows the positional rule: it sends eight inputs, so Horizon is input 8
        /// and L1 through W2 are not sent. A middle input can't be skipped, so to give Sigma1 a
        /// caller must also pass some value for Mu1 and Mu2.
        /// </summary>
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon);
        }
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon, MWArray L1)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1);
        }
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon, MWArray L1, MWArray L2)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2);
        }
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon, MWArray L1, MWArray L2, MWArray W1)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2, W1);
        }
        /// <summary>
        /// The longest form sends all twelve inputs; any further input can only be sent through the
        /// argsIn overload below.
        /// </summary>
        public MWArray ml_jointprobabilityofloss(MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon, MWArray L1, MWArray L2, MWArray W1, MWArray W2)
        {
            return mcr.EvaluateFunction("ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2, W1, W2);
        }
        /// <summary>
        /// The multi-output overloads match the single-result list one for one, from zero to twelve
        /// inputs, with numArgsOut added first.
        /// </summary>
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", new MWArray[] { });
        }
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret);
        }
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret, MWArray frequency)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret, frequency);
        }
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret, MWArray frequency, MWArray Mu1)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret, frequency, Mu1);
        }
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2);
        }
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1);
        }
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2);
        }
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark);
        }
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon);
        }
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon, MWArray L1)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1);
        }
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon, MWArray L1, MWArray L2)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2);
        }
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon, MWArray L1, MWArray L2, MWArray W1)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2, W1);
        }
        /// <summary>
        /// With numArgsOut set to 3, for example, all twelve inputs are sent and the returned
        /// array's elements 0 through 2 hold the first three outputs.
        /// </summary>
        public MWArray[] ml_jointprobabilityofloss(int numArgsOut, MWArray hist_ret, MWArray frequency, MWArray Mu1, MWArray Mu2, MWArray Sigma1, MWArray Sigma2, MWArray SigmaBenchmark, MWArray Horizon, MWArray L1, MWArray L2, MWArray W1, MWArray W2)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_jointprobabilityofloss", hist_ret, frequency, Mu1, Mu2, Sigma1, Sigma2, SigmaBenchmark, Horizon, L1, L2, W1, W2);
        }
        /// <summary>
        /// This is the same by-reference shape as for ml_jbtest_sample: the length of argsIn
        /// decides how many of the twelve ordered inputs the routine sees.
        /// </summary>
        public void ml_jointprobabilityofloss(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
        {
            mcr.EvaluateFunction("ml_jointprobabilityofloss", numArgsOut, ref argsOut, argsIn);
        }

        /// <summary>
        /// ml_load offers fewer shapes than the other routines: only the single-result shape
        /// accepts a file path, and the multi-output shape sends no inputs.
        /// </summary>
        public MWArray ml_load()
        {
            return mcr.EvaluateFunction("ml_load", new MWArray[]{});
        }
        /// <summary>
        /// The path is forwarded unchanged as the only input; how it is read or resolved is up to
        /// the routine.
        /// </summary>
        public MWArray ml_load(MWArray filePath)
        {
            return mcr.EvaluateFunction("ml_load", filePath);
        }

        /// <summary>
        /// Requests numArgsOut outputs while sending zero inputs, like the parameterless ml_load
        /// above.
        /// </summary>
        public MWArray[] ml_load(int numArgsOut)
        {
            return mcr.EvaluateFunction(numArgsOut, "ml_load", new MWArray[]{});
        }

        #endregion
}
}
