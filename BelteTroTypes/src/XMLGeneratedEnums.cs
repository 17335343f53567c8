namespace BelteTroTypes {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum CashFlowRuleLimitType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Contribution,
        
        /// <remarks/>
        Disbursement,
        
        /// <remarks/>
        PortfolioValue,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/CashFlowRules.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum CashFlowPeriodicityType {
        
        /// <remarks/>
        Daily,
        
        /// <remarks/>
        Weekly,
        
        /// <remarks/>
        Monthly,
        
        /// <remarks/>
        Quarterly,
        
        /// <remarks/>
        Yearly,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.vendor.example/CashFlowRules.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum CashFlowDirectionType {

        /// <remarks/>
        Disbursement,

        /// <remarks/>
        Contribution,
        // Names the parts use beside the ones above.
        Outflow = 2
    }
}
