/*
 * Wraps DATA, whose TABLEUSE list holds TableUse records of five strings that start empty. DATA
 * and TABLEUSE are both null until assigned.
 */
using System;
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class TableStateInfoResponse : LannoVioZeroMqResponse
    {
        public TableStateInfoData DATA { get; set; }

        public class TableStateInfoData
        {
            public List<TableUse> TABLEUSE { get; set; }

            public class TableUse
            {
                public string LOCK_FG { get; set; } = String.Empty;
                /// <summary>
                /// TABLE_CD also appears on MasterInfoResponse's TableInfo and on ReqOrderData.
                /// </summary>
                public string TABLE_CD { get; set; } = String.Empty;
                public string TABLE_GR_CD { get; set; } = String.Empty;
                public string TABLE_GR_NM { get; set; } = String.Empty;
                public string TABLE_NM { get; set; } = String.Empty;
            }
        }
    }
}
