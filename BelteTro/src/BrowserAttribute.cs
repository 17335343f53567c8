/*
 * Describes one browsable attribute as a name, a System.Type for its values and a
 * TBrowserAttribute tag, kept in three fields that are read both through the interface getter
 * methods and through read-write properties. Both constructors set the value type to string, so
 * other types have to be assigned through Type afterwards.
 */
using BelteTroTypes;

namespace BelteTro
{
    public class BrowserAttribute : IBrowserAttribute
    {
        /// <summary>
        /// Defaults to a string-typed SeriesName attribute with an empty name.
        /// </summary>
        public BrowserAttribute()
        {
            m_Name = "";
            m_Type = "".GetType();
            m_EnumType = TBrowserAttribute.SeriesName;
        }

        /// <summary>
        /// The name is the enum member's name, so it matches the tag until Name is reassigned.
        /// </summary>
        public BrowserAttribute(TBrowserAttribute attType)
        {
            m_Name = attType.ToString();
            m_Type = "".GetType();
            m_EnumType = attType;
        }

        public string GetAttributeName()
        {
            return m_Name;
        }

        public System.Type GetAttributeType()
        {
            return m_Type;
        }

        public TBrowserAttribute GetAttributeNameEnum()
        {
            return m_EnumType;
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public System.Type Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        public TBrowserAttribute EnumType
        {
            get { return m_EnumType; }
            set { m_EnumType = value; }
        }

        // Private Fields
        private string m_Name;
        private System.Type m_Type;
        private TBrowserAttribute m_EnumType;
    }
}
