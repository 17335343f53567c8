[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.modelvendor.example")]
[global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.modelvendor.example", IsNullable=false)]
public class IXDEVIOPackageInformation {
    
    private IXDEVIOPackageInformationAssets assetsField;
    
    private IXDEVIOPackageInformationPortfolios portfoliosField;
    
    private IXDEVIOPackageInformationTimeSeries timeSeriesField;
    
    private double processingTimeField;
    
    /// <remarks/>
    public IXDEVIOPackageInformationAssets Assets {
        get {
            return this.assetsField;
        }
        set {
            this.assetsField = value;
        }
    }
    
    /// <remarks/>
    public IXDEVIOPackageInformationPortfolios Portfolios {
        get {
            return this.portfoliosField;
        }
        set {
            this.portfoliosField = value;
        }
    }
    
    /// <remarks/>
    public IXDEVIOPackageInformationTimeSeries TimeSeries {
        get {
            return this.timeSeriesField;
        }
        set {
            this.timeSeriesField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public double ProcessingTime {
        get {
            return this.processingTimeField;
        }
        set {
            this.processingTimeField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.modelvendor.example")]
public class IXDEVIOPackageInformationAssets {
    
    private IXDEVIOPackageInformationAssetsAsset[] assetField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlElementAttribute("Asset")]
    public IXDEVIOPackageInformationAssetsAsset[] Asset {
        get {
            return this.assetField;
        }
        set {
            this.assetField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.modelvendor.example")]
public class IXDEVIOPackageInformationAssetsAsset {
    
    private string asset_idField;
    
    private string display_nameField;
    
    private int display_orderField;
    
    private double risk_estimateField;
    
    private double return_estimateField;
    
    private string correlationsField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string asset_id {
        get {
            return this.asset_idField;
        }
        set {
            this.asset_idField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string display_name {
        get {
            return this.display_nameField;
        }
        set {
            this.display_nameField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public int display_order {
        get {
            return this.display_orderField;
        }
        set {
            this.display_orderField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public double risk_estimate {
        get {
            return this.risk_estimateField;
        }
        set {
            this.risk_estimateField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public double return_estimate {
        get {
            return this.return_estimateField;
        }
        set {
            this.return_estimateField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string correlations {
        get {
            return this.correlationsField;
        }
        set {
            this.correlationsField = value;
        }
    }
}
/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.modelvendor.example")]
public class TypeStringOMD {
    
    private string valueField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.modelvendor.example")]
public class TypeDateOMD {
    
    private string valueField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.modelvendor.example")]
public class TypeIntOMD {
    
    private int valueField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public int value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.modelvendor.example")]
public class TypeEnumOMD {
    
    private TypeEnumOMDEnumValue enumValueField;
    
    /// <remarks/>
    public TypeEnumOMDEnumValue EnumValue {
        get {
            return this.enumValueField;
        }
        set {
            this.enumValueField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.modelvendor.example")]
public class TypeEnumOMDEnumValue {
    
    private string valueField;
    
    private string enumTypeField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string EnumType {
        get {
            return this.enumTypeField;
        }
        set {
            this.enumTypeField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.modelvendor.example")]
public class TypeDoubleMatrixOMD {
    
    private TypeDoubleMatrixOMDDoubleMatrix doubleMatrixField;
    
    /// <remarks/>
    public TypeDoubleMatrixOMDDoubleMatrix DoubleMatrix {
        get {
            return this.doubleMatrixField;
        }
        set {
            this.doubleMatrixField = value;
        }
    }
}
