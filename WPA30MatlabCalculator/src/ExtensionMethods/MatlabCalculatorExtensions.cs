/*
 * Extension methods that move numeric data between .NET arrays and MATLAB arrays, plus NaN checks
 * on 2-D double arrays and packing of DateTime values into longs. The 2-D and 3-D packers flatten
 * values in column-major order before building the MATLAB array. The readers return null instead
 * of throwing when the input is null or not two-dimensional.
 */
using MathWorks.MATLAB.NET.Arrays;
using MatlabCalculator;
using System;
using System.Linq;

namespace WPA30MatlabCalculator.ExtensionMethods
{
    public static class MatlabCalculatorExtensions
    {
        public static double ToDouble(this MWNumericArray value)
        {
            double result = double.NaN;

            // Going through the string keeps the float's short decimal form: 0.1f widened directly
            // would give 0.100000001490116, while parsing its text gives 0.1.
            if (value.NumericType == MWNumericType.Single) // It's actually a single precision float
                result = Convert.ToDouble(value.ToScalarFloat().ToString());
            else
                result = value.ToScalarDouble();

            return result;
        }

        public static double[,] ToDoubleArray(this MWArray value)
        {
            double[,] arrayResult = null;

            // Only 2-D arrays are read; null or any other rank returns null, so callers must check
            // the result.
            if (value != null && value.NumberofDimensions == 2)
            {
                int numberOfRows = value.Dimensions[0];
                int numberOfCols = value.Dimensions[1];
                
                Array data = value.ToArray();

                arrayResult = new double[numberOfRows, numberOfCols];

                for (int col = 0; col < numberOfCols; col++)
                {
                    for (int row = 0; row < numberOfRows; row++)
                    {
                        // Each element goes through its string form, so any numeric element type
                        // can be turned into a double.
                        arrayResult[row, col] = Convert.ToDouble(data.GetValue(row, col).ToString());
                    }
                }
            }

            return arrayResult;
        }

        public static double[,] ToDoubleArray(this MWNumericArray value)
        {
            double[,] arrayResult = null;

            // Same rules as the MWArray overload; this one is chosen when the static type is
            // MWNumericArray.
            if (value != null && value.NumberofDimensions == 2)
            {
                int numberOfRows = value.Dimensions[0];
                int numberOfCols = value.Dimensions[1];

                Array data = value.ToArray();

                arrayResult = new double[numberOfRows, numberOfCols];

                for (int col = 0; col < numberOfCols; col++)
                {
                    for (int row = 0; row < numberOfRows; row++)
                    {
                        arrayResult[row, col] = Convert.ToDouble(data.GetValue(row, col).ToString());
                    }
                }
            }

            return arrayResult;
        }

        public static MWNumericArray ToMWNumericArray(this double[,] value)
        {
            int numberOfRows = value.GetLength(0);
            int numberOfCols = value.GetLength(1);

            double[] dataArray = new double[numberOfRows * numberOfCols];

            // For a 2x2 input {{1,2},{3,4}} the buffer becomes {1,3,2,4}, each column's rows in
            // turn.
            int index = 0;

            // Matlab stores matrices column base in 1-d arrays
            for (int col = 0; col < numberOfCols; col++)
            {
                for (int row = 0; row < numberOfRows; row++)
                {
                    dataArray[index] = value[row, col];
                    index++;
                }
            }

            return new MWNumericArray(numberOfRows, numberOfCols, dataArray);
        }

        /// <summary>
        /// Packs the buffer in MATLAB's column-major page order.
        /// </summary>
        public static MWNumericArray ToMWNumericArray(this double[, ,] value)
        {
            int numberOfRows = value.GetLength(0);
            int numberOfCols = value.GetLength(1);
            int numberOfElems = value.GetLength(2);

            double[] dataArray = new double[numberOfRows * numberOfCols * numberOfElems];
            int index = 0;

            // Pages are the outer loop, so element [row, col, elem] lands at row + col*rows +
            // elem*rows*cols; for a 2x2x2 input, [1,0,1] goes to 1 + 0 + 4 = 5.
            for (int elem = 0; elem < numberOfElems; elem++)
            {
                for (int col = 0; col < numberOfCols; col++)
                {
                    for (int row = 0; row < numberOfRows; row++)
                    {
                        dataArray[index] = value[row, col, elem];
                        index++;
                    }
                }
            }


            // The buffer is copied into this 3-D array by 1-based linear index, keeping its dimensions.
            MWNumericArray result = new MWNumericArray(new int[] { numberOfRows, numberOfCols, numberOfElems });
            // Since dataArray is already in MATLAB's linear order, each write places one element
            // in its own row, column and page.
            for (int i = 0; i < dataArray.Length; i++)
                result[i + 1] = dataArray[i];

            return result;
        }

        /// <summary>
        /// An empty array has no non-NaN element and so counts as all NaN.
        /// </summary>
        public static bool IsAllNaN(this double[,] array)
        {
            for (int i = 0; i < array.GetLength(0); i++)
            {
                for (int j = 0; j < array.GetLength(1); j++)
                {
                    if (!double.IsNaN(array[i, j]))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Stops at the first NaN; an empty array returns false.
        /// </summary>
        public static bool HasNaN(this double[,] array)
        {
            for (int i = 0; i < array.GetLength(0); i++)
            {
                for(int j = 0; j < array.GetLength(1); j++)
                {
                    if(double.IsNaN(array[i, j]))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// DateTime.ToBinary keeps the Kind along with the ticks, so DateTime.FromBinary can
        /// restore each value.
        /// </summary>
        public static long[] ToBinaryArray(this DateTime[] array)
        {
            long[] result = new long[array.Length];

            for (int i = 0; i < array.Length; i++)
            {
                result[i] = array[i].ToBinary();
            }

            return result;
        }
    }
}
