using System.Collections.Generic;
using LANNOVIO._Clients._ZeroMq;
using App.Records;

namespace App.Domain {
    /// <summary>
    /// Result of an operation sent over the message channel. The three lists start empty, and the
    /// setters store whatever list they are given, so a list can become null.
    /// </summary>
    public class OperationResult
    {

        private EOKDcResultCode error_code;

        private string msg = a.ColumnNames.ems();

        private MixedOptions m_info;            //부분 소거 세부정보

        private List<TextOptions> m_info_json = new List<TextOptions>();

        private List<LabelOptions> m_info_lot = new List<LabelOptions>(); //roll_num, length 저장 위한 List

        private List<Profile> m_info_image = new List<Profile>();

        internal EOKDcResultCode GetResultCode() { return error_code; }

        internal void SetResultCode(EOKDcResultCode value) { error_code = value; }

        internal string GetMessage() { return msg; }

        internal void SetMessage(string value) { msg = value; }

        /// <summary>
        /// Returns null until SetHeader is called.
        /// </summary>
        internal MixedOptions GetHeader() { return m_info; }

        internal void SetHeader(MixedOptions value) { m_info = value; }

        internal List<TextOptions> GetItems() { return m_info_json; }

        /// <summary>
        /// The three SetEntries overloads are chosen by list element type. This one replaces the
        /// list read by GetItems, not GetEntries.
        /// </summary>
        internal void SetEntries(List<TextOptions> value) { m_info_json = value; }

        internal List<LabelOptions> GetEntries() { return m_info_lot; }

        internal void SetEntries(List<LabelOptions> value) { m_info_lot = value; }

        internal List<Profile> GetRecords() { return m_info_image; }

        internal void SetEntries(List<Profile> value) { m_info_image = value; }
    }
}
