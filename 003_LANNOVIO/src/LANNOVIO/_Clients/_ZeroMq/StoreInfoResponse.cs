/*
 * Describes a reply whose DATA is one StoreInfoData object: mostly flat string fields plus lists
 * of KitchenFloorInfo, PosInfo and ShopCornerInfo records. Every string except REGI_FG starts
 * empty, while DATA and the three lists start null, so readers have to check them before use.
 */
using System;
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class StoreInfoResponse : LannoVioZeroMqResponse
    {
        public StoreInfoData DATA { get; set; }

        public class StoreInfoData
        {
            public string ADDRESS { get; set; } = String.Empty;
            public string BIZ_NO { get; set; } = String.Empty;
            public string CLS_LEVEL { get; set; } = String.Empty;
            /// <summary>
            /// Fields such as SERVICE_TIP_RATE and the *_FLAG values are held as strings. Nothing
            /// here parses or checks them, so callers convert them before computing or comparing.
            /// </summary>
            public string CORRECTION_AMOUNT_TYPE { get; set; } = String.Empty;
            public string CORRECTION_TAX_TYPE { get; set; } = String.Empty;
            public string DOUBLE_PORTION_FLAG { get; set; } = String.Empty;
            public string FAX_NO { get; set; } = String.Empty;
            public string HD_SHOP_CD { get; set; } = String.Empty;
            public string KITCHEN_FLOOR_FLAG { get; set; } = String.Empty;
            public List<KitchenFloorInfo> KITCHEN_FLOOR_INFO { get; set; }
            public string LATEST_UPDATE_DATE { get; set; } = String.Empty;
            public string MASTER_LAST_DATE { get; set; } = String.Empty;
            public string LANNOVIO_VER { get; set; } = String.Empty;
            public string MIVEVO_VER { get; set; } = String.Empty;
            public string MIVEVO_VER_SEQ { get; set; } = String.Empty;
            public string OWNER_NM { get; set; } = String.Empty;
            public string SALE_DATE { get; set; } = String.Empty;
            public string SERVICE_TIP_FLAG { get; set; } = String.Empty;
            public string SERVICE_TIP_RATE { get; set; } = String.Empty;
            /// <summary>
            /// SHOP_CD carries the same name as on MasterInfoResponse and ReqConnkeyResponse.
            /// </summary>
            public string SHOP_CD { get; set; } = String.Empty;
            public string SHOP_CORNER_TYPE { get; set; } = String.Empty;
            public string SHOP_NM { get; set; } = String.Empty;
            public string TAX_INCLUDED_FLAG { get; set; } = String.Empty;
            public string TEL_NO { get; set; } = String.Empty;
            public string TIP_INCLUDED_FLAG { get; set; } = String.Empty;
            public string DC_REASON_FLAG { get; set; } = String.Empty;

            public List<PosInfo> POS_INFO { get; set; }
            /// <summary>
            /// Unlike its sibling strings, REGI_FG has no initializer, so it reads null, not empty,
            /// until set.
            /// </summary>
            public string REGI_FG { get; set; }
            public List<ShopCornerInfo> SHOP_CORNER_INFO { get; set; }
            public class KitchenFloorInfo
            {
                public string FLOOR_NO { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }
            public class PosInfo
            {
                public string POS_NO { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }
            public class ShopCornerInfo
            {
                /// <summary>
                /// Each corner has its own BIZ_NO, held apart from the shop-level BIZ_NO above.
                /// </summary>
                public string BIZ_NO { get; set; } = String.Empty;
                /// <summary>
                /// CORNER_CD shares its name with the CORNER_CD on MasterInfoResponse's ProdInfo
                /// records.
                /// </summary>
                public string CORNER_CD { get; set; } = String.Empty;
                public string CORNER_NM { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }
        }
    }
}
