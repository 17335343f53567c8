namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set WealthConfigurationDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WealthConfigurationDataSet : DataSet {
        
        /// <summary>
        /// Each table is added under the name its typed property looks up, so a table renamed in
        /// its constructor makes that property return null.
        /// </summary>
        public WealthConfigurationDataSet() {
            this.DataSetName = "WealthConfigurationDataSet";
            this.Tables.Add(new CashRuleTypesDataTable());
            this.Tables.Add(new WealthRulesDataTable());
            this.Tables.Add(new WealthRuleParameterConfigDataTable());
        }
        
        /// <summary>
        /// The indexer gives null for a missing table name; casting null gives null, not an
        /// exception.
        /// </summary>
        public CashRuleTypesDataTable CashRuleTypes { get { return (CashRuleTypesDataTable)this.Tables["CashRuleTypes"]; } }
        
        public WealthRulesDataTable WealthRules { get { return (WealthRulesDataTable)this.Tables["WealthRules"]; } }
        
        public WealthRuleParameterConfigDataTable WealthRuleParameterConfig { get { return (WealthRuleParameterConfigDataTable)this.Tables["WealthRuleParameterConfig"]; } }
        
        public partial class CashRuleTypesDataTable : TypedTable<CashRuleTypesRow> {
            
            public CashRuleTypesDataTable() : base("CashRuleTypes", b => new CashRuleTypesRow(b)) {
                this.Columns.Add("CashFlowRule", typeof(string));
                // Setting the primary key makes CashFlowRule unique and non-null. Adding a
                // duplicate or null value throws ConstraintException or NoNullAllowedException,
                // and Rows.Find needs this key.
                this.PrimaryKey = new DataColumn[] { this.Columns["CashFlowRule"] };
            }
            
            public DataColumn CashFlowRuleColumn { get { return this.Columns["CashFlowRule"]; } }
            
            public CashRuleTypesRow NewCashRuleTypesRow() { return (CashRuleTypesRow)this.NewRow(); }
            public void AddCashRuleTypesRow(CashRuleTypesRow row) { this.Rows.Add(row); }
            public void RemoveCashRuleTypesRow(CashRuleTypesRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// Returns null when no row has this value.
            /// </summary>
            public CashRuleTypesRow FindByCashFlowRule(string cashFlowRule) { return (CashRuleTypesRow)this.Rows.Find(new object[] { cashFlowRule }); }
        }
        
        public partial class CashRuleTypesRow : DataRow {
            
            internal CashRuleTypesRow(DataRowBuilder rb) : base(rb) { }
            
            public string CashFlowRule { get { return TypedTable<CashRuleTypesRow>.Get<string>(this, "CashFlowRule"); } set { this["CashFlowRule"] = value; } }
        }
        
        public partial class WealthRulesDataTable : TypedTable<WealthRulesRow> {
            
            public WealthRulesDataTable() : base("WealthRules", b => new WealthRulesRow(b)) {
                this.Columns.Add("ID", typeof(int));
                // Order is decimal rather than int, so a rule can hold a value between two others,
                // such as 1.5 between 1 and 2.
                this.Columns.Add("Order", typeof(decimal));
                this.Columns.Add("Description", typeof(string));
                // No DataRelation ties this int column to the string key of CashRuleTypes, so
                // nothing checks that the value names an existing cash rule type.
                this.Columns.Add("CashFlowRuleType", typeof(int));
                // ID is the key, so two rules can never share an ID. FindByID relies on this key.
                this.PrimaryKey = new DataColumn[] { this.Columns["ID"] };
            }
            
            public DataColumn IDColumn { get { return this.Columns["ID"]; } }
            public DataColumn OrderColumn { get { return this.Columns["Order"]; } }
            public DataColumn DescriptionColumn { get { return this.Columns["Description"]; } }
            public DataColumn CashFlowRuleTypeColumn { get { return this.Columns["CashFlowRuleType"]; } }
            
            public WealthRulesRow NewWealthRulesRow() { return (WealthRulesRow)this.NewRow(); }
            public void AddWealthRulesRow(WealthRulesRow row) { this.Rows.Add(row); }
            public void RemoveWealthRulesRow(WealthRulesRow row) { this.Rows.Remove(row); }
            /// <summary>
            /// All values are set before Rows.Add. If the ID is already taken, Add throws and the
            /// new row stays detached.
            /// </summary>
            public WealthRulesRow AddWealthRulesRow(int iD, decimal order, string description, int cashFlowRuleType) {
                WealthRulesRow row = this.NewWealthRulesRow();
                row["ID"] = iD;
                row["Order"] = order;
                row["Description"] = description;
                row["CashFlowRuleType"] = cashFlowRuleType;
                this.Rows.Add(row);
                return row;
            }
            public WealthRulesRow FindByID(int iD) { return (WealthRulesRow)this.Rows.Find(new object[] { iD }); }
        }
        
        public partial class WealthRulesRow : DataRow {
            
            internal WealthRulesRow(DataRowBuilder rb) : base(rb) { }
            
            public int ID { get { return TypedTable<WealthRulesRow>.Get<int>(this, "ID"); } set { this["ID"] = value; } }
            public decimal Order { get { return TypedTable<WealthRulesRow>.Get<decimal>(this, "Order"); } set { this["Order"] = value; } }
            public string Description { get { return TypedTable<WealthRulesRow>.Get<string>(this, "Description"); } set { this["Description"] = value; } }
            public int CashFlowRuleType { get { return TypedTable<WealthRulesRow>.Get<int>(this, "CashFlowRuleType"); } set { this["CashFlowRuleType"] = value; } }
        }
        
        public partial class WealthRuleParameterConfigDataTable : TypedTable<WealthRuleParameterConfigRow> {
            
            public WealthRuleParameterConfigDataTable() : base("WealthRuleParameterConfig", b => new WealthRuleParameterConfigRow(b)) {
                this.Columns.Add("ParameterName", typeof(string));
                // Value and ValueDisplayText are typed object, so each parameter can hold a value
                // of a different type.
                this.Columns.Add("Value", typeof(object));
                this.Columns.Add("ValueDisplayText", typeof(object));
                // ParameterName is unique and non-null, which makes FindByParameterName return at
                // most one row.
                this.PrimaryKey = new DataColumn[] { this.Columns["ParameterName"] };
            }
            
            public DataColumn ParameterNameColumn { get { return this.Columns["ParameterName"]; } }
            public DataColumn ValueColumn { get { return this.Columns["Value"]; } }
            public DataColumn ValueDisplayTextColumn { get { return this.Columns["ValueDisplayText"]; } }
            
            public WealthRuleParameterConfigRow NewWealthRuleParameterConfigRow() { return (WealthRuleParameterConfigRow)this.NewRow(); }
            public void AddWealthRuleParameterConfigRow(WealthRuleParameterConfigRow row) { this.Rows.Add(row); }
            public void RemoveWealthRuleParameterConfigRow(WealthRuleParameterConfigRow row) { this.Rows.Remove(row); }
            public WealthRuleParameterConfigRow AddWealthRuleParameterConfigRow(string parameterName, object value, object valueDisplayText) {
                WealthRuleParameterConfigRow row = this.NewWealthRuleParameterConfigRow();
                row["ParameterName"] = parameterName;
                row["Value"] = value;
                row["ValueDisplayText"] = valueDisplayText;
                this.Rows.Add(row);
                return row;
            }
            /// <summary>
            /// Returns null for an unknown parameter name.
            /// </summary>
            public WealthRuleParameterConfigRow FindByParameterName(string parameterName) { return (WealthRuleParameterConfigRow)this.Rows.Find(new object[] { parameterName }); }
        }
        
        public partial class WealthRuleParameterConfigRow : DataRow {
            
            internal WealthRuleParameterConfigRow(DataRowBuilder rb) : base(rb) { }
            
            public string ParameterName { get { return TypedTable<WealthRuleParameterConfigRow>.Get<string>(this, "ParameterName"); } set { this["ParameterName"] = value; } }
            public object Value { get { return TypedTable<WealthRuleParameterConfigRow>.Get<object>(this, "Value"); } set { this["Value"] = value; } }
            public object ValueDisplayText { get { return TypedTable<WealthRuleParameterConfigRow>.Get<object>(this, "ValueDisplayText"); } set { this["ValueDisplayText"] = value; } }
        }
        
    }
}
