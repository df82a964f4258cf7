/*
 * Request whose DATA holds MESSAGE, TABLE_CD, POS_NOs and a REQUEST_TIME kept as plain text with
 * no format enforced.
 */
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class CallEmployeeRequest : LannoVioZeroMqRequest
    {
        public class CallEmployeeData
        {
            public string MESSAGE { get; set; } = string.Empty;
            /// <summary>
            /// Null unless set, unlike the string fields beside it.
            /// </summary>
            public List<string> POS_NOs { get; set; }
            public string REQUEST_TIME { get; set; } = string.Empty;
            public string TABLE_CD { get; set; } = string.Empty;
        }

        public CallEmployeeData DATA { get; set; }
    }
}
