// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): reading the functions' inputs
// and building their outputs.
using System;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        private static MWArray Argument(MWArray[] args, int index, string function)
        {
            if (index >= args.Length || args[index] == null)
                throw new MWException(function + ": not enough input arguments (input " + (index + 1) + " is missing)");
            return args[index];
        }

        private static bool IsGiven(MWArray[] args, int index)
        {
            return index < args.Length && args[index] != null && !args[index].IsEmpty;
        }

        /// <summary>The values of a numeric or logical input in MATLAB's column-major order.</summary>
        private static double[] Values(MWArray a, string function)
        {
            var numeric = a as MWNumericArray;
            if (numeric != null)
                return numeric.Values;
            var logical = a as MWLogicalArray;
            if (logical != null)
                return logical.Values.Select(v => v ? 1.0 : 0.0).ToArray();
            throw new MWException(function + ": a numeric input was expected, not " + a.GetType().Name);
        }

        private static double[,] Matrix(MWArray[] args, int index, string function)
        {
            MWArray a = Argument(args, index, function);
            if (a.NumberofDimensions != 2)
                throw new MWException(function + ": input " + (index + 1) + " must be a matrix");
            double[] values = Values(a, function);
            int rows = a.Dimensions[0], columns = a.Dimensions[1];
            var m = new double[rows, columns];
            for (int j = 0; j < columns; j++)
                for (int i = 0; i < rows; i++)
                    m[i, j] = values[j * rows + i];
            return m;
        }

        private static double[] Vector(MWArray[] args, int index, string function)
        {
            return Values(Argument(args, index, function), function);
        }

        private static double Scalar(MWArray[] args, int index, string function)
        {
            double[] values = Vector(args, index, function);
            if (values.Length != 1)
                throw new MWException(function + ": input " + (index + 1) + " must be a scalar");
            return values[0];
        }

        private static bool Flag(MWArray[] args, int index, string function)
        {
            return Scalar(args, index, function) != 0;
        }

        private static MWArray Out(double[,] m)
        {
            return new MWNumericArray(m);
        }

        private static MWArray Out(double value)
        {
            return new MWNumericArray(value);
        }

        private static MWArray OutRow(double[] v)
        {
            return new MWNumericArray(1, v.Length, v);
        }

        private static MWArray OutColumn(double[] v)
        {
            return new MWNumericArray(v.Length, 1, v);
        }

        private static MWArray Out(bool value)
        {
            return new MWLogicalArray(value);
        }

        private static void CheckLength(double[] v, int n, string what, string function)
        {
            if (v.Length != n)
                throw new MWException(function + ": " + what + " must hold " + n + " values, not " + v.Length);
        }
    }
}
