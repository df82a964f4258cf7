/*
 * Forwards work to shared client registries: one method passes three strings to the copy-data
 * sender registered for the MIVEVO_Program target, the other turns a JSON body into a table-clear
 * request for the TableQr REST client, sent only when a setting allows it.
 */
using a;
using App.Domain;
using Records;
using App.Records;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using LANNOVIO._Clients;
using LANNOVIO._Clients._CopyData;
using LANNOVIO._Clients._RestSharp.GPInterface;
using LANNOVIO._Clients._RestSharp.TableQr;
using Newtonsoft.Json.Linq;
using LANNOVIO._Clients._RestSharp;
using LANNOVIO._Clients._ZeroMq;

namespace App.Domain
{
	public partial class OrderDispatcher
	{
		public static async Task SendCopyDataToPosAsync(string firstText, string secondText, string thirdText)
		{
			await ((CopyDataSender)copyDataTargets[ECopyDataTargetType.MIVEVO_Program]).ejn(firstText, secondText, thirdText);
		}

		public static async Task ClearTablesAsync(JObject requestBody)
		{
			// Setting 204 must convert to exactly 1; a missing entry falls back to
			// ColumnNames.fau(), and any other value returns without sending.
			if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 204) ?? ColumnNames.fau()) != 1)
			{
				return;
			}
			await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendOrdersShopsTablesClearAsync(requestBody.ToObject<OrdersShopsTablesClearRequest>());
		}
	}
}
