using System;
using System.Collections.Generic;
using System.Linq;
using WPA30Messaging;
using BelteTroTypes;

using BelteTro;

namespace BelteTro
{
    [Serializable]
    public class BlackLittermanView : ObjectModelData
    {
        private DoubleData m_View = null;
        private DoubleData m_Confidence = null;
        private CollectionData<StringKey, EnumData> m_Collection = null;

        /// <summary>
        /// View and confidence start at 0.0. All three parts are dependants, so a change to any of
        /// them notifies this view.
        /// </summary>
        public BlackLittermanView()
            : base()
        {
            m_View = new DoubleData(0.0);
            AddDependant(m_View);

            m_Confidence = new DoubleData(0.0);
            AddDependant(m_Confidence);

            m_Collection = new CollectionData<StringKey, EnumData>();
            AddDependant(m_Collection);
        }

        //An asset may have a view that is expressed by an indicator. If the view is 0.1,
        //if you add two assets with indicators, 1 and -1, then the view indicates that
        //the sum of the weights of the two assets is 0.1. If the indicator is 1 and the
        //view is 0.1, then the view is expressing a relationship between the asset class weight
        //of the key asset and all others in the view (The dictionary). If the key
        //has an indicator of -1, then the view is expressing an inverse relationship
        //between the asset class weight of the key asset and all of the others in the view.
        public enum ViewIndicator {Long = 1,  None = 0, Short = -1 };

        /// <summary>
        /// Adds indctors for an asset to the Asset->Indicator collection
        /// </summary>
        public void SetAssetViewIndicator(string assetID, ViewIndicator viewInd)
        {
            //See comment markers to figure out their meaning
            Collection[assetID] = new EnumData(typeof(ViewIndicator), (int)viewInd);
        }

        /// <summary>
        /// An asset with no entry reads as None (0), so it does not take part in the view.
        /// </summary>
        public ViewIndicator GetIndicator(string assetID)
        {
            //See comment markers to figure out their meaning
            EnumData ed = Collection[assetID];
            ViewIndicator vi = ViewIndicator.None;

            if (ed != null)
            {
                vi = (ViewIndicator)ed.Value.Value;
            }
            return vi;
        }

        /// <summary>
        /// Sets the key based on the given full key. The only key that should be parsed
        /// as a signal to the model is the long key of the contained item
        /// </summary>
        /// <param name="parentKeyString"></param>
        public override void SetKey(string parentKeyString)
        {
            m_Key = parentKeyString + "#BLV";
            m_LongKey = LongKeyCounter;

            if (m_View != null)
            {
                m_View.SetKey(m_Key + "#View");
            }
            if (m_Confidence != null)
            {
                m_Confidence.SetKey(m_Key + "#Confidence");
            }
            if (m_Collection != null)
            {
                m_Collection.SetKey(m_Key + "#Collection");
            }
        }

        /// <summary>
        /// Alters this view to be equal to the inputView
        /// </summary>
        /// <param name="inputView"></param>
        public void Modify(BlackLittermanView inputView)
        {
            // Indicators are merged, not replaced. Assets that are in this view but not in
            // inputView keep their current indicator.
            Confidence = inputView.Confidence;
            View = inputView.View;

            foreach (KeyValuePair<StringKey, EnumData> kvp in inputView.Collection.Dictionary)
            {
                SetAssetViewIndicator(kvp.Key, (ViewIndicator)kvp.Value.Value.Value);
            }
        }

        public DoubleData View
        {
            get
            {
                return m_View;
            }
            set
            {
                // The existing DoubleData is modified in place, so dependants stay subscribed. The
                // value is converted to double, not assigned as an object.
                m_View.Modify((double)value);
            }
        }

        public DoubleData Confidence
        {
            get
            {
                return m_Confidence;
            }
            set
            {
                m_Confidence.Modify((double)value);
            }
        }

        public CollectionData<StringKey, EnumData> Collection
        {
            get
            {
                return m_Collection;
            }
        }
    }

    [Serializable]
    public class BlackLittermanViewCollection : CollectionData<LongKey, BlackLittermanView>
    {
        public BlackLittermanViewCollection()
            : base()
        {
            // The counter only suggests the next key. CreateNewView still probes for a free one.
            m_counter = 0;
        }

        /// <summary>
        /// counter for view generation
        /// </summary>
        private long m_counter;
        /// <summary>
        /// Creates a new unique view.
        /// </summary>
        public BlackLittermanView CreateNewView()
        {
            //First,find a number counter that is not a key.
            while (Contains(m_counter))
            {
                // At long.MaxValue, probing wraps to 0, so keys freed by removed views can be
                // reused.
                if (m_counter < long.MaxValue)
                {
                    ++m_counter;
                }
                else
                {
                    m_counter = 0;
                }
            }
            Add(m_counter, new BlackLittermanView(), false);
            // The post-increment makes the next call start probing just past the key that was
            // used.
            return this[m_counter++];
        }

        /// <summary>
        /// A view is returned once if it names at least one of the given assets. An empty asset
        /// array returns an empty list.
        /// </summary>
        public List<BlackLittermanView> GetAllViews(Asset[] assets)
        {
            List<BlackLittermanView> out_views = new List<BlackLittermanView>();

            //Loop through all our views.
            foreach (var view in Dictionary.Values)
            {
                //For each view, loop through the assets given
                bool addView = false;
                for (int i = 0; i < assets.Length; i++)
                {
                    //If the view contains the asset, then we
                    //will include the view in the output
                    if (view.Collection.Contains(assets[i].AssetModelID))
                    {
                        addView = true;
                        break;
                    }
                }
                //Now, add the view.
                if (addView)
                {
                    out_views.Add(view);
                }
                
            }
            return out_views;
        }
        /// <summary>
        /// Sets the key based on the given full key.
        /// </summary>
        public override void SetKey(string parentKeyString)
        {
            m_Key = parentKeyString + "#BLVC";
            m_LongKey = LongKeyCounter;

            foreach (KeyValuePair<LongKey, BlackLittermanView> kv in Dictionary)
            {
                // Each view is keyed "parent#BLVC#" followed by its LongKey model key.
                kv.Value.SetKey(m_Key + '#' + kv.Key.GetModelKey());
            }
        }

        /// <summary>
        /// Duplicates all of the views and their dependant critical statuses.
        /// </summary>
        public override ObjectModelData Duplicate()
        {
            BlackLittermanViewCollection new_BLVC = new BlackLittermanViewCollection();

            foreach (KeyValuePair<LongKey, BlackLittermanView> kv in Dictionary)
            {
                //Check critical state
                bool isCritical = false;
                // A view's critical flag is read from its dependant record. If there is no record,
                // it is added as non-critical.
                for (int i = 0; i < m_DataDependants.Dependants.Count; i++)
                {
                    if (m_DataDependants.Dependants[i].Object == kv.Value)
                    {
                        isCritical = m_DataDependants.Dependants[i].Critical;
                        break;
                    }
                }
                // Each view is copied (view, confidence and indicators) into a new view, so
                // editing the copy leaves this collection's views as they were.
                BlackLittermanView view = new BlackLittermanView();
                view.Modify(kv.Value);
                new_BLVC.Add(kv.Key, view, isCritical);
            }
            return new_BLVC;
        }
    }
}
