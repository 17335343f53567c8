// The parts of the IXDEVIO package schema that WFXMLViewController.designer.cs names and does not hold:
// the portfolios and time-series entries of a package, and the collection and matrix values of the model data.
// In the form xsd.exe gives them, with the members MainViewController writes.

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.modelvendor.example")]
public class IXDEVIOPackageInformationPortfolios {
    
    /// <summary>
    /// Each Portfolio child element becomes one entry, in document order. A null array writes no
    /// Portfolio elements.
    /// </summary>
    private IXDEVIOPackageInformationPortfoliosPortfolio[] PortfolioField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlElementAttribute("Portfolio")]
    public IXDEVIOPackageInformationPortfoliosPortfolio[] Portfolio {
        get {
            return this.PortfolioField;
        }
        set {
            this.PortfolioField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.modelvendor.example")]
public class IXDEVIOPackageInformationPortfoliosPortfolio {
    
    /// <summary>
    /// Collection is written as a child element, not an attribute. A null value writes no element.
    /// </summary>
    private TypeCollectionOMD CollectionField;
    
    /// <summary>
    /// portfolio_id has no Specified partner, so it is always written, as 0 when never set.
    /// </summary>
    private int portfolio_idField;
    
    private string portfolio_nameField;
    
    private bool is_currentField;
    
    /// <summary>
    /// The serializer writes is_current only while is_currentSpecified is true, and sets this flag
    /// when it reads the attribute. Setting is_current alone therefore writes nothing.
    /// </summary>
    private bool is_currentSpecifiedField;
    
    private bool is_benchmarkField;
    
    /// <summary>
    /// is_benchmark follows the same rule: it is written only while is_benchmarkSpecified is true.
    /// </summary>
    private bool is_benchmarkSpecifiedField;
    
    /// <remarks/>
    public TypeCollectionOMD Collection {
        get {
            return this.CollectionField;
        }
        set {
            this.CollectionField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public int portfolio_id {
        get {
            return this.portfolio_idField;
        }
        set {
            this.portfolio_idField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string portfolio_name {
        get {
            return this.portfolio_nameField;
        }
        set {
            this.portfolio_nameField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public bool is_current {
        get {
            return this.is_currentField;
        }
        set {
            this.is_currentField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool is_currentSpecified {
        get {
            return this.is_currentSpecifiedField;
        }
        set {
            this.is_currentSpecifiedField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public bool is_benchmark {
        get {
            return this.is_benchmarkField;
        }
        set {
            this.is_benchmarkField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool is_benchmarkSpecified {
        get {
            return this.is_benchmarkSpecifiedField;
        }
        set {
            this.is_benchmarkSpecifiedField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.modelvendor.example")]
public class IXDEVIOPackageInformationTimeSeries {
    
    /// <summary>
    /// Each Entry child element becomes one array item in document order. A null array writes none.
    /// </summary>
    private IXDEVIOPackageInformationTimeSeriesEntry[] EntryField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlElementAttribute("Entry")]
    public IXDEVIOPackageInformationTimeSeriesEntry[] Entry {
        get {
            return this.EntryField;
        }
        set {
            this.EntryField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.modelvendor.example")]
public class IXDEVIOPackageInformationTimeSeriesEntry {
    
    /// <summary>
    /// These are string attributes; a null value leaves its attribute out of the written XML.
    /// </summary>
    private string file_nameField;
    
    private string file_typeField;
    
    private string sourceField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string file_name {
        get {
            return this.file_nameField;
        }
        set {
            this.file_nameField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string file_type {
        get {
            return this.file_typeField;
        }
        set {
            this.file_typeField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string source {
        get {
            return this.sourceField;
        }
        set {
            this.sourceField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.modelvendor.example")]
public class TypeCollectionOMD {
    
    /// <summary>
    /// Entries are kept as read. Nothing here rejects two CollectionEntry elements with the same
    /// key.
    /// </summary>
    private TypeCollectionOMDCollectionEntry[] CollectionEntryField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlElementAttribute("CollectionEntry")]
    public TypeCollectionOMDCollectionEntry[] CollectionEntry {
        get {
            return this.CollectionEntryField;
        }
        set {
            this.CollectionEntryField = value;
        }
    }
}

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.modelvendor.example")]
public class TypeCollectionOMDCollectionEntry {
    
    /// <summary>
    /// key and value are both plain strings; any typed meaning is left to the code that reads them.
    /// </summary>
    private string keyField;
    
    private string valueField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string key {
        get {
            return this.keyField;
        }
        set {
            this.keyField = value;
        }
    }
    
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
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.modelvendor.example")]
public class TypeDoubleMatrixOMDDoubleMatrix {
    
    /// <summary>
    /// rows and columns are separate attributes from the text in Value, and the serializer does not
    /// check one against the other.
    /// </summary>
    private int rowsField;
    
    private int columnsField;
    
    /// <summary>
    /// Value is the element's text content (XmlText), not an attribute or child element.
    /// </summary>
    private string ValueField;
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public int rows {
        get {
            return this.rowsField;
        }
        set {
            this.rowsField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public int columns {
        get {
            return this.columnsField;
        }
        set {
            this.columnsField = value;
        }
    }
    
    /// <remarks/>
    [global::System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
        get {
            return this.ValueField;
        }
        set {
            this.ValueField = value;
        }
    }
}
