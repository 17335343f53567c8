using System;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatlabCalculator
{
    public partial class Calculator : IDisposable
    {
        #region Methods

        /// <summary>
        /// Provides a single output, 13-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        public MWArray ml_utilitygradient( MWArray returns,
            MWArray frequency,
            MWArray exp_mean,
            MWArray weights,
            MWArray gamma1,
            MWArray gamma2,
            MWArray theta,
            MWArray A,
            MWArray B,
            MWArray lambda1,
            MWArray lambda2,
            MWArray util_type,
            MWArray util_periodicity )
        {
            // The name string must match the compiled MATLAB function exactly. Inputs reach it by
            // position only, and every parameter is an MWArray, so a swapped pair such as gamma1
            // and gamma2, A and B, or lambda1 and lambda2 compiles and runs without error.
            // Thirteen inputs is the shortest single-output form. A caller with fewer inputs must
            // use an overload that takes numArgsOut, pass 1, and read element 0.
            return mcr.EvaluateFunction( "ml_utilitygradient",
                                         returns,
                                         frequency,
                                         exp_mean,
                                         weights,
                                         gamma1,
                                         gamma2,
                                         theta,
                                         A,
                                         B,
                                         lambda1,
                                         lambda2,
                                         util_type,
                                         util_periodicity );
        }


        /// <summary>
        /// Provides a single output, 14-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        public MWArray ml_utilitygradient( MWArray returns, 
            MWArray frequency, 
            MWArray exp_mean, 
            MWArray weights, 
            MWArray gamma1, 
            MWArray gamma2, 
            MWArray theta, 
            MWArray A,
            MWArray B, 
            MWArray lambda1, 
            MWArray lambda2, 
            MWArray util_type, 
            MWArray util_periodicity,
            MWArray constraints )
        {
            // Adds constraints as input 14, while lb and ub stay absent. Only the first output
            // comes back. If more outputs are needed, use the overload that takes numArgsOut.
            return mcr.EvaluateFunction("ml_utilitygradient",
                                         returns,
                                         frequency,
                                         exp_mean,
                                         weights,
                                         gamma1,
                                         gamma2,
                                         theta,
                                         A,
                                         B,
                                         lambda1,
                                         lambda2,
                                         util_type,
                                         util_periodicity,
                                         constraints );
        }


        /// <summary>
        /// Provides a single output, 15-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        public MWArray ml_utilitygradient( MWArray returns,
            MWArray frequency,
            MWArray exp_mean,
            MWArray weights,
            MWArray gamma1,
            MWArray gamma2,
            MWArray theta,
            MWArray A,
            MWArray B,
            MWArray lambda1,
            MWArray lambda2,
            MWArray util_type,
            MWArray util_periodicity,
            MWArray constraints,
            MWArray lb )
        {
            // lb is input 15 and can only be passed after constraints. To give bounds without
            // constraints, a caller has to fill position 14 with an empty array, and MATLAB sees
            // that as a passed argument, not an omitted one.
            return mcr.EvaluateFunction( "ml_utilitygradient",
                                         returns,
                                         frequency,
                                         exp_mean,
                                         weights,
                                         gamma1,
                                         gamma2,
                                         theta,
                                         A,
                                         B,
                                         lambda1,
                                         lambda2,
                                         util_type,
                                         util_periodicity,
                                         constraints,
                                         lb );
        }


        /// <summary>
        /// Provides a single output, 16-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        public MWArray ml_utilitygradient( MWArray returns,
            MWArray frequency,
            MWArray exp_mean,
            MWArray weights,
            MWArray gamma1,
            MWArray gamma2,
            MWArray theta,
            MWArray A,
            MWArray B,
            MWArray lambda1,
            MWArray lambda2,
            MWArray util_type,
            MWArray util_periodicity,
            MWArray constraints,
            MWArray lb,
            MWArray ub )
        {
            // Sixteen inputs is the longest list any named overload passes. ub can only follow lb,
            // so an upper bound alone needs placeholders in positions 14 and 15.
            return mcr.EvaluateFunction( "ml_utilitygradient",
                                         returns,
                                         frequency,
                                         exp_mean,
                                         weights,
                                         gamma1,
                                         gamma2,
                                         theta,
                                         A,
                                         B,
                                         lambda1,
                                         lambda2,
                                         util_type,
                                         util_periodicity,
                                         constraints,
                                         lb,
                                         ub );
        }


        /// <summary>
        /// Provides a multiple output, 0-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut )
        {
            // MATLAB sees nargin of 0, so the function has to run on its own defaults or it raises
            // an error. The returned array holds numArgsOut elements in MATLAB output order. A
            // MATLAB error, including a request for more outputs than the function returns, comes
            // back here as an exception.
            return mcr.EvaluateFunction( numArgsOut, "ml_utilitygradient" );
        }


        /// <summary>
        /// Provides the standard 1-input Objectinterface to the ml_utilitygradient
        /// MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut, MWArray returns )
        {
            // Only returns is passed; every later input is absent, not empty.
            return mcr.EvaluateFunction( numArgsOut, "ml_utilitygradient", returns );
        }


        /// <summary>
        /// Provides the standard 2-input Objectinterface to the ml_utilitygradient
        /// MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut, 
            MWArray returns, 
            MWArray frequency )
        {
            // frequency is input 2 and sits between returns and exp_mean; it is easy to misplace
            // because it is not a per-asset series like its neighbours.
            return mcr.EvaluateFunction( numArgsOut,
                                         "ml_utilitygradient",
                                         returns,
                                         frequency );
        }


        /// <summary>
        /// Provides the standard 3-input Objectinterface to the ml_utilitygradient
        /// MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut, 
            MWArray returns, 
            MWArray frequency, 
            MWArray exp_mean )
        {
            // Passing exp_mean without weights gives nargin of 3. Any branching on nargin inside
            // the function treats this differently from passing an empty weights array.
            return mcr.EvaluateFunction( numArgsOut,
                                         "ml_utilitygradient",
                                         returns, frequency, exp_mean );
        }


        /// <summary>
        /// Provides the standard 4-input Objectinterface to the ml_utilitygradient
        /// MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut,
            MWArray returns,
            MWArray frequency,
            MWArray exp_mean,
            MWArray weights )
        {
            // weights is input 4. The gradient is computed with respect to whatever is passed
            // here, so its length has to agree with the other per-asset inputs; the runtime does
            // not check this on the .NET side.
            return mcr.EvaluateFunction( numArgsOut,
                                         "ml_utilitygradient", 
                                         returns, 
                                         frequency,
                                         exp_mean, 
                                         weights );
        }


        /// <summary>
        /// Provides the standard 5-input Objectinterface to the ml_utilitygradient
        /// MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut,
            MWArray returns,
            MWArray frequency,
            MWArray exp_mean,
            MWArray weights,
            MWArray gamma1 )
        {
            // gamma1 is input 5 here but input 4 in ml_utilityplot, so the same array cannot be
            // forwarded between the two by position.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient",
                                         returns,
                                         frequency,
                                         exp_mean,
                                         weights,
                                         gamma1 );
        }


        /// <summary>
        /// Provides the standard 6-input Objectinterface to the ml_utilitygradient
        /// MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <param name="gamma2">Input argument #6</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut, 
            MWArray returns, 
            MWArray frequency,
            MWArray exp_mean, 
            MWArray weights, 
            MWArray gamma1, 
            MWArray gamma2 )
        {
            // gamma2 is passed without theta, so input 7 onward is absent.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient",
                                         returns, 
                                         frequency, 
                                         exp_mean,
                                         weights, 
                                         gamma1, 
                                         gamma2 );
        }


        /// <summary>
        /// Provides the standard 7-input Objectinterface to the ml_utilitygradient
        /// MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <param name="gamma2">Input argument #6</param>
        /// <param name="theta">Input argument #7</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut, 
            MWArray returns, 
            MWArray frequency,
            MWArray exp_mean, 
            MWArray weights, 
            MWArray gamma1, 
            MWArray gamma2,
            MWArray theta )
        {
            // theta is input 7 and comes before A and B.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient", 
                                         returns,
                                         frequency,
                                         exp_mean, 
                                         weights, 
                                         gamma1, 
                                         gamma2, 
                                         theta );
        }


        /// <summary>
        /// Provides the standard 8-input Objectinterface to the ml_utilitygradient
        /// MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <param name="gamma2">Input argument #6</param>
        /// <param name="theta">Input argument #7</param>
        /// <param name="A">Input argument #8</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut, 
            MWArray returns, 
            MWArray frequency,
            MWArray exp_mean, 
            MWArray weights, 
            MWArray gamma1, 
            MWArray gamma2,
            MWArray theta, 
            MWArray A )
        {
            // Passing A without B gives nargin of 8. Any check inside the function that pairs A
            // with B sees B as missing, not empty.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient", 
                                         returns, 
                                         frequency, 
                                         exp_mean,
                                         weights, 
                                         gamma1, 
                                         gamma2, 
                                         theta,
                                         A );
        }


        /// <summary>
        /// Provides the standard 9-input Objectinterface to the ml_utilitygradient
        /// MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <param name="gamma2">Input argument #6</param>
        /// <param name="theta">Input argument #7</param>
        /// <param name="A">Input argument #8</param>
        /// <param name="B">Input argument #9</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut,
            MWArray returns,
            MWArray frequency,
            MWArray exp_mean, 
            MWArray weights, 
            MWArray gamma1, 
            MWArray gamma2,
            MWArray theta,
            MWArray A,
            MWArray B )
        {
            // A and B both travel as untyped MWArrays, so their order here is the only thing
            // keeping them apart.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient",
                                         returns, 
                                         frequency,
                                         exp_mean, 
                                         weights, 
                                         gamma1, 
                                         gamma2,
                                         theta,
                                         A, 
                                         B );
        }


        /// <summary>
        /// Provides the standard 10-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <param name="gamma2">Input argument #6</param>
        /// <param name="theta">Input argument #7</param>
        /// <param name="A">Input argument #8</param>
        /// <param name="B">Input argument #9</param>
        /// <param name="lambda1">Input argument #10</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut, 
            MWArray returns, 
            MWArray frequency,
            MWArray exp_mean, 
            MWArray weights, 
            MWArray gamma1, 
            MWArray gamma2,
            MWArray theta, 
            MWArray A, 
            MWArray B, 
            MWArray lambda1 )
        {
            // lambda1 is input 10; lambda2 and everything after it are absent.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient", 
                                         returns,
                                         frequency, 
                                         exp_mean,
                                         weights, 
                                         gamma1, 
                                         gamma2, 
                                         theta,
                                         A, 
                                         B, 
                                         lambda1 );
        }


        /// <summary>
        /// Provides the standard 11-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <param name="gamma2">Input argument #6</param>
        /// <param name="theta">Input argument #7</param>
        /// <param name="A">Input argument #8</param>
        /// <param name="B">Input argument #9</param>
        /// <param name="lambda1">Input argument #10</param>
        /// <param name="lambda2">Input argument #11</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut,
            MWArray returns, 
            MWArray frequency, 
            MWArray exp_mean, 
            MWArray weights,
            MWArray gamma1, 
            MWArray gamma2, 
            MWArray theta,
            MWArray A, 
            MWArray B, 
            MWArray lambda1, 
            MWArray lambda2 )
        {
            // lambda1 and lambda2 are inputs 10 and 11 and are not distinguished by type, only by
            // position.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient",
                                         returns, 
                                         frequency,
                                         exp_mean,
                                         weights, 
                                         gamma1, 
                                         gamma2,
                                         theta, 
                                         A, 
                                         B, 
                                         lambda1, 
                                         lambda2 );
        }


        /// <summary>
        /// Provides the standard 12-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <param name="gamma2">Input argument #6</param>
        /// <param name="theta">Input argument #7</param>
        /// <param name="A">Input argument #8</param>
        /// <param name="B">Input argument #9</param>
        /// <param name="lambda1">Input argument #10</param>
        /// <param name="lambda2">Input argument #11</param>
        /// <param name="util_type">Input argument #12</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut, 
            MWArray returns, 
            MWArray frequency, 
            MWArray exp_mean, 
            MWArray weights,
            MWArray gamma1, 
            MWArray gamma2, 
            MWArray theta,
            MWArray A, 
            MWArray B, 
            MWArray lambda1, 
            MWArray lambda2, 
            MWArray util_type )
        {
            // util_type is input 12 and comes before util_periodicity, so a call that drops
            // util_type shifts util_periodicity into its slot.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient", 
                                         returns, 
                                         frequency,
                                         exp_mean,
                                         weights, 
                                         gamma1, 
                                         gamma2, 
                                         theta,
                                         A, 
                                         B, 
                                         lambda1, 
                                         lambda2, 
                                         util_type );
        }


        /// <summary>
        /// Provides the standard 13-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <param name="gamma2">Input argument #6</param>
        /// <param name="theta">Input argument #7</param>
        /// <param name="A">Input argument #8</param>
        /// <param name="B">Input argument #9</param>
        /// <param name="lambda1">Input argument #10</param>
        /// <param name="lambda2">Input argument #11</param>
        /// <param name="util_type">Input argument #12</param>
        /// <param name="util_periodicity">Input argument #13</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut, 
            MWArray returns,
            MWArray frequency,
            MWArray exp_mean, 
            MWArray weights, 
            MWArray gamma1, 
            MWArray gamma2,
            MWArray theta, 
            MWArray A, 
            MWArray B, 
            MWArray lambda1, 
            MWArray lambda2, 
            MWArray util_type, 
            MWArray util_periodicity )
        {
            // Same positional list as the 13-input single-output form, but this form returns
            // numArgsOut outputs instead of only the first.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient", 
                                         returns, 
                                         frequency, 
                                         exp_mean, 
                                         weights, 
                                         gamma1,
                                         gamma2, 
                                         theta, 
                                         A, 
                                         B, 
                                         lambda1, 
                                         lambda2, 
                                         util_type, 
                                         util_periodicity );
        }


        /// <summary>
        /// Provides the standard 14-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <param name="gamma2">Input argument #6</param>
        /// <param name="theta">Input argument #7</param>
        /// <param name="A">Input argument #8</param>
        /// <param name="B">Input argument #9</param>
        /// <param name="lambda1">Input argument #10</param>
        /// <param name="lambda2">Input argument #11</param>
        /// <param name="util_type">Input argument #12</param>
        /// <param name="util_periodicity">Input argument #13</param>
        /// <param name="constraints">Input argument #14</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut,
            MWArray returns, 
            MWArray frequency, 
            MWArray exp_mean,
            MWArray weights, 
            MWArray gamma1, 
            MWArray gamma2,
            MWArray theta, 
            MWArray A, 
            MWArray B, 
            MWArray lambda1,
            MWArray lambda2, 
            MWArray util_type, 
            MWArray util_periodicity,
            MWArray constraints )
        {
            // Multi-output form with constraints as input 14; lb and ub are absent.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient",
                                         returns, 
                                         frequency, 
                                         exp_mean,
                                         weights, 
                                         gamma1, 
                                         gamma2, 
                                         theta, 
                                         A, 
                                         B,
                                         lambda1,
                                         lambda2,
                                         util_type, 
                                         util_periodicity, 
                                         constraints );
        }


        /// <summary>
        /// Provides the standard 15-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <param name="gamma2">Input argument #6</param>
        /// <param name="theta">Input argument #7</param>
        /// <param name="A">Input argument #8</param>
        /// <param name="B">Input argument #9</param>
        /// <param name="lambda1">Input argument #10</param>
        /// <param name="lambda2">Input argument #11</param>
        /// <param name="util_type">Input argument #12</param>
        /// <param name="util_periodicity">Input argument #13</param>
        /// <param name="constraints">Input argument #14</param>
        /// <param name="lb">Input argument #15</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut, 
            MWArray returns, 
            MWArray frequency, 
            MWArray exp_mean,
            MWArray weights, 
            MWArray gamma1, 
            MWArray gamma2, 
            MWArray theta, 
            MWArray A, 
            MWArray B,
            MWArray lambda1, 
            MWArray lambda2, 
            MWArray util_type, 
            MWArray util_periodicity,
            MWArray constraints, 
            MWArray lb )
        {
            // Multi-output form with lb as input 15; ub is absent, so only a lower bound reaches
            // the function.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient",
                                         returns, 
                                         frequency, 
                                         exp_mean, 
                                         weights, 
                                         gamma1, 
                                         gamma2, 
                                         theta,
                                         A, 
                                         B, 
                                         lambda1,
                                         lambda2,
                                         util_type, 
                                         util_periodicity,
                                         constraints, 
                                         lb );
        }


        /// <summary>
        /// Provides the standard 16-input Objectinterface to the
        /// ml_utilitygradient MATLAB function.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="returns">Input argument #1</param>
        /// <param name="frequency">Input argument #2</param>
        /// <param name="exp_mean">Input argument #3</param>
        /// <param name="weights">Input argument #4</param>
        /// <param name="gamma1">Input argument #5</param>
        /// <param name="gamma2">Input argument #6</param>
        /// <param name="theta">Input argument #7</param>
        /// <param name="A">Input argument #8</param>
        /// <param name="B">Input argument #9</param>
        /// <param name="lambda1">Input argument #10</param>
        /// <param name="lambda2">Input argument #11</param>
        /// <param name="util_type">Input argument #12</param>
        /// <param name="util_periodicity">Input argument #13</param>
        /// <param name="constraints">Input argument #14</param>
        /// <param name="lb">Input argument #15</param>
        /// <param name="ub">Input argument #16</param>
        /// <returns>Array of MWArray containing the function outputs.</returns>
        public MWArray[] ml_utilitygradient( int numArgsOut, 
            MWArray returns,
            MWArray frequency,
            MWArray exp_mean,
            MWArray weights,
            MWArray gamma1,
            MWArray gamma2, 
            MWArray theta, 
            MWArray A, 
            MWArray B, 
            MWArray lambda1, 
            MWArray lambda2,
            MWArray util_type, 
            MWArray util_periodicity, 
            MWArray constraints, 
            MWArray lb, 
            MWArray ub )
        {
            // Full 16-input list with a chosen output count. Any change to the argument order has
            // to be made in every overload and in callers of the array form together.
            return mcr.EvaluateFunction( numArgsOut, 
                                         "ml_utilitygradient", 
                                         returns, 
                                         frequency, 
                                         exp_mean, 
                                         weights,
                                         gamma1,
                                         gamma2, 
                                         theta, 
                                         A, 
                                         B, 
                                         lambda1, 
                                         lambda2, 
                                         util_type,
                                         util_periodicity, 
                                         constraints, 
                                         lb,
                                         ub );
        }


        /// <summary>
        /// Provides an interface for the ml_utilitygradient function in which the
        /// input and output arguments are specified as an array of MWArrays.
        /// </summary>
        /// <param name="numArgsOut">The number of outputs to return.</param>
        /// <param name="argsOut">Array of MWArray output arguments.</param>
        /// <param name="argsIn">Array of MWArray input arguments.</param>
        public void ml_utilitygradient( int numArgsOut,
                                        ref MWArray[] argsOut,
                                        MWArray[] argsIn )
        {
            // Argument order differs from the other overloads: the function name comes first, then
            // the output count. argsOut is passed by ref, so the call may replace the array. Read
            // outputs from argsOut after the call, not from a reference taken before it. argsIn
            // must follow the same order as the named overloads, returns first, and its length
            // becomes nargin.
            mcr.EvaluateFunction( "ml_utilitygradient", numArgsOut, ref argsOut, argsIn );
        }


        /// <summary>
        /// Provides the single output, 0-input Object interface to the
        /// ml_utilityplot MATLAB function.
        /// </summary>
        public MWArray ml_utilityplot()
        {
            // ml_utilityplot has only single-output forms, and none takes more than five inputs.
            // With no inputs MATLAB sees nargin of 0, and the result depends wholly on the
            // function's own defaults.
            return mcr.EvaluateFunction("ml_utilityplot");
        }


        /// <summary>
        /// Provides the single output, 1-input Object interface to the
        /// ml_utilityplot MATLAB function.
        /// </summary>
        public MWArray ml_utilityplot( MWArray x_lb )
        {
            // Only the lower end x_lb is passed; steps and x_ub are absent.
            return mcr.EvaluateFunction("ml_utilityplot", x_lb );
        }


        /// <summary>
        /// Provides the single output, 2-input Object interface to the
        /// ml_utilityplot MATLAB function.
        /// </summary>
        public MWArray ml_utilityplot( MWArray x_lb, MWArray steps )
        {
            // steps is input 2, between the two bounds. A call written as lower, upper, steps
            // compiles and passes the upper bound as the step input.
            return mcr.EvaluateFunction("ml_utilityplot", x_lb, steps );
        }


        /// <summary>
        /// Provides the single output, 3-input Object interface to the
        /// ml_utilityplot MATLAB function.
        /// </summary>
        public MWArray ml_utilityplot( MWArray x_lb, MWArray steps, MWArray x_ub )
        {
            // Input order is x_lb, steps, x_ub. Keep steps in the middle when building these
            // arrays.
            return mcr.EvaluateFunction("ml_utilityplot", x_lb, steps, x_ub );
        }


        /// <summary>
        /// Provides the single output, 4-input Object interface to the
        /// ml_utilityplot MATLAB function.
        /// </summary>
        public MWArray ml_utilityplot( MWArray x_lb, 
            MWArray steps, 
            MWArray x_ub, 
            MWArray gamma1 )
        {
            // gamma1 is input 4 here, not input 5 as in ml_utilitygradient.
            return mcr.EvaluateFunction("ml_utilityplot", x_lb, steps, x_ub, gamma1 );
        }


        /// <summary>
        /// Provides the single output, 5-input Object interface to the
        /// ml_utilityplot MATLAB function.
        /// </summary>
        public MWArray ml_utilityplot( MWArray x_lb, 
            MWArray steps, 
            MWArray x_ub,
            MWArray gamma1,
            MWArray gamma2 )
        {
            // Five inputs is the longest form. No theta, util_type or util_periodicity is passed
            // to the plot function through this class.
            return mcr.EvaluateFunction("ml_utilityplot", x_lb, steps, x_ub, gamma1, gamma2 );
        }


        #endregion
    }
}
