using System;
using System.Collections.Generic;
using System.Linq;

using WPA30Messaging;
using BelteTroTypes;

namespace BelteTroCalculator.ExtensionMethods
{
    /// <summary>
    /// Helpers shared by the calculators: array conversion for the numerical engines, merging of
    /// several response messages into one, and reading optimiser exit flags.
    /// </summary>
    public static class ModelCalculatorExtensions
    {
        /// <summary>
        /// Check if one of the elements of the input array is NaN.
        /// </summary>
        /// <param name="array">Input array</param>
        /// <returns>
        /// True if one element is NaN, false otherwise.
        /// </returns>
        public static bool IsNaN(this double[] array)
        {
            // A null array throws NullReferenceException. An empty array gives false.
            for (int i = 0; i < array.Length; ++i)
            {
                // Double.Equals treats NaN as equal to NaN, so this test finds NaN elements. The
                // operator == would always be false for NaN.
                if (array[i].Equals(Double.NaN))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The length of each rank of an array, in rank order, as MatrixData keeps its dimensions:
        /// a 3 by 4 array gives {3, 4}.
        /// </summary>
        public static int[] GetDimensions(this Array array)
        {
            int[] dimensions = new int[array.Rank];
            for (int i = 0; i < array.Rank; i++)
            {
                dimensions[i] = array.GetLength(i);
            }
            return dimensions;
        }

        /// <summary>
        /// Convert a DoubleData[] into a non-boxed double[].
        /// </summary>
        /// <param name="array">Input DoubleData array</param>
        public static double[] ToDotNetArray(this DoubleData[] array)
        {
            // A null input gives a null result rather than an empty array, so callers must check
            // for null.
            double[] result = null;
            if (array != null)
            {
                result = new double[array.Length];
                for (int i = 0; i < array.Length; ++i)
                {
                    result[i] = (double)array[i];
                }
            }
            return result;
        }

        /// <summary>
        /// Convert a DoubleData[,] into a non-boxed double[,].
        /// </summary>
        /// <param name="array">Input DoubleData[,] array</param>
        public static double[,] ToDotNetArray(this DoubleData[,] array)
        {
            double[,] result = null;
            if (array != null)
            {
                int numRows = array.GetLength(0);
                int numCols = array.GetLength(1);

                // The column-by-column loop only changes the order in which cells are visited.
                // Each cell is copied to the same [row, col] index, so the result is the same as a
                // row-by-row fill.
                result = new double[numRows, numCols];
                // Fill using MATLAB-style format (column by column)
                for (int col = 0; col < numCols; ++col)
                {
                    for (int row = 0; row < numRows; ++row)
                    {
                        result[row, col] = (double)array[row, col];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Given a list of messages, if all were returned successfully returns true.
        /// </summary>
        /// <param name="messageList">List of response messages</param>
        public static bool AllSuccessful(this List<Message> messageList)
        {
            // An empty list counts as all successful. A null list throws.
            foreach (Message msg in messageList)
            {
                if (!msg.Successful)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Given a list of messages, if all were returned successfully returns the success message.
        /// Otherwise, constructs an error message.
        /// </summary>
        /// <param name="messageList">List of response messages</param>
        public static Message ConstructReturnMessage(this List<Message> messageList)
        {
            // An empty list therefore produces the success message.
            if (AllSuccessful(messageList))
            {
                return Message.SuccessMessage;
            }
            else
            {
                // Any single failure makes the whole response an error with code GENERIC, even
                // when the other messages succeeded.
                ErrorMessage m = new ErrorMessage();

                m.ErrorCode = TMessageErrorCode.GENERIC;

                foreach (Message msg in messageList)
                {
                    // Details from error messages and warning texts are joined in list order. Each
                    // one is followed by three newlines, so the merged text ends with a trailing
                    // separator. Failed messages that are neither errors nor warnings add no text.
                    if (msg is ErrorMessage) 
                    {
                        // Appending to a null ErrorDetail is allowed, because C# string
                        // concatenation treats null as empty.
                        m.ErrorDetail += ((msg as ErrorMessage).ErrorDetail);
                        m.ErrorDetail += "\n\n\n";
                    }
                    else if (msg.Code == TMessageResponseCode.WARNING)
                    {
                        m.ErrorDetail += (string)msg.GetData(TMessageData.MESSAGE_STRING);
                        m.ErrorDetail += "\n\n\n";
                    }
                }

                return m;
            }
        }

        /// <summary>
        /// Given a list of messages, if all were returned successfully returns the success message.
        /// Otherwise, constructs an error message.
        /// Also copy subject and action from input message.
        /// </summary>
        /// <param name="messageList">List of response messages</param>
        /// <param name="inputMsg">The message for which an response is being formed.</param>
        public static Message ConstructReturnMessage(this List<Message> messageList, Message inputMsg)
        {
            if (AllSuccessful(messageList))
            {
                // Unlike the overload without an input message, both the success case and the
                // failure case carry the request's subject and action.
                return Message.GenericSuccessMessage(inputMsg);
            }
            else
            {
                Message m = ConstructReturnMessage(messageList);
                m.Action = inputMsg.Action;
                m.Subject = inputMsg.Subject;
                return m;
            }
        }

        /// <summary>
        /// Maps from TExitFlag into TOptimizationFlag.
        /// </summary>
        /// <param name="inputFlag">The exit flag from an active-set or interior-point algorithm.</param>
        public static TOptimizationFlag ExitFlagToOptimizationFlag(TExitFlag inputFlag)
        {
            // Several distinct termination reasons all count as optimal. Only the iteration limit,
            // an infeasible starting point and no feasible region are reported otherwise.
            switch (inputFlag)
            {
                case TExitFlag.OBJECTIVE_MINIMUM_NOT_MET:
                case TExitFlag.FirstOrderOptimalitySatisfied:
                case TExitFlag.ALGORITHM_TERMINATED_PROGRESS:
                case TExitFlag.ALGORITHM_TERMINATED_FUNCTION:
                case TExitFlag.ALGORITHM_TERMINATED_CONSTRAINT:
                case TExitFlag.ALGORITHM_TERMINATED_INFINITE:
                    return TOptimizationFlag.OptimalSolution;
                
                case TExitFlag.MaxIterOrMaxEvalExceeded:
                    return TOptimizationFlag.MaximumIterationsExceeded;
                
                case TExitFlag.ALGORITHM_TERMINATED_INFEASIBLE:
                    return TOptimizationFlag.RETURN_MODEL_CALCULATOR_INFEASIBLE_STARTING_POINT;
                
                case TExitFlag.NoFeasiblePointFound:
                    return TOptimizationFlag.Infeasible;
                // Any exit flag not listed above throws NotImplementedException. Every caller
                // below, including IsOptimal and AllOptimal, lets that exception through.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// An extension method on TExitFlag to return the corresponding TOptimizationFlag.
        /// </summary>
        public static TOptimizationFlag GetOptimizationFlag(this TExitFlag exitFlag)
        {
            return ExitFlagToOptimizationFlag(exitFlag);
        }

        /// <summary>
        /// Check to see if an array of exit flags returned RETURN_MODEL_CALCULATOR_OPTIMAL for each element.
        /// </summary>
        /// <param name="flags">Array of exit flags.</param>
        public static bool AllOptimal(this TExitFlag[] flags)
        {
            // An empty array gives true. The loop stops at the first non-optimal flag, so an
            // unmapped flag later in the array is never reached.
            foreach (TExitFlag flag in flags)
            {
                if (GetOptimizationFlag(flag) !=
                    TOptimizationFlag.OptimalSolution)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Check to see if an exit flags returned RETURN_MODEL_CALCULATOR_OPTIMAL.
        /// </summary>
        /// <param name="flag">Exit flag.</param>
        public static bool IsOptimal(this TExitFlag flag)
        {
            // Throws instead of returning false for an exit flag that has no mapping.
            if (GetOptimizationFlag(flag) !=
                TOptimizationFlag.OptimalSolution)
                return false;
            return true;
        }

        /// <summary>
        /// Find the index of the first element of a sequence which satisfies a predicate.
        /// </summary>
        /// <param name="items">A sequence of elements.</param>
        /// <param name="predicate">Return true if the element passed satisfies a predicate.</param>
        public static int FindIndex<T>(this IEnumerable<T> items,
            Func<T, bool> predicate)
        {
            if (items == null) throw new ArgumentNullException("items");
            if (predicate == null) throw new ArgumentNullException("predicate");

            // The index counts positions in enumeration order, so it matches array or list indices
            // only for sequences that enumerate in index order.
            int counter = 0;
            foreach (T item in items)
            {
                if (predicate(item))
                    return counter;
                ++counter;
            }
            // Returns -1 when no element matches, including for an empty sequence. The predicate
            // is not called again after the first match.
            return -1;
        }
    }
}
