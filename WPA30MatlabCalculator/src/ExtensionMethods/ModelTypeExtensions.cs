namespace WPA30MatlabCalculator.ExtensionMethods
{
    /// <summary>
    /// Conversions of the matrix results of the calculators into the shapes the model types use.
    /// </summary>
    public static class ModelTypeExtensions
    {
        /// <summary>
        /// Flattens a matrix row by row; a single row or a single column gives its values in order.
        /// A null matrix gives null.
        /// </summary>
        public static double[] ToArray(this double[,] matrix)
        {
            if (matrix == null)
                return null;

            double[] result = new double[matrix.Length];
            int index = 0;
            foreach (double value in matrix)
            {
                result[index] = value;
                index++;
            }
            return result;
        }
    }
}
