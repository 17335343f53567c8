namespace EvdeNor {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    public class CashFlowsType {
        
        private string m_cashflowsField;
        
        private string m_dispersementsField;
        
        private string m_noteField;
        
        private string m_contributionPercentField;
        
        private string m_disbursementPercentField;
        
        private string m_notesPercentField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_cashflows {
            get {
                return this.m_cashflowsField;
            }
            set {
                this.m_cashflowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_dispersements {
            get {
                return this.m_dispersementsField;
            }
            set {
                this.m_dispersementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_note {
            get {
                return this.m_noteField;
            }
            set {
                this.m_noteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_contributionPercent {
            get {
                return this.m_contributionPercentField;
            }
            set {
                this.m_contributionPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_disbursementPercent {
            get {
                return this.m_disbursementPercentField;
            }
            set {
                this.m_disbursementPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_notesPercent {
            get {
                return this.m_notesPercentField;
            }
            set {
                this.m_notesPercentField = value;
            }
        }
    }
}
