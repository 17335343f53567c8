namespace EvdeNor.Datasets {
    using System;
    using System.Data;
    
    
    /// <summary>Typed data set CorrelationsDataSet: the tables, columns and rows its controllers and forms use.</summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CorrelationsDataSet : DataSet {
        
        public CorrelationsDataSet() {
            this.DataSetName = "CorrelationsDataSet";
        }
        
    }
}
