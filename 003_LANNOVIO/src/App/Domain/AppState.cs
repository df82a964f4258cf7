using System;
using System.Collections.Generic;
using System.Configuration;

namespace App.Domain
{
    public static class AppState
    {
        /// <summary>
        /// Program settings: mode, switches, external codes and the per-code settings map.
        /// </summary>
        public static class ConfigData
        {
            private static int mode;
            private static bool active;
            private static bool standalone;
            private static bool externalOrder;
            private static bool qrOrderEnabled;
            private static string[] dbAccount = new string[] { "", "", "" };
            private static List<string> externalCodes = new List<string>();
            private static Dictionary<Tuple<string, string>, string> codeSettings = new Dictionary<Tuple<string, string>, string>();

            internal static int GetMode() { return mode; }

            internal static bool IsActive() { return active; }
            internal static void SetActive(bool value) { active = value; }

            internal static bool IsStandalone() { return standalone; }
            internal static void SetStandalone(bool value) { standalone = value; }

            internal static bool IsExternalOrder() { return externalOrder; }
            internal static void SetExternalOrder(bool value) { externalOrder = value; }

            internal static bool IsQrOrderEnabled() { return qrOrderEnabled; }

            internal static string[] GetDbAccount() { return dbAccount; }

            internal static List<string> GetExternalCodes() { return externalCodes; }

            internal static Dictionary<Tuple<string, string>, string> GetExternalCodeSettings() { return codeSettings; }

            // Addresses of the TableQR and MiveVo services and of the log broker, from App.config.
            internal static string GetTableQrUrl() { return ConfigurationManager.AppSettings["TableQrUrl"]; }
            internal static string GetMiveVoUrl() { return ConfigurationManager.AppSettings["MiveVoUrl"]; }
            internal static string GetLogHost() { return ConfigurationManager.AppSettings["LogHost"]; }
        }

        /// <summary>
        /// POS and shop state read from the POS database and the INI file.
        /// </summary>
        public static class SchemaNames
        {
            private static string shopCode;
            private static string posNo;
            private static string saleDate;
            private static bool posAlive;
            private static string terminalId;
            private static string posPath;
            private static string vanCode;
            private static string vanName;
            private static string vanTerminalNo;
            private static string bizNo;
            private static string ownerName;
            private static string shopName;
            private static string telNo;
            private static string faxNo;
            private static string clsLevel;
            private static string address;
            private static string addressDetail;
            private static string hqShopCode;
            private static string dbHost;
            private static bool remoteDb;
            private static string employeeNo;
            private static string serviceId;
            private static string posType;
            private static string posKind;
            private static string posState;
            private static string reloadCommand;
            private static string resultMessage;
            private static string resultFlag;
            private static string defaultResultFlag;
            private static string userSchema;
            private static string atmValue;
            private static string atrValue;
            private static string auaValue;
            private static string atoValue;
            private static string atqValue;
            private static List<string> allPosNos = new List<string>();
            private static List<string> displayNames = new List<string>();
            private static Dictionary<int, string> settings = new Dictionary<int, string>();
            private static Dictionary<string, string> cardKeys = new Dictionary<string, string>();
            private static Dictionary<string, string> payCompanyKeys = new Dictionary<string, string>();
            private static Dictionary<string, string> tableNames = new Dictionary<string, string>();

            internal static string GetShopCode() { return shopCode; }
            internal static string SHOP_CD { get { return GetShopCode(); } }
            internal static void SetShopCode(string value) { shopCode = value; }

            internal static string GetPosNo() { return posNo; }
            internal static void SetPosNo(string value) { posNo = value; }

            internal static string GetSaleDate() { return saleDate; }

            internal static bool IsPosAlive() { return posAlive; }
            internal static void SetPosAlive(bool value) { posAlive = value; }

            internal static void SetTerminalId(string value) { terminalId = value; }
            internal static void SetPosPath(string value) { posPath = value; }

            internal static string GetVanCode() { return vanCode; }

            internal static string GetVanName() { return vanName; }
            internal static void SetVanName(string value) { vanName = value; }

            internal static string GetVanTerminalNo() { return vanTerminalNo; }
            internal static void SetVanTerminalNo(string value) { vanTerminalNo = value; }

            internal static string GetBizNo() { return bizNo; }
            internal static void SetBizNo(string value) { bizNo = value; }

            internal static string GetOwnerName() { return ownerName; }
            internal static void SetOwnerName(string value) { ownerName = value; }

            internal static string GetShopName() { return shopName; }

            internal static string GetTelNo() { return telNo; }

            internal static string GetFaxNo() { return faxNo; }
            internal static string GetClsLevel() { return clsLevel; }

            internal static string GetAddress() { return address; }
            internal static void SetAddress(string value) { address = value; }

            internal static string GetAddressDetail() { return addressDetail; }
            internal static void SetAddressDetail(string value) { addressDetail = value; }

            internal static string GetHqShopCode() { return hqShopCode; }
            internal static void SetHqShopCode(string value) { hqShopCode = value; }

            internal static string GetDbHost() { return dbHost; }
            internal static void SetDbHost(string value) { dbHost = value; }

            internal static bool IsRemoteDb() { return remoteDb; }

            internal static void atm(string value) { atmValue = value; }
            internal static void atr(string value) { atrValue = value; }
            internal static void aua(string value) { auaValue = value; }
            internal static void ato(string value) { atoValue = value; }
            internal static void atq(string value) { atqValue = value; }

            internal static string EmployeeNo() { return employeeNo; }
            internal static string GetServiceId() { return serviceId; }
            internal static string GetPosType() { return posType; }
            internal static string GetPosKind() { return posKind; }
            internal static string GetReloadCommand() { return reloadCommand; }
            internal static string DefaultResultMessage() { return resultMessage; }
            internal static string GetResultFlag() { return resultFlag; }
            internal static string GetDefaultResultFlag() { return defaultResultFlag; }
            internal static string UserSchema() { return userSchema; }

            internal static string GetPosState() { return posState; }

            internal static string GetTimestamp() { return DateTime.Now.ToString("yyyyMMddHHmmss"); }

            internal static List<string> GetAllPosNos() { return allPosNos; }

            internal static List<string> GetDisplayNames() { return displayNames; }

            internal static Dictionary<int, string> Settings() { return settings; }

            internal static Dictionary<string, string> GetCardKeys() { return cardKeys; }

            internal static Dictionary<string, string> GetPayCompanyKeys() { return payCompanyKeys; }

            internal static Dictionary<string, string> GetTableNames() { return tableNames; }
        }
    }
}
