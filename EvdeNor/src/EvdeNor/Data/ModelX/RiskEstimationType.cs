namespace EvdeNor.Data.ModelX {
    using System.Xml.Serialization;
    using Applications.Objects;
    using EvdeNor;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/Document.xsd")]
    public class RiskEstimationType {
        
        private RiskEstimationTypeRiskEstimation[] riskEstimationField;

        [System.Xml.Serialization.XmlElementAttribute("RiskEstimation")]
        public RiskEstimationTypeRiskEstimation[] RiskEstimation {
            get {
                return this.riskEstimationField;
            }
            set {
                this.riskEstimationField = value;
            }
        }
    }
}
