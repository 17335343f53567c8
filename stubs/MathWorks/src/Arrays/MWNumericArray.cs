// Stand-in for MathWorks.MATLAB.NET.Arrays.MWNumericArray of the MATLAB runtime (MWArray.dll): a real
// numeric array (values kept column-major as MATLAB does, with its numeric class). Only the members
// that the callers use; written from the callers.
using System;
using System.Globalization;
using System.Linq;

namespace MathWorks.MATLAB.NET.Arrays
{
    public class MWNumericArray : MWArray
    {
        /// <summary>
        /// Every value is stored as a double, so int64 data beyond 2^53 loses digits here, unlike
        /// the MATLAB runtime, which keeps int64 arrays exact.
        /// </summary>
        private double[] m_Values;
        private MWNumericType m_NumericType;

        /// <summary>An empty 0-by-0 double array.</summary>
        public MWNumericArray()
            : this(new int[] { 0, 0 }, new double[0], MWNumericType.Double)
        {
        }

        public MWNumericArray(double value)
            : this(new int[] { 1, 1 }, new double[] { value }, MWNumericType.Double)
        {
        }

        public MWNumericArray(int value)
            : this(new int[] { 1, 1 }, new double[] { value }, MWNumericType.Int32)
        {
        }

        /// <summary>A double array of zeros of the given dimensions.</summary>
        public MWNumericArray(int[] dimensions)
            : this(dimensions, new double[ElementCount(NormalizeDimensions(dimensions))], MWNumericType.Double)
        {
        }

        /// <summary>A rows-by-columns double matrix from values in column-major order.</summary>
        public MWNumericArray(int rows, int columns, double[] columnMajorValues)
            : this(new int[] { rows, columns }, Take(columnMajorValues, rows * columns), MWNumericType.Double)
        {
        }

        /// <summary>A rows-by-columns int32 matrix from values in column-major order.</summary>
        public MWNumericArray(int rows, int columns, int[] columnMajorValues)
            : this(new int[] { rows, columns }, Take(columnMajorValues.Select(v => (double)v).ToArray(), rows * columns), MWNumericType.Int32)
        {
        }

        /// <summary>A rows-by-columns int64 matrix from values in column-major order.</summary>
        public MWNumericArray(int rows, int columns, long[] columnMajorValues)
            : this(new int[] { rows, columns }, Take(columnMajorValues.Select(v => (double)v).ToArray(), rows * columns), MWNumericType.Int64)
        {
        }

        /// <summary>A double array of the shape of a .NET array (a vector is a 1-by-n row).</summary>
        public MWNumericArray(double[] values)
            : this((Array)values)
        {
        }

        public MWNumericArray(double[,] values)
            : this((Array)values)
        {
        }

        public MWNumericArray(Array values)
            : base(new int[] { 0, 0 })
        {
            int[] dimensions;
            object[] items = FromDotNetArray(values, out dimensions);
            m_Dimensions = NormalizeDimensions(dimensions);
            m_Values = items.Select(v => Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToArray();
            m_NumericType = TypeOf(values.GetType().GetElementType());
        }

        internal MWNumericArray(int[] dimensions, double[] columnMajorValues, MWNumericType numericType)
            : base(dimensions)
        {
            if (columnMajorValues.Length != ElementCount(m_Dimensions))
                throw new ArgumentException("The data holds " + columnMajorValues.Length + " values, the dimensions " + ElementCount(m_Dimensions));
            m_Values = columnMajorValues;
            m_NumericType = numericType;
        }

        public static MWNumericArray Empty
        {
            get { return new MWNumericArray(); }
        }

        public MWNumericType NumericType
        {
            get { return m_NumericType; }
        }

        /// <summary>The element at 1-based subscripts, or at a 1-based linear index when one is given.</summary>
        public MWNumericArray this[params int[] indices]
        {
            get { return new MWNumericArray(new int[] { 1, 1 }, new double[] { m_Values[Offset(indices)] }, m_NumericType); }
            set
            {
                if (value.NumberOfElements != 1)
                    throw new ArgumentException("Only a scalar can be assigned to one element");
                m_Values[Offset(indices)] = value.m_Values[0];
            }
        }

        public double ToScalarDouble()
        {
            CheckScalar();
            return m_Values[0];
        }

        public float ToScalarFloat()
        {
            CheckScalar();
            return (float)m_Values[0];
        }

        public int ToScalarInteger()
        {
            CheckScalar();
            return (int)m_Values[0];
        }

        public override Array ToArray()
        {
            switch (m_NumericType)
            {
                case MWNumericType.Single:
                    return ToDotNetArray(i => (float)m_Values[i]);
                case MWNumericType.Int32:
                    return ToDotNetArray(i => (int)m_Values[i]);
                case MWNumericType.Int64:
                    return ToDotNetArray(i => (long)m_Values[i]);
                default:
                    return ToDotNetArray(i => m_Values[i]);
            }
        }

        public override string ToString()
        {
            return Format(i => m_Values[i].ToString(CultureInfo.CurrentCulture), "  ");
        }

        /// <summary>The values in column-major order (the stand-in runtime reads its inputs through this).</summary>
        internal double[] Values
        {
            get { return m_Values; }
        }

        public static implicit operator MWNumericArray(double value)
        {
            return new MWNumericArray(value);
        }

        public static implicit operator MWNumericArray(int value)
        {
            return new MWNumericArray(value);
        }

        public static implicit operator MWNumericArray(Array values)
        {
            return new MWNumericArray(values);
        }

        private void CheckScalar()
        {
            if (m_Values.Length != 1)
                throw new InvalidCastException("The array holds " + m_Values.Length + " elements, not one");
        }

        private static double[] Take(double[] values, int count)
        {
            if (values.Length < count)
                throw new ArgumentException("The data holds " + values.Length + " values, the dimensions " + count);
            return values.Take(count).ToArray();
        }

        private static MWNumericType TypeOf(Type elementType)
        {
            if (elementType == typeof(int))
                return MWNumericType.Int32;
            if (elementType == typeof(long))
                return MWNumericType.Int64;
            if (elementType == typeof(float))
                return MWNumericType.Single;
            return MWNumericType.Double;
        }
    }
}
