namespace ElbeDex.GUIUtilities {
    public partial class ErrorHandlerDataSet {

        public ErrorHandlerDataSet() {
        }

        private class MessagesDataTable {
            #region Constructor

            public MessagesDataTable() {
            }

            #endregion
        }
    }
}
