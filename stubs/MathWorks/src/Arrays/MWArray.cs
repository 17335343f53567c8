// Stand-in for MathWorks.MATLAB.NET.Arrays.MWArray of the MATLAB runtime (MWArray.dll): the base of
// the array containers that carry values to and from the compiled MATLAB functions. Only the members
// that the callers use; written from the callers.
using System;
using System.Linq;

namespace MathWorks.MATLAB.NET.Arrays
{
    /// <summary>Numeric classes of a MATLAB array.</summary>
    public enum MWNumericType
    {
        Double,
        Single,
        Int8,
        UInt8,
        Int16,
        UInt16,
        Int32,
        UInt32,
        Int64,
        UInt64
    }

    /// <summary>Base of the MATLAB array containers: dimensions (at least two, MATLAB order) and conversions.</summary>
    public abstract class MWArray : IDisposable
    {
        protected int[] m_Dimensions;

        protected MWArray(int[] dimensions)
        {
            m_Dimensions = NormalizeDimensions(dimensions);
        }

        /// <summary>Copy of the dimension sizes, at least two (rows, columns, pages...).</summary>
        public int[] Dimensions
        {
            get { return (int[])m_Dimensions.Clone(); }
        }

        public int NumberofDimensions
        {
            get { return m_Dimensions.Length; }
        }

        public int NumberOfElements
        {
            get { return ElementCount(m_Dimensions); }
        }

        public bool IsEmpty
        {
            get { return NumberOfElements == 0; }
        }

        /// <summary>The contents as a .NET array of the dimensions of this array.</summary>
        public abstract Array ToArray();

        public void Dispose()
        {
        }

        public static void DisposeArray(object array)
        {
        }

        public static implicit operator MWArray(string value)
        {
            return new MWCharArray(value);
        }

        public static implicit operator MWArray(int value)
        {
            return new MWNumericArray(value);
        }

        public static implicit operator MWArray(double value)
        {
            return new MWNumericArray(value);
        }

        internal static int ElementCount(int[] dimensions)
        {
            int count = 1;
            foreach (int d in dimensions)
                count *= d;
            return count;
        }

        /// <summary>A single size n reads as 1-by-n; trailing singleton dimensions past the second are dropped.</summary>
        internal static int[] NormalizeDimensions(int[] dimensions)
        {
            if (dimensions == null || dimensions.Length == 0)
                return new int[] { 0, 0 };
            if (dimensions.Length == 1)
                return new int[] { 1, dimensions[0] };
            int length = dimensions.Length;
            while (length > 2 && dimensions[length - 1] == 1)
                length--;
            return dimensions.Take(length).ToArray();
        }

        /// <summary>Column-major offset of 1-based subscripts (one subscript: linear index).</summary>
        internal int Offset(int[] indices)
        {
            if (indices == null || indices.Length == 0)
                throw new ArgumentException("No index given");
            int count = NumberOfElements;
            if (indices.Length == 1)
            {
                if (indices[0] < 1 || indices[0] > count)
                    throw new IndexOutOfRangeException("Index " + indices[0] + " exceeds the " + count + " elements of the array");
                return indices[0] - 1;
            }
            int offset = 0;
            int stride = 1;
            for (int k = 0; k < indices.Length; k++)
            {
                int size = k < m_Dimensions.Length ? m_Dimensions[k] : 1;
                if (k == indices.Length - 1)
                    size = ElementCount(m_Dimensions.Skip(k).ToArray());
                if (indices[k] < 1 || indices[k] > size)
                    throw new IndexOutOfRangeException("Index " + indices[k] + " exceeds dimension " + (k + 1) + " of size " + size);
                offset += (indices[k] - 1) * stride;
                stride *= size;
            }
            return offset;
        }

        /// <summary>Builds a .NET array of the given element type and of this array's dimensions from column-major values.</summary>
        internal Array ToDotNetArray<T>(Func<int, T> valueAt)
        {
            Array result = Array.CreateInstance(typeof(T), m_Dimensions);
            int count = NumberOfElements;
            int[] subscript = new int[m_Dimensions.Length];
            for (int i = 0; i < count; i++)
            {
                result.SetValue(valueAt(i), subscript);
                for (int k = 0; k < subscript.Length; k++)
                {
                    if (++subscript[k] < m_Dimensions[k])
                        break;
                    subscript[k] = 0;
                }
            }
            return result;
        }

        /// <summary>Column-major values and dimensions of a .NET array (a vector becomes a 1-by-n row).</summary>
        internal static object[] FromDotNetArray(Array data, out int[] dimensions)
        {
            if (data.Rank == 1)
                dimensions = new int[] { 1, data.Length };
            else
            {
                dimensions = new int[data.Rank];
                for (int k = 0; k < data.Rank; k++)
                    dimensions[k] = data.GetLength(k);
            }
            object[] values = new object[data.Length];
            int[] subscript = new int[data.Rank];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = data.GetValue(subscript);
                for (int k = 0; k < subscript.Length; k++)
                {
                    if (++subscript[k] < data.GetLength(k))
                        break;
                    subscript[k] = 0;
                }
            }
            return values;
        }

        /// <summary>Row-wise text, one matrix row a line, pages one after another.</summary>
        internal string Format(Func<int, string> valueAt, string separator)
        {
            int rows = m_Dimensions[0];
            int columns = rows == 0 ? 0 : NumberOfElements / rows;
            var lines = new System.Collections.Generic.List<string>();
            int pageSize = rows * m_Dimensions[1];
            for (int page = 0; pageSize > 0 && page < columns / m_Dimensions[1]; page++)
                for (int r = 0; r < rows; r++)
                    lines.Add(string.Join(separator, Enumerable.Range(0, m_Dimensions[1]).Select(c => valueAt(page * pageSize + c * rows + r))));
            return string.Join("\n", lines);
        }
    }
}
