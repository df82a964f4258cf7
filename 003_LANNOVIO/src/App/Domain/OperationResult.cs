/*
 * Carries one operation's outcome (a result code, a message, an optional header and three lists),
 * each exposed through a plain getter/setter pair with no checks or links between them.
 */
using System.Collections.Generic;
using LANNOVIO._Clients._ZeroMq;
using App.Records;

namespace App.Domain {
    public class OperationResult
    {

        /// <summary>
        /// Holds the enum's default (zero) value until SetResultCode is called.
        /// </summary>
        private EOKDcResultCode error_code;

        /// <summary>
        /// Evaluated once per instance at construction; GetMessage returns it until SetMessage
        /// replaces it.
        /// </summary>
        private string msg = a.ColumnNames.ems();

        /// <summary>
        /// Stays null until SetHeader is called, so readers must check it.
        /// </summary>
        private MixedOptions header;            //부분 소거 세부정보

        /// <summary>
        /// The lists start empty, not null, and getters hand out the live list, so callers adding
        /// to it change this object.
        /// </summary>
        private List<TextOptions> items = new List<TextOptions>();

        private List<LabelOptions> entries = new List<LabelOptions>(); //roll_num, length 저장 위한 List

        private List<Profile> records = new List<Profile>();

        internal EOKDcResultCode GetResultCode() { return error_code; }

        internal void SetResultCode(EOKDcResultCode value) { error_code = value; }

        internal string GetMessage() { return msg; }

        internal void SetMessage(string value) { msg = value; }

        internal MixedOptions GetHeader() { return header; }

        internal void SetHeader(MixedOptions value) { header = value; }

        internal List<TextOptions> GetItems() { return items; }

        /// <summary>
        /// Replaces the list read by GetItems; SetEntries and SetRecords replace the other two
        /// lists.
        /// </summary>
        internal void SetItems(List<TextOptions> value) { items = value; }

        internal List<LabelOptions> GetEntries() { return entries; }

        /// <summary>
        /// Stores the reference as given; passing null makes GetEntries return null.
        /// </summary>
        internal void SetEntries(List<LabelOptions> value) { entries = value; }

        internal List<Profile> GetRecords() { return records; }

        internal void SetRecords(List<Profile> value) { records = value; }
    }
}
