/*
 * Carries DATA as a list of OrderInfoData, which is null until assigned because it has no
 * initializer.
 */
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class OrderInfoResponse : LannoVioZeroMqResponse
    {
        public List<OrderInfoData> DATA { get; set; }
    }
}
