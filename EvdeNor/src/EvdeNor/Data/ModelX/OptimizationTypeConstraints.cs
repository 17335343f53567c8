namespace EvdeNor.Data.ModelX {
    using System.Xml.Serialization;
    using Applications.Objects;
    using EvdeNor;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/Document.xsd")]
    public class OptimizationTypeConstraints {
        
        private GroupDefinitionsType groupDefinitionsField;
        
        private WeightsBoundsType weightsBoundsField;
        
        private PortfolioConstraintsType portfolioConstraintsField;
        
        private AssetConstraintsType assetConstraintsField;
        
        private GroupConstraintsType groupConstraintsField;

        public GroupDefinitionsType GroupDefinitions {
            get {
                return this.groupDefinitionsField;
            }
            set {
                this.groupDefinitionsField = value;
            }
        }
        
        public WeightsBoundsType WeightsBounds {
            get {
                return this.weightsBoundsField;
            }
            set {
                this.weightsBoundsField = value;
            }
        }

        public PortfolioConstraintsType PortfolioConstraints {
            get {
                return this.portfolioConstraintsField;
            }
            set {
                this.portfolioConstraintsField = value;
            }
        }

        public AssetConstraintsType AssetConstraints {
            get {
                return this.assetConstraintsField;
            }
            set {
                this.assetConstraintsField = value;
            }
        }

        public GroupConstraintsType GroupConstraints {
            get {
                return this.groupConstraintsField;
            }
            set {
                this.groupConstraintsField = value;
            }
        }
    }
}
