// Stand-in for MathWorks.MATLAB.NET.Arrays.MWCharArray of the MATLAB runtime (MWArray.dll): a MATLAB
// character row (one string) or several rows of text. Only the members that the callers use; written
// from the callers.
using System;
using System.Linq;

namespace MathWorks.MATLAB.NET.Arrays
{
    public class MWCharArray : MWArray
    {
        private string[] m_Rows;

        /// <summary>A 1-by-n character row.</summary>
        public MWCharArray(string value)
            : base(new int[] { 1, (value ?? "").Length })
        {
            m_Rows = new string[] { value ?? "" };
        }

        public MWCharArray(char value)
            : this(value.ToString())
        {
        }

        /// <summary>Rows of text padded with blanks to the longest, as a MATLAB character matrix.</summary>
        internal MWCharArray(string[] rows)
            : base(new int[] { rows.Length, rows.Length == 0 ? 0 : rows.Max(r => r.Length) })
        {
            int width = m_Dimensions[1];
            m_Rows = rows.Select(r => r.PadRight(width)).ToArray();
        }

        public override Array ToArray()
        {
            int rows = m_Dimensions[0];
            return ToDotNetArray(i => m_Rows[i % rows][i / rows]);
        }

        /// <summary>The text, one row a line.</summary>
        public override string ToString()
        {
            return string.Join("\n", m_Rows);
        }
    }
}
