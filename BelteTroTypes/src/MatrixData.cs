/*
 * Holds a matrix either in memory as an array or as a descriptor of a binary file, with
 * m_IsBinaryFile choosing which one applies. Dimensions and IsValidData follow that mode: the file
 * descriptor in binary mode, otherwise the array. The array-taking constructor is the only place
 * dimensions are computed from an array. Since cells are never compared, the dependents copy
 * reports a change unless both sides were empty. Only the Value setter notifies observers.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace BelteTroTypes
{
    [Serializable]
    public class TMatrixBinaryFile
    {
        public string ObjectName;
        public BelteTroTypes.TemporaryFile FileName;
        public int[] Dimensions;
        public string Type;
    }


    [Serializable]
    public class MatrixData : ObjectModelData
    {
        protected System.Array m_Value;
        /// <summary>
        /// Used only outside binary mode, where the Dimensions getter returns the file descriptor's
        /// sizes instead.
        /// </summary>
        protected int[] m_Dimensions;
        protected bool m_IsBinaryFile = false;
        protected TMatrixBinaryFile m_MatrixBinaryFile;
        protected bool m_IsPSD = false;

        public MatrixData()
        {
            m_Value = null;
            m_Dimensions = null;
            m_IsBinaryFile = false;
        }
        public MatrixData(System.Array data)
        {
            m_Value = data;
            // Fills m_Dimensions from the array's ranks. IsBinaryFile keeps its false default.
            UpdateDimensions();
        }

        #region overrides
        public override void CopyValue(ObjectModelData obj)
        {
            // The array and file descriptor are shared by reference, not cloned. The
            // MatrixBinaryFile setter may turn binary mode on, but the next line overwrites the
            // flag with the source's, so both sides end in the same mode.
            Dimensions = ((MatrixData)obj).Dimensions;
            MatrixBinaryFile = ((MatrixData)obj).MatrixBinaryFile;
            m_Value = ((MatrixData)obj).m_Value;
            IsBinaryFile = ((MatrixData)obj).IsBinaryFile;
            IsPSD = ((MatrixData)obj).IsPSD;

            base.CopyValue(obj);
        }
        /// <summary>
        /// The target's emptiness is recorded before CopyValue runs, since afterwards both sides
        /// hold the source's contents.
        /// </summary>
        protected override void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)
        {
            // Which emptiness is checked depends on the source's mode. With a binary source, the
            // target's file descriptor is tested even if the target held an array.
            bool wasEmpty = ((MatrixData)obj).IsBinaryFile ? (MatrixBinaryFile == null) : (m_Value == null);
            CopyValue(obj);

            // don't compare on a cell by cell basis, so setting this to true is the flag that the state is changed
            valueChanged = true; 

            if (((MatrixData)obj).IsBinaryFile)
            {
                // For example, if target and source both had no file, nothing is reported as
                // changed; in every other case the flag stays true.
                if (wasEmpty && (((MatrixData)obj).MatrixBinaryFile == null))
                    valueChanged = false;
            }
            else
            {
                if (wasEmpty && (((MatrixData)obj).m_Value == null))
                    valueChanged = false;
            }

            // The computed flag, not the incoming argument, is what the base receives.
            base.CopyValueAndDependentsWorker(obj, valueChanged);
        }
        public override void SetKey(string parentKeyString)
        {
            m_Key = parentKeyString + "#MD";
            m_LongKey = ObjectModelData.LongKeyCounter;
        }
        public override ObjectModelData Duplicate()
        {
            MatrixData newData = new MatrixData();
            newData.CopyValueAndDependents(this);

            return newData;
        }
        public override void OutputToModelOutput(int tabs)
        {
            string tr = "";
            for (int i = 0; i < tabs; i++)
            {
                tr = tr + "\t";
            }
            if (m_DerivedData == true)
            {
                tr += m_Dirty.ToString() + " ";
            }
          base.OutputToModelOutput(tabs + 1);
        }
        public override string ToString()
        {
            // int[].ToString gives the type name "System.Int32[]", not the sizes.
            return (this.Dimensions != null) ? this.Dimensions.ToString() : "null";
        }

        #endregion

        /// <summary>
        /// The Value setter does not call this, so assigning a new array leaves Dimensions as they
        /// were.
        /// </summary>
        private void UpdateDimensions()
        {
            if (this.Value != null)
            {
                // One slot per rank, so a 3 by 4 array gives {3, 4}. A null Value leaves the old
                // dimensions in place.
                int[] dim = new int[this.Value.Rank];

                for (int i = 0; i < this.Value.Rank; i++)
                {
                    dim[i] = this.Value.GetLength(i);
                }

                m_Dimensions = dim;
            }
        }

        public override bool IsValidData()
        {
            // Validity follows the active mode, so an array left in place does not count while in
            // binary mode.
            if (m_IsBinaryFile)
                return (m_MatrixBinaryFile != null);
            else
                return (m_Value != null);
        }

        #region accessors
        //m_Value methods
        public System.Array Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Compared by reference: editing cells in place and assigning the same array again
                // does not notify.
                if (m_Value != value)
                {
                    this.m_Value = value;
                    NotifyChange(null);
                }
            }
        }


        //MatrixData Dimensions property
        public int[] Dimensions
        {
            get
            {
                if (m_IsBinaryFile)
                {
                    if (m_MatrixBinaryFile == null)
                        return null;
                    else
                        return m_MatrixBinaryFile.Dimensions;
                }
                return m_Dimensions;
            }
            set
            {
                // Binary mode ignores this field, so writing it there has no visible effect until
                // the mode is off.
                this.m_Dimensions = value;
            }
        }

        //used to set Dimension class property to a Long- whereas Dimension remains an int
        public long[] DimensionsLong
        {
            // Each long is cast in an unchecked context, so values above int.MaxValue wrap, for
            // example 3000000000 becomes -1294967296.
            set
            {
                // convert an array of longs to an array of integers
                this.m_Dimensions = Array.ConvertAll<long, int>(value, i => (int)i);
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Length 0 means no ranks, not zero cells: a 3 by 0 array gives {3, 0} and is not
                // empty here.
                return (Dimensions == null || Dimensions.Length == 0 || (IsBinaryFile && (MatrixBinaryFile == null)));
            }
        }

        public bool IsBinaryFile
        {
            get
            {
                return m_IsBinaryFile;
            }
            set
            {
                // Plain flag with no notification, as for Dimensions, MatrixBinaryFile and IsPSD.
                m_IsBinaryFile = value;
            }
        }

        public TMatrixBinaryFile MatrixBinaryFile
        {
            get
            {
                return m_MatrixBinaryFile;
            }
            set
            {
                // Turns binary mode on when the descriptor has a FileName. Setting null or a
                // nameless descriptor never turns it off.
                m_MatrixBinaryFile = value;
                if (value != null)
                    if (m_MatrixBinaryFile.FileName != null)
                        m_IsBinaryFile = true;
            }
        }

        public bool IsPSD
        {
            get
            {
                return m_IsPSD;
            }
            set
            {
                // Carried over by CopyValue and not read elsewhere in this class.
                m_IsPSD = value;
            }
        }

        #endregion
    }
}
