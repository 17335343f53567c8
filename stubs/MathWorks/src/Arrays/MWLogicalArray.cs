// Stand-in for MathWorks.MATLAB.NET.Arrays.MWLogicalArray of the MATLAB runtime (MWArray.dll): a real
// logical array, column-major. Only the members that the callers use; written from the callers.
using System;
using System.Linq;

namespace MathWorks.MATLAB.NET.Arrays
{
    public class MWLogicalArray : MWArray
    {
        private bool[] m_Values;

        public MWLogicalArray(bool value)
            : this(new int[] { 1, 1 }, new bool[] { value })
        {
        }

        /// <summary>A 1-by-n logical row.</summary>
        public MWLogicalArray(bool[] values)
            : this(new int[] { 1, values.Length }, (bool[])values.Clone())
        {
        }

        internal MWLogicalArray(int[] dimensions, bool[] columnMajorValues)
            : base(dimensions)
        {
            if (columnMajorValues.Length != ElementCount(m_Dimensions))
                throw new ArgumentException("The data holds " + columnMajorValues.Length + " values, the dimensions " + ElementCount(m_Dimensions));
            m_Values = columnMajorValues;
        }

        public override Array ToArray()
        {
            return ToDotNetArray(i => m_Values[i]);
        }

        public override string ToString()
        {
            return Format(i => m_Values[i] ? "1" : "0", "  ");
        }

        internal bool[] Values
        {
            get { return m_Values; }
        }
    }
}
