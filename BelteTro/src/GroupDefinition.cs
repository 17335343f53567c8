/*
 * Holds a named group of assets, each with a weight and a selected flag, and ties the group to its
 * assets through the base class's dependency tracking. SetGroupAsset adds or updates entries and
 * registers the group as a dependant of each new asset, as a critical dependant when the group is
 * strong. CriticalDependencyHandler then either destroys a strong group or drops just the affected
 * asset from a weak one. GetGroupInfo flattens the entries into parallel arrays, and
 * OutputToModelOutput writes an indented listing to the shared output queue.
 */
using System.Collections.Generic;

namespace BelteTro
{
    public class GroupDefinition : BelteTroTypes.ObjectModelData
    {
        /// <summary>
        /// A strong group registers critical dependencies on its assets, so losing any one of them
        /// destroys the whole group.
        /// </summary>
        public GroupDefinition(bool strong = false)
        {
            m_StrongGroup = strong;
            m_Assets = new Dictionary<Asset.Key, Value>();
            m_DisplayName = "New Group";
        }

        public GroupDefinition()
        {
            m_StrongGroup = false;
            m_Assets = new Dictionary<Asset.Key, Value>();
            m_DisplayName = "New Group";
        }

        /// <summary>
        /// The dependency is registered only when the asset is first added. A repeat call for an
        /// asset already present overwrites its weight and selected flag in place without
        /// registering again. Both paths end in NotifyChange.
        /// </summary>
        public void SetGroupAsset(Asset A, double weight, bool selected)
        {
            if (!m_Assets.ContainsKey(A))
            {
                m_Assets.Add(A, new Value(A, weight, selected));
                if (m_StrongGroup)
                    AddCriticalDependant(A);
                else
                    AddDependant(A);
            }
            else
            {
                m_Assets[A].Weight = weight;
                m_Assets[A].Selected = selected;
            }
            NotifyChange();
        }

        /// <summary>
        /// The three arrays are parallel, so index i in each describes the same entry, in the
        /// dictionary's enumeration order. An empty group yields three zero-length arrays.
        /// </summary>
        public void GetGroupInfo(out string[] names, out double[] weights, out bool[] selected)
        {
            names = new string[this.m_Assets.Count];
            weights = new double[this.m_Assets.Count];
            selected = new bool[this.m_Assets.Count];
            int cntr = 0;
            foreach (Value v in this.Assets.Values)
            {
                names[cntr] = v.Asset.AssetModelID;
                weights[cntr] = v.Weight;
                selected[cntr] = v.Selected;
                ++cntr;
            }
        }

        public bool StrongGroup
        {
            get
            {
                return m_StrongGroup;
            }
        }

        public long Identifier
        {
            get
            {
                return m_Identifier;
            }
            set
            {
                m_Identifier = value;
            }
        }

        private bool m_StrongGroup;
        private long m_Identifier;
        public Dictionary<Asset.Key, Value> Assets
        {
            get
            {
                return m_Assets;
            }
            set
            {
                m_Assets = value;
            }
        }
        private Dictionary<Asset.Key, Value> m_Assets;

        /// <summary>
        /// One entry per asset, holding the asset with its weight and selected flag. SetGroupAsset
        /// changes an existing entry in place rather than replacing it.
        /// </summary>
        public class Value
        {
            public Value(Asset a, double w, bool selected)
            {
                m_Asset = a;
                m_Weight = w;
                m_Selected = selected;
            }

            public Asset Asset
            {
                get
                {
                    return m_Asset;
                }
                set
                {
                    m_Asset = value;
                }
            }

            public double Weight
            {
                get
                {
                    return m_Weight;
                }
                set
                {
                    m_Weight = value;
                }
            }

            public bool Selected
            {
                get
                {
                    return m_Selected;
                }
                set
                {
                    m_Selected = value;
                }
            }

            private Asset m_Asset;
            private double m_Weight;
            private bool m_Selected;
        }
        public string DisplayName
        {
            get
            {
                return this.m_DisplayName;
            }
            set
            {
                // Assigning the current name again does nothing and raises no change notification.
                if (this.m_DisplayName != value)
                {
                    this.m_DisplayName = value;
                    this.NotifyChange();
                }
            }
        }

        private string m_DisplayName;

        public override void SetKey(string parentKeyString)
        {
            // For example, parent key "P" gives the key "P#GD".
            m_Key = parentKeyString + "#GD";
            m_LongKey = LongKeyCounter;
        }

        /// <summary>
        /// Writes a header line with the identifier at the given indent, then one line per asset
        /// one tab deeper. For example, tabs = 1 with identifier 7 gives "\tGroup 7", then "\t\tA1
        /// 0.5" for an asset A1 weighted 0.5.
        /// </summary>
        public override void OutputToModelOutput(int tabs)
        {
            string outString = "";
            for (int tabCtr = 0; tabCtr < tabs; ++tabCtr)
                outString += '\t';
            outString += "Group " + m_Identifier.ToString();
            ModelOutput.OutputQueue.Enqueue(outString);

            foreach (KeyValuePair<Asset.Key, Value> kvp in m_Assets)
            {
                outString = "";
                for (int tabCtr = 0; tabCtr < tabs + 1; ++tabCtr)
                    outString += '\t';
                outString += (kvp.Value.Asset).AssetModelID + " " + kvp.Value.Weight.ToString();
                ModelOutput.OutputQueue.Enqueue(outString);
            }
        }

        /// <summary>
        /// Objects not in the group are ignored. For a member asset, a strong group destroys
        /// itself, while a weak group only removes that asset from its entries.
        /// </summary>
        protected override void CriticalDependencyHandler(BelteTroTypes.ObjectModelData obj)
        {
            if (m_Assets.ContainsKey((Asset)obj))
                if (m_StrongGroup)
                    Destroy();
                else
                    m_Assets.Remove((Asset)obj);
        }

        /// <summary>
        /// Lets a group be used wherever a long is expected, yielding its Identifier. Converting a
        /// null group throws a NullReferenceException.
        /// </summary>
        public static implicit operator long(GroupDefinition g)
        {
            return g.m_Identifier;
        }
    }
}
