// Stand-in for MathWorks.MATLAB.NET.Arrays.MWCellArray of the MATLAB runtime (MWArray.dll): an array
// whose cells hold other arrays. Only the members that the callers use; written from the callers.
using System;

namespace MathWorks.MATLAB.NET.Arrays
{
    public class MWCellArray : MWArray
    {
        private MWArray[] m_Cells;

        /// <summary>A cell array of the given dimensions with empty cells.</summary>
        public MWCellArray(int[] dimensions)
            : base(dimensions)
        {
            m_Cells = new MWArray[NumberOfElements];
            for (int i = 0; i < m_Cells.Length; i++)
                m_Cells[i] = new MWNumericArray();
        }

        /// <summary>The cell at 1-based subscripts, or at a 1-based linear index when one is given.</summary>
        public MWArray this[params int[] indices]
        {
            get { return m_Cells[Offset(indices)]; }
            set { m_Cells[Offset(indices)] = value; }
        }

        /// <summary>An object array of this array's dimensions holding each cell's contents as a .NET array.</summary>
        public override Array ToArray()
        {
            return ToDotNetArray<object>(i => m_Cells[i].ToArray());
        }

        public override string ToString()
        {
            return Format(i => "{" + m_Cells[i] + "}", "  ");
        }
    }
}
