// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace Brasanor.Selrazo.Tims.Document.File.Zip
{
    /// <summary>
    /// Named streams of a document: data written under a path is read back under the same path
    /// </summary>
    public class DocStreamController : IDisposable
    {
        #region ----- Variable -----
        /// <summary>Entries by name (a stream still open for writing is read as far as written)</summary>
        private readonly Dictionary<string, MemoryStream> moEntries = new Dictionary<string, MemoryStream>(StringComparer.OrdinalIgnoreCase);
        #endregion

        #region ----- Property -----
        /// <summary>Entry names</summary>
        public IEnumerable<string> EntryNames { get { return moEntries.Keys; } }
        #endregion

        #region ----- Method -----
        /// <summary>Stream that writes the entry (replacing it)</summary>
        public Stream GetWriter(string sPath)
        {
            EntryStream oStream = new EntryStream(this);
            moEntries[EntryName(sPath)] = oStream;
            OnEntryOpened();
            return oStream;
        }

        /// <summary>Stream that reads the entry (null when the document has no such entry)</summary>
        public Stream GetReader(string sPath)
        {
            MemoryStream oStream;
            if (!moEntries.TryGetValue(EntryName(sPath), out oStream)) return null;
            return new MemoryStream(oStream.ToArray(), false);
        }

        /// <summary>Whether the entry exists</summary>
        public bool Exists(string sPath)
        {
            return moEntries.ContainsKey(EntryName(sPath));
        }

        /// <summary>Entry contents by name</summary>
        protected Dictionary<string, byte[]> GetEntries()
        {
            Dictionary<string, byte[]> oResult = new Dictionary<string, byte[]>();
            foreach (KeyValuePair<string, MemoryStream> oPair in moEntries) oResult.Add(oPair.Key, oPair.Value.ToArray());
            return oResult;
        }

        /// <summary>Replaces every entry</summary>
        protected void SetEntries(Dictionary<string, byte[]> oEntries)
        {
            moEntries.Clear();
            foreach (KeyValuePair<string, byte[]> oPair in oEntries) moEntries[oPair.Key] = new MemoryStream(oPair.Value);
        }

        /// <summary>An entry's writer was opened</summary>
        protected virtual void OnEntryOpened()
        {
        }

        /// <summary>An entry's writer was closed</summary>
        protected virtual void OnEntryClosed()
        {
        }

        /// <summary>Releases the controller</summary>
        public virtual void Dispose()
        {
        }

        /// <summary>Entry name of a path: '/' separated, without leading separator</summary>
        private static string EntryName(string sPath)
        {
            return sPath.Replace('\\', '/').TrimStart('/');
        }
        #endregion

        /// <summary>
        /// Writer of an entry: tells the controller when closed
        /// </summary>
        private class EntryStream : MemoryStream
        {
            /// <summary>Owner</summary>
            private DocStreamController moOwner;

            /// <summary>Constructor</summary>
            public EntryStream(DocStreamController oOwner)
            {
                moOwner = oOwner;
            }

            /// <summary>Closes once</summary>
            protected override void Dispose(bool tDisposing)
            {
                base.Dispose(tDisposing);
                DocStreamController oOwner = moOwner;
                moOwner = null;
                oOwner?.OnEntryClosed();
            }
        }
    }
}
