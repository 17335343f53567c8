namespace EvdeNor {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    public class CustomReportSettingsType {
        
        private CustomReportVariablesType customReportVariablesField;
        
        private CustomReportSectionsType reportSectionsField;
        
        private CustomReportSectionConfigsType reportSectionConfigsField;
        
        private CustomReportSelectedPortfolios customReportSelectedPortfoliosField;
        
        private string m_template_nameField;
        
        private string m_template_folderField;
        
        private string m_customLogoPathField;
        
        private bool m_showPageNumbersField;
        
        private bool m_showPageNumbersFieldSpecified;
        
        private string m_pageSizeField;
        
        public CustomReportVariablesType CustomReportVariables {
            get {
                return this.customReportVariablesField;
            }
            set {
                this.customReportVariablesField = value;
            }
        }
        
        public CustomReportSectionsType ReportSections {
            get {
                return this.reportSectionsField;
            }
            set {
                this.reportSectionsField = value;
            }
        }
        
        public CustomReportSectionConfigsType ReportSectionConfigs {
            get {
                return this.reportSectionConfigsField;
            }
            set {
                this.reportSectionConfigsField = value;
            }
        }
        
        public CustomReportSelectedPortfolios CustomReportSelectedPortfolios {
            get {
                return this.customReportSelectedPortfoliosField;
            }
            set {
                this.customReportSelectedPortfoliosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_template_name {
            get {
                return this.m_template_nameField;
            }
            set {
                this.m_template_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_template_folder {
            get {
                return this.m_template_folderField;
            }
            set {
                this.m_template_folderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_customLogoPath {
            get {
                return this.m_customLogoPathField;
            }
            set {
                this.m_customLogoPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool m_showPageNumbers {
            get {
                return this.m_showPageNumbersField;
            }
            set {
                this.m_showPageNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool m_showPageNumbersSpecified {
            get {
                return this.m_showPageNumbersFieldSpecified;
            }
            set {
                this.m_showPageNumbersFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string m_pageSize {
            get {
                return this.m_pageSizeField;
            }
            set {
                this.m_pageSizeField = value;
            }
        }
    }
}
