/*
 * PortfolioAsset links one Asset to one portfolio with a weight held in a DoubleData. When built
 * from an asset, both the asset and the weight are registered as dependants. Copy operations and
 * the Weight setter write into the existing DoubleData instead of replacing it, so the dependant
 * registration stays valid.
 */
using System;

using BelteTroTypes;

namespace BelteTro
{
    public class PortfolioAsset : ObjectModelData
    {
        private Asset m_Asset;
        private DoubleData m_Weight;
        private Portfolio m_Portfolio;

        /// <summary>
        /// Leaves the asset null and does not register the weight as a dependant;
        /// OutputToModelOutput and AssetModelID need an asset first.
        /// </summary>
        public PortfolioAsset()
        {
            m_Asset = null;
            m_Weight = new DoubleData();
        }

        public PortfolioAsset(Asset A)
        {
            m_Asset = A;
            AddDependant(A);
            m_Weight = new DoubleData(0.0);
            AddDependant(m_Weight);
        }

        public override void CopyValue(ObjectModelData obj)
        {
            m_Asset = ((PortfolioAsset)obj).Asset;
            m_Weight.CopyValueAndDependents(((PortfolioAsset)obj).Weight);
        }

        protected override void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)
        {
            // Marks the value as changed when either the asset or the weight differs from the
            // source's under the != operator, then copies both and lets the base finish with that
            // flag.
            if (m_Asset != ((PortfolioAsset)obj).Asset || m_Weight != ((PortfolioAsset)obj).Weight)
                valueChanged = true;
            m_Asset = ((PortfolioAsset)obj).Asset;
            m_Weight.CopyValueAndDependents(((PortfolioAsset)obj).Weight);
            base.CopyValueAndDependentsWorker(obj, valueChanged);
            RemoveDependent(((PortfolioAsset)obj).Weight, false);                        
        }

        /// <summary>
        /// Appends "#PA" to the parent key, and the weight gets that key plus "#Weight"; for
        /// example "Root" gives "Root#PA" and "Root#PA#Weight".
        /// </summary>
        public override void SetKey(String parentKeyString)
        {
            m_Key = parentKeyString + "#PA";
            m_LongKey = ObjectModelData.LongKeyCounter;
            m_Weight.SetKey(m_Key + "#Weight");
        }

        public override void Destroy()
        {
            m_Weight.Destroy();
            base.Destroy();
        }

        /// <summary>
        /// Writes the weight line at the given indent and the asset's type and model ID one tab
        /// deeper.
        /// </summary>
        public override void OutputToModelOutput(int tabs)
        {
            string tabbed = "";
            for (int i = 0; i < tabs; i++)
                tabbed += "\t";
            ModelOutput.OutputQueue.Enqueue(tabbed + this.GetType().ToString() + "\t" + m_Weight);
            tabbed += "\t";
            ModelOutput.OutputQueue.Enqueue(tabbed + m_Asset.GetType().ToString() + "\t" + m_Asset.AssetModelID);
        }
       
        public Asset Asset
        {
            get { return m_Asset; }
            set { m_Asset = value; }
        }
        /// <summary>
        /// The setter copies the given value into the current weight object, so Weight returns the
        /// same instance afterward.
        /// </summary>
        public DoubleData Weight
        {
            get { return m_Weight; }
            set
            {
                m_Weight.CopyValueAndDependents(value);
            }
        }
        
        public string AssetModelID
        {
            get
            {
                return Asset.AssetModelID;
            }
        }

        public Portfolio Portfolio
        {
            get { return m_Portfolio; }
            set { m_Portfolio = value; }
        }
    }
}
