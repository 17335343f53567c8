using System;
using BelteTroTypes;

namespace BelteTro.ExtensionMethods
{
    /// <summary>
    /// Typed views of a MatrixData's in-memory array, by its rank.
    /// </summary>
    public static class MatrixDataExtensions
    {
        public static double[,] ToArray2D(this MatrixData matrix)
        {
            return (double[,])matrix.Value;
        }

        public static double[,,] ToArray3D(this MatrixData matrix)
        {
            return (double[,,])matrix.Value;
        }
    }
}
