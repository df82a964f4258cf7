using System.Collections.Generic;

namespace App.Domain
{
    internal class FileList
    {
        private List<FileEntry> files;

        internal List<FileEntry> GetFiles()
        {
            return this.files;
        }

        internal void SetFiles(List<FileEntry> value)
        {
            this.files = value;
        }

        internal FileList()
        {
            this.SetFiles(new List<FileEntry>());
        }

        internal class FileEntry
        {
            private string name;
            private string hash;
            private bool enabled;

            internal string GetName()
            {
                return this.name;
            }

            internal void SetName(string value)
            {
                this.name = value;
            }

            internal string GetHash()
            {
                return this.hash;
            }

            internal void SetHash(string value)
            {
                this.hash = value;
            }

            internal bool GetEnabled()
            {
                return this.enabled;
            }

            internal void SetEnabled(bool value)
            {
                this.enabled = value;
            }
        }
    }
}
