// Stand-in for MathWorks.MATLAB.NET.Arrays.MWStructArray of the MATLAB runtime (MWArray.dll): an array
// of records with named fields, each field of each element holding an array. Only the members that the
// callers use; written from the callers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MathWorks.MATLAB.NET.Arrays
{
    public class MWStructArray : MWArray
    {
        private List<string> m_FieldNames;
        private Dictionary<string, MWArray>[] m_Elements;

        public MWStructArray(int rows, int columns, string[] fieldNames)
            : base(new int[] { rows, columns })
        {
            m_FieldNames = fieldNames.ToList();
            m_Elements = new Dictionary<string, MWArray>[NumberOfElements];
            for (int i = 0; i < m_Elements.Length; i++)
            {
                m_Elements[i] = new Dictionary<string, MWArray>();
                foreach (string name in m_FieldNames)
                    m_Elements[i][name] = new MWNumericArray();
            }
        }

        /// <summary>A 1-by-1 struct whose field names are given as character arrays.</summary>
        public MWStructArray(MWArray[] fieldNames)
            : this(1, 1, fieldNames.Select(f => f.ToString()).ToArray())
        {
        }

        internal string[] FieldNames
        {
            get { return m_FieldNames.ToArray(); }
        }

        public bool IsField(string fieldName)
        {
            return m_FieldNames.Contains(fieldName);
        }

        /// <summary>The field of the first element.</summary>
        public MWArray GetField(string fieldName)
        {
            return this[fieldName];
        }

        /// <summary>Sets the field of the first element, adding the field to every element when it is new.</summary>
        public void SetField(string fieldName, MWArray value)
        {
            if (!IsField(fieldName))
            {
                m_FieldNames.Add(fieldName);
                foreach (var element in m_Elements)
                    element[fieldName] = new MWNumericArray();
            }
            this[fieldName] = value;
        }

        /// <summary>The field of the first element.</summary>
        public MWArray this[string fieldName]
        {
            get { return this[fieldName, 1]; }
            set { this[fieldName, 1] = value; }
        }

        /// <summary>The field of the element at 1-based subscripts, or at a 1-based linear index.</summary>
        public MWArray this[string fieldName, params int[] indices]
        {
            get
            {
                if (!IsField(fieldName))
                    throw new ArgumentException("Reference to non-existent field '" + fieldName + "'");
                return m_Elements[Offset(indices)][fieldName];
            }
            set
            {
                if (!IsField(fieldName))
                    throw new ArgumentException("Reference to non-existent field '" + fieldName + "'");
                m_Elements[Offset(indices)][fieldName] = value;
            }
        }

        /// <summary>The fields' arrays of every element, element-major, as the runtime gives them.</summary>
        public override Array ToArray()
        {
            return ToDotNetArray(i => m_FieldNames.Select(f => m_Elements[i][f]).ToArray());
        }

        public override string ToString()
        {
            return string.Join("\n", m_FieldNames.Select(f => f + ": " + m_Elements[0][f]));
        }
    }
}
