/*
 * Asset is one investable item in the model's object tree. It holds model and database
 * identifiers, return and risk estimate collections, and an attribute collection, each created
 * with a back reference to the asset. Every constructor seeds two primary-scenario attributes, a
 * name and an asset class of Investment, and the display-name property later reads and writes the
 * name in place. SetKey, OutputToModelOutput and Destroy pass the same call on to these child
 * objects. The nested Key identifies an asset inside collections.
 */
using System;

using BelteTroTypes;

namespace BelteTro
{
    public class Asset: ObjectModelData
    {
        private AssetReturnEstimates m_ReturnEstimates;
        private AssetRiskEstimates m_RiskEstimates;
        private String m_AssetModelID;
        private String m_AssetDatabaseID;
        private String m_AssetDatabaseName;
        private String m_AssetDatabaseDisplayName;
        /// <summary>
        /// Holds the time series weakly, so an asset does not keep its series alive; the TimeSeries
        /// property hides the WeakReference wrapper.
        /// </summary>
        private WeakReference m_TimeSeriesWeakReference;
        private AssetAttributes m_Attributes;

        /// <summary>
        /// Creates an asset with empty identifiers and no time series, then builds the child
        /// collections and the two seeded attributes.
        /// </summary>
        public Asset()
        {
            m_AssetModelID = "";
            m_AssetDatabaseID = "";
            m_AssetDatabaseName = "";
            m_AssetDatabaseDisplayName = "";
            // Assigning through the property wraps null in a WeakReference, so the field is never
            // null and the TimeSeries getter can always read Target.
            TimeSeries = null;
            m_ReturnEstimates = new AssetReturnEstimates(this);
            m_RiskEstimates = new AssetRiskEstimates(this);
            m_Attributes = new AssetAttributes(this);
            // The name attribute is keyed by the primary scenario and starts from the model ID;
            // AssetModelDisplayName later reads and changes this same StringData.
            m_Attributes.Add(new AttributesCollection<TAssetAttributeType>.Key(PrimaryScenarioID, TAssetAttributeType.NAME), new StringData(m_AssetModelID));
            // The asset class is stored as an EnumData: the enum type plus its int value, here
            // Investment.
            EnumData d = new EnumData();
            d.Type = typeof(BelteTroTypes.TAssetClasses);
            d.Value = (int)BelteTroTypes.TAssetClasses.Investment;
            m_Attributes.Add(new AttributesCollection<TAssetAttributeType>.Key(PrimaryScenarioID, TAssetAttributeType.AssetClass), d);
        }

        /// <summary>
        /// Takes all four identifiers from the given series, which must not be null because its
        /// properties are read at once.
        /// </summary>
        public Asset(TimeSeries ts)
        {
            m_AssetModelID = ts.TimeSeriesModelID;
            m_AssetDatabaseID = ts.TimeSeriesDatabaseID;
            m_AssetDatabaseName = ts.TimeSeriesDatabaseName;
            m_AssetDatabaseDisplayName = ts.TimeSeriesDatabaseDisplayName;
            TimeSeries = ts;
            m_ReturnEstimates = new AssetReturnEstimates(this);
            m_RiskEstimates = new AssetRiskEstimates(this);
            m_Attributes = new AssetAttributes(this);
            // This constructor seeds the name attribute from the database display name, while the
            // other two seed it from the model ID.
            m_Attributes.Add(new AttributesCollection<TAssetAttributeType>.Key(PrimaryScenarioID, TAssetAttributeType.NAME), new StringData(m_AssetDatabaseDisplayName));
            EnumData d = new EnumData();
            d.Type = typeof(BelteTroTypes.TAssetClasses);
            d.Value = (int)BelteTroTypes.TAssetClasses.Investment;
            m_Attributes.Add(new AttributesCollection<TAssetAttributeType>.Key(PrimaryScenarioID, TAssetAttributeType.AssetClass), d);
        }

        /// <summary>
        /// Sets the four identifiers and no time series; the name attribute is seeded from the
        /// model ID as in the parameterless constructor.
        /// </summary>
        public Asset(int DisplayOrder,
                     String AssetModelID,
                     String AssetDatabaseID,
                     String AssetDatabaseName,
                     String AssetDatabaseDisplayName,
                     String AssetModelDisplayName)
        {
            m_AssetModelID = AssetModelID;
            m_AssetDatabaseID = AssetDatabaseID;
            m_AssetDatabaseName = AssetDatabaseName;
            m_AssetDatabaseDisplayName = AssetDatabaseDisplayName;
            TimeSeries = null;
            m_ReturnEstimates = new AssetReturnEstimates(this);
            m_RiskEstimates = new AssetRiskEstimates(this);
            m_Attributes = new AssetAttributes(this);
            m_Attributes.Add(new AttributesCollection<TAssetAttributeType>.Key(PrimaryScenarioID, TAssetAttributeType.NAME), new StringData(m_AssetModelID));
            EnumData d = new EnumData();
            d.Type = typeof(BelteTroTypes.TAssetClasses);
            d.Value = (int)BelteTroTypes.TAssetClasses.Investment;
            m_Attributes.Add(new AttributesCollection<TAssetAttributeType>.Key(PrimaryScenarioID, TAssetAttributeType.AssetClass), d);
        }

        /// <summary>
        /// Builds this asset's key by appending "#A" to the parent's key and passes it to the
        /// attributes and both estimate collections; for example a parent key "Root" gives "Root#A"
        /// to all of them.
        /// </summary>
        public override void SetKey(String parentKeyString)
        {
            m_Key = parentKeyString + "#A";
            m_LongKey = ObjectModelData.LongKeyCounter;
            m_Attributes.SetKey(m_Key);
            // The attribute collection also takes the asset's long key, so both share one value.
            m_Attributes.LongKey = m_LongKey;
            m_ReturnEstimates.SetKey(m_Key);
            m_RiskEstimates.SetKey(m_Key);
        }

        /// <summary>
        /// Writes one line made of tabs times the indent, the runtime type name and the model ID,
        /// then has each child write at one deeper level; for tabs = 2 the line starts with two tab
        /// characters and children use 3.
        /// </summary>
        public override void OutputToModelOutput(int tabs)
        {
            string tabbed = "";
            for (int i = 0; i < tabs; i++)
                tabbed += "\t";
            ModelOutput.OutputQueue.Enqueue(tabbed + this.GetType().ToString() + "\t" + m_AssetModelID);

            m_ReturnEstimates.OutputToModelOutput(tabs + 1);
            m_RiskEstimates.OutputToModelOutput(tabs + 1);
            m_Attributes.OutputToModel(tabs + 1);
            base.OutputToModelOutput(tabs + 1);
        }

        /// <summary>
        /// Destroys the estimate collections and attributes before the base object.
        /// </summary>
        public override void Destroy()
        {
            m_ReturnEstimates.Destroy();
            m_RiskEstimates.Destroy();
            m_Attributes.Destroy();
            base.Destroy();
        }

        /// <summary>
        /// Identifies an asset by model ID for equality and hashing, but orders keys by display
        /// order only, so keys with different IDs and the same order compare as 0.
        /// </summary>
        [Serializable]
        public struct Key : ICollectionKey, IComparable
        {
            public String m_AssetModelID;
            public int m_DisplayOrder;

            public Key(String k, int order = 0)
            {
                m_AssetModelID = k;
                m_DisplayOrder = order;
            }

            /// <summary>
            /// Both operators look only at the model ID, like Equals, so keys that differ only in
            /// display order are equal.
            /// </summary>
            public static bool operator ==(Key a, Key b)
            {
                return (a.m_AssetModelID == b.m_AssetModelID);
            }
            public static bool operator !=(Key a, Key b)
            {
                return (a.m_AssetModelID != b.m_AssetModelID);
            }

            public override string ToString()
            {
                return m_AssetModelID;
            }

            /// <summary>
            /// Joins the ID and order with a bar, for example ID "Bonds" and order 3 give
            /// "Bonds|3".
            /// </summary>
            public string GetModelKey()
            {
                return m_AssetModelID + "|" + m_DisplayOrder;
            }

            /// <summary>
            /// Sorts by display order alone and throws ArgumentException for any argument that is
            /// not a Key, null included.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj is Key)
                {
                    Key k = (Key)obj;
                    return m_DisplayOrder.CompareTo(k.m_DisplayOrder);
                }
                throw new ArgumentException("object is not a Asset.Key");
            }

            /// <summary>
            /// Hashes only the model ID, which keeps the hash consistent with Equals; a key with a
            /// null ID throws here.
            /// </summary>
            public override int GetHashCode()
            {
                return m_AssetModelID.GetHashCode();
            }

            public override bool Equals(Object obj)
            {
                // Equality is decided by comparing model IDs, so two keys count as equal whenever
                // their model IDs match.
                return obj is Key && ((Key)obj).m_AssetModelID == m_AssetModelID;
            }
        }

        /// <summary>
        /// Lets an Asset be passed wherever an Asset.Key is expected; the key's display order is
        /// always 0.
        /// </summary>
        public static implicit operator Key(Asset a)
        {
            return new Key(a.m_AssetModelID);
        }

        public AssetReturnEstimates ReturnEstimates
        {
            get { return m_ReturnEstimates; }
            set { m_ReturnEstimates = value; }
        }
        public AssetRiskEstimates RiskEstimates
        {
            get { return m_RiskEstimates; }
            set { m_RiskEstimates = value; }
        }
        public String AssetModelID
        {
            get { return m_AssetModelID; }
            set { m_AssetModelID = value; }
        }
        public String AssetDatabaseID
        {
            get { return m_AssetDatabaseID; }
            set { m_AssetDatabaseID = value; }
        }
        public String AssetDatabaseName
        {
            get { return m_AssetDatabaseName; }
            set { m_AssetDatabaseName = value; }
        }
        public String AssetDatabaseDisplayName
        {
            get { return m_AssetDatabaseDisplayName; }
            set { m_AssetDatabaseDisplayName = value; }
        }
        /// <summary>
        /// Reads and writes the primary-scenario name attribute seeded by the constructors; the
        /// setter changes the existing StringData instead of replacing it.
        /// </summary>
        public String AssetModelDisplayName
        {
            get { return (StringData)m_Attributes[new AttributesCollection<TAssetAttributeType>.Key(PrimaryScenarioID, TAssetAttributeType.NAME)]; }
            set { ((StringData)m_Attributes[new AttributesCollection<TAssetAttributeType>.Key(PrimaryScenarioID, TAssetAttributeType.NAME)]).Value = value; }
        }

        /// <summary>
        /// Reads and writes the primary-scenario AssetType attribute, which holds the enum as an
        /// int inside EnumData.
        /// </summary>
        public TAssetType AssetType
        {
            get { return (TAssetType)((EnumData)m_Attributes[new AttributesCollection<TAssetAttributeType>.Key(PrimaryScenarioID, TAssetAttributeType.AssetType)]).Value; }
            set { ((EnumData)m_Attributes[new AttributesCollection<TAssetAttributeType>.Key(PrimaryScenarioID, TAssetAttributeType.AssetType)]).Value = (int)value; }
        }

        /// <summary>
        /// Returns null when the series was set to null or has been garbage collected; the setter
        /// always makes a new WeakReference.
        /// </summary>
        public TimeSeries TimeSeries
        {
            get
            {
                return m_TimeSeriesWeakReference.Target as TimeSeries;
            }
            set
            {
                m_TimeSeriesWeakReference = new WeakReference(value);
            }
        }

        public AssetAttributes Attributes
        {
            get { return m_Attributes; }
        }
    }
}
