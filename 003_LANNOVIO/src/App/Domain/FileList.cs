/*
 * Holds a mutable list of FileEntry items, each pairing a target string and a message string with
 * an enabled flag. The constructor starts the list empty, so GetMessages returns null only if
 * SetMessages is later given null.
 */
using System.Collections.Generic;

namespace App.Domain
{
    internal class FileList
    {
        /// <summary>
        /// GetMessages returns this same list object, so callers that add to or remove from it
        /// change this FileList directly.
        /// </summary>
        private List<FileEntry> messages;

        internal List<FileEntry> GetMessages()
        {
            return this.messages;
        }

        internal void SetMessages(List<FileEntry> value)
        {
            this.messages = value;
        }

        internal FileList()
        {
            this.SetMessages(new List<FileEntry>());
        }

        /// <summary>
        /// One entry; all three fields start at their defaults (null, null, false) until the
        /// setters are called.
        /// </summary>
        internal class FileEntry
        {
            private string target;
            private string message;
            private bool enabled;

            internal string GetTarget()
            {
                return this.target;
            }

            internal void SetTarget(string value)
            {
                this.target = value;
            }

            internal string GetMessage()
            {
                return this.message;
            }

            internal void SetMessage(string value)
            {
                this.message = value;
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
