namespace ElbeDex.GUIUtilities {
    public partial class ErrorHandlerDataSet {

        public ErrorHandlerDataSet() {
            this.InitClass();
        }

        public partial class MessagesDataTable {
            #region Constructor

            public MessagesDataTable() {
                this.InitClass();
            }

            #endregion
        }
    }
}
