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
            internal static int asc() { return GetMode(); }

            internal static bool arz() { return active; }
            internal static void SetActive(bool value) { active = value; }

            internal static bool IsStandalone() { return standalone; }
            internal static bool ary() { return IsStandalone(); }
            internal static void SetStandalone(bool value) { standalone = value; }

            internal static bool arw() { return externalOrder; }
            internal static void SetExternalOrder(bool value) { externalOrder = value; }

            internal static bool IsQrOrderEnabled() { return qrOrderEnabled; }
            internal static bool arx() { return IsQrOrderEnabled(); }

            internal static string[] aru() { return dbAccount; }

            internal static List<string> GetExternalCodes() { return externalCodes; }
            internal static List<string> arv() { return GetExternalCodes(); }
            internal static List<string> TerminalIds() { return GetExternalCodes(); }

            internal static Dictionary<Tuple<string, string>, string> TerminalSettings() { return codeSettings; }
            internal static Dictionary<Tuple<string, string>, string> asa() { return TerminalSettings(); }
            internal static Dictionary<Tuple<string, string>, string> GetAuthorizedConfigurations() { return TerminalSettings(); }
            internal static Dictionary<Tuple<string, string>, string> GetPrintOptions() { return TerminalSettings(); }
            internal static Dictionary<Tuple<string, string>, string> GetServiceCodes() { return TerminalSettings(); }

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
            private static string vanKind;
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
            private static List<string> targets = new List<string>();
            private static List<string> displayNames = new List<string>();
            private static Dictionary<int, string> settings = new Dictionary<int, string>();
            private static Dictionary<string, string> cardKeys = new Dictionary<string, string>();
            private static Dictionary<string, string> payCompanyKeys = new Dictionary<string, string>();
            private static Dictionary<string, string> tableNames = new Dictionary<string, string>();

            internal static string GetShopCode() { return shopCode; }
            internal static string aue() { return GetShopCode(); }
            internal static string SHOP_CD { get { return GetShopCode(); } }
            internal static void SetShopCode(string value) { shopCode = value; }

            internal static string GetPosNo() { return posNo; }
            internal static string aub() { return GetPosNo(); }
            internal static string PosNo() { return GetPosNo(); }
            internal static string GetKioskCode() { return GetPosNo(); }
            internal static string GetDefaultPosNo() { return GetPosNo(); }
            internal static void SetPosNo(string value) { posNo = value; }
            internal static void aub(string value) { SetPosNo(value); }

            internal static string GetSaleDate() { return saleDate; }
            internal static string auh() { return GetSaleDate(); }
            internal static string SaleDate() { return GetSaleDate(); }
            internal static string GetBusinessDate() { return GetSaleDate(); }

            internal static bool IsPosAlive() { return posAlive; }
            internal static bool atw() { return IsPosAlive(); }
            internal static void SetPosAlive(bool value) { posAlive = value; }
            internal static void atl(bool value) { SetPosAlive(value); }

            internal static void SetTerminalId(string value) { terminalId = value; }
            internal static void SetPosPath(string value) { posPath = value; }

            internal static string GetVanCode() { return vanCode; }
            internal static string aul() { return GetVanCode(); }

            internal static string GetVanKind() { return vanKind; }
            internal static string auc() { return GetVanKind(); }
            internal static string GetVanName() { return GetVanKind(); }
            internal static void auc(string value) { vanKind = value; }

            internal static string GetVanTerminalNo() { return vanTerminalNo; }
            internal static string aud() { return GetVanTerminalNo(); }
            internal static string GetVanTermNo() { return GetVanTerminalNo(); }
            internal static void aud(string value) { vanTerminalNo = value; }

            internal static string GetBizNo() { return bizNo; }
            internal static string atn() { return GetBizNo(); }
            internal static string BusinessNo() { return GetBizNo(); }
            internal static void atn(string value) { bizNo = value; }

            internal static string GetOwnerName() { return ownerName; }
            internal static string atz() { return GetOwnerName(); }
            internal static void atz(string value) { ownerName = value; }

            internal static string GetShopName() { return shopName; }
            internal static string aug() { return GetShopName(); }

            internal static string GetTelNo() { return telNo; }
            internal static string auk() { return GetTelNo(); }

            internal static string ats() { return faxNo; }
            internal static string atp() { return clsLevel; }

            internal static string GetAddress() { return address; }
            internal static string atj() { return GetAddress(); }
            internal static void atj(string value) { address = value; }

            internal static string GetAddressDetail() { return addressDetail; }
            internal static string atk() { return GetAddressDetail(); }
            internal static void atk(string value) { addressDetail = value; }

            internal static string att() { return hqShopCode; }
            internal static void att(string value) { hqShopCode = value; }

            internal static string aty() { return dbHost; }
            internal static void aty(string value) { dbHost = value; }

            internal static bool atu() { return remoteDb; }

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
            internal static string GetPosFinalizeState() { return GetPosState(); }
            internal static string GetSaleState() { return GetPosState(); }

            internal static string GetInDate() { return DateTime.Now.ToString("yyyyMMddHHmmss"); }
            internal static string GetTimestamp() { return GetInDate(); }
            internal static string UpdateTime() { return GetInDate(); }

            internal static List<string> GetTargets() { return targets; }
            internal static List<string> atm() { return GetTargets(); }

            internal static List<string> atx() { return displayNames; }

            internal static Dictionary<int, string> Settings() { return settings; }
            internal static Dictionary<int, string> auf() { return Settings(); }
            internal static Dictionary<int, string> aua() { return Settings(); }
            internal static Dictionary<int, string> GetSettings() { return Settings(); }
            internal static Dictionary<int, string> GetOptions() { return Settings(); }
            internal static Dictionary<int, string> GetPosOptions() { return Settings(); }
            internal static Dictionary<int, string> GetShopOptions() { return Settings(); }
            internal static Dictionary<int, string> GetSaleConfigurations() { return Settings(); }
            internal static Dictionary<int, string> GetTableQrOptions() { return Settings(); }
            internal static Dictionary<int, string> PosSettings() { return Settings(); }
            internal static Dictionary<int, string> StoreSettings() { return Settings(); }

            internal static Dictionary<string, string> GetCardKeys() { return cardKeys; }
            internal static Dictionary<string, string> atq() { return GetCardKeys(); }

            internal static Dictionary<string, string> GetPayCompanyKeys() { return payCompanyKeys; }
            internal static Dictionary<string, string> aun() { return GetPayCompanyKeys(); }

            internal static Dictionary<string, string> GetTableNames() { return tableNames; }
            internal static Dictionary<string, string> auj() { return GetTableNames(); }
        }
    }
}
