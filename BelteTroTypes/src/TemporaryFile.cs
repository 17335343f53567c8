using System;
using System.IO;
using System.Security.Permissions;

namespace BelteTroTypes {
    /// <summary>
    /// Holds a file path and deletes that file on dispose or finalization, unless it was told to
    /// keep it.
    /// </summary>
    [Serializable]
    public class TemporaryFile : IDisposable {
        // To detect redundant calls
        bool IsDisposed = false;
        public string Path
        {
            get { return _Path; }
        }

        private bool _DoNotCleanUpFile;

        private TemporaryFile() { }

        private string _Path;

        public TemporaryFile(string path_to_file)
        {
            this._Path = path_to_file;
            _DoNotCleanUpFile = false; // default to delete the file
        }

        /// <summary>
        /// Pass true to keep the file after disposal.
        /// </summary>
        public TemporaryFile(string path_to_file, bool _CurrentDoNotCleanUpFile)
        {
            this._Path = path_to_file;
            _DoNotCleanUpFile = _CurrentDoNotCleanUpFile; // allow client to specially set
        }

        ~TemporaryFile() {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        public void Dispose() {
            // Do not change this code. Put cleanup code in Dispose(bool disposing).
            Dispose(false);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            // The flag makes every dispose or finalizer run after the first do nothing.
            if (!IsDisposed) {
                // Only call on first call. 
                // Subsequent calls to Dispose are ignored
                IsDisposed = true;

                // Clean up the file
                TryDelete();
            }
        }

        private void TryDelete()
        {
            // IO and access errors during the delete are swallowed, so a locked file stays behind
            // without any notice. A missing file is not an error for File.Delete.
            try
            {
                if (!_DoNotCleanUpFile)
                    System.IO.File.Delete(_Path);
            }
            catch (System.IO.IOException) { }
            catch (System.UnauthorizedAccessException) { }
        }

        /// <summary>
        /// Throws NullReferenceException on a null instance.
        /// </summary>
        public static explicit operator string(TemporaryFile tf) {
            return tf.Path;
        }
    }
}
