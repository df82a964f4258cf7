/*
 * Shapes the update server's JSON reply for Newtonsoft.Json. It holds a status, a message and
 * details; the details give the name, version, changelog and a list of files, each with a name,
 * hash, size and download URL. Every class is marked to serialize its private fields, so JSON keys
 * bind to the field names rather than to the Get/Set methods.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace App.Domain
{
    [JsonObject(MemberSerialization.Fields)]
    internal class UpdateResponse
    {
        /// <summary>
        /// The update check lowercases this value; a reply without a status leaves it null, and the
        /// check then throws, catches the exception and queues nothing.
        /// </summary>
        private string status;
        private string message;
        /// <summary>
        /// Read only when the status is OK; if details are missing at that point, the check
        /// likewise ends in a caught exception.
        /// </summary>
        private UpdateDetails details;

        internal string GetStatus()
        {
            return this.status;
        }

        internal void SetStatus(string value)
        {
            this.status = value;
        }

        internal string GetMessage()
        {
            return this.message;
        }

        internal void SetMessage(string value)
        {
            this.message = value;
        }

        internal UpdateDetails GetDetails()
        {
            return this.details;
        }

        internal void SetDetails(UpdateDetails value)
        {
            this.details = value;
        }

        [JsonObject(MemberSerialization.Fields)]
        internal class UpdateFile
        {
            /// <summary>
            /// Joined to the startup folder for the hash comparison and to the update folder for
            /// the download; names that resolve outside those folders are skipped or rejected.
            /// </summary>
            private string fileName;
            /// <summary>
            /// Must be the uppercase hex MD5 of the file content to match, because the local hash
            /// is built that way and compared case-sensitively.
            /// </summary>
            private string hash;
            private string size;
            /// <summary>
            /// Passed to Uri, so it must be an absolute URL; a relative one throws and stops the
            /// download sequence.
            /// </summary>
            private string url;

            internal string GetFileName()
            {
                return this.fileName;
            }

            internal void SetFileName(string value)
            {
                this.fileName = value;
            }

            internal string GetHash()
            {
                return this.hash;
            }

            internal void SetHash(string value)
            {
                this.hash = value;
            }

            internal string GetSize()
            {
                return this.size;
            }

            internal void SetSize(string value)
            {
                this.size = value;
            }

            internal string GetUrl()
            {
                return this.url;
            }

            internal void SetUrl(string value)
            {
                this.url = value;
            }
        }

        [JsonObject(MemberSerialization.Fields)]
        internal class UpdateDetails
        {
            private string name;
            private string version;
            private string changelog;
            /// <summary>
            /// If a reply lacks this list, the check throws when it counts the list, before any
            /// file is queued.
            /// </summary>
            private List<UpdateFile> files;

            internal string GetName()
            {
                return this.name;
            }

            internal void SetName(string value)
            {
                this.name = value;
            }

            internal string GetVersion()
            {
                return this.version;
            }

            internal void SetVersion(string value)
            {
                this.version = value;
            }

            internal string GetChangelog()
            {
                return this.changelog;
            }

            internal void SetChangelog(string value)
            {
                this.changelog = value;
            }

            internal List<UpdateFile> GetFiles()
            {
                return this.files;
            }

            internal void SetFiles(List<UpdateFile> value)
            {
                this.files = value;
            }
        }
    }
}
