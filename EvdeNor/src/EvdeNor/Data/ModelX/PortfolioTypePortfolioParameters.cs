namespace EvdeNor.Data.ModelX {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/Document.xsd")]
    public class PortfolioTypePortfolioParameters {
        
        private PortfolioParameterType[] portfolioParameterField;

        [System.Xml.Serialization.XmlElementAttribute("PortfolioParameter")]
        public PortfolioParameterType[] PortfolioParameter {
            get {
                return this.portfolioParameterField;
            }
            set {
                this.portfolioParameterField = value;
            }
        }
    }
}
