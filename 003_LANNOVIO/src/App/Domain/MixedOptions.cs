using Newtonsoft.Json;

namespace App.Domain
{
    /// <summary>
    /// Header of an OperationResult. The short names follow declaration order. ToJsonString writes
    /// every field under its field name.
    /// </summary>
    public class MixedOptions
    {
        [JsonProperty] private int cxuValue;

        [JsonProperty] private string cxvValue = a.ColumnNames.ems();

        [JsonProperty] private string cxwValue = a.ColumnNames.ems();

        [JsonProperty] private string cxxValue = a.ColumnNames.ems();

        [JsonProperty] private string cxyValue = a.ColumnNames.ems();

        [JsonProperty] private string cxzValue = a.ColumnNames.ems();

        [JsonProperty] private string cyaValue = a.ColumnNames.ems();

        [JsonProperty] private string cybValue = a.ColumnNames.ems();

        [JsonProperty] private string cycValue = a.ColumnNames.ems();

        [JsonProperty] private string cydValue = a.ColumnNames.ems();

        [JsonProperty] private string cyeValue = a.ColumnNames.ems();

        [JsonProperty] private string cyfValue = a.ColumnNames.ems();

        [JsonProperty] private string cygValue = a.ColumnNames.ems();

        internal int cxu() { return cxuValue; }

        internal void cxu(int value) { cxuValue = value; }

        internal string GetBillNo() { return cxvValue; }

        internal void SetBillNo(string value) { cxvValue = value; }

        internal string cxw() { return cxwValue; }

        internal void cxw(string value) { cxwValue = value; }

        internal string cxx() { return cxxValue; }

        internal void cxx(string value) { cxxValue = value; }

        internal string cxy() { return cxyValue; }

        internal void cxy(string value) { cxyValue = value; }

        internal string cxz() { return cxzValue; }

        internal void cxz(string value) { cxzValue = value; }

        internal string cya() { return cyaValue; }

        internal void cya(string value) { cyaValue = value; }

        internal string GetUpdateTime() { return cybValue; }

        internal void SetUpdateTime(string value) { cybValue = value; }

        internal string GetSaleDate() { return cycValue; }

        internal void SetSaleDate(string value) { cycValue = value; }

        internal string GetEmployeeNo() { return cydValue; }

        internal void SetEmployeeNo(string value) { cydValue = value; }

        internal string GetPosNo() { return cyeValue; }

        internal void SetPosNo(string value) { cyeValue = value; }

        internal string GetBusinessNo() { return cyfValue; }

        internal void SetBusinessNo(string value) { cyfValue = value; }

        internal string GetShopCode() { return cygValue; }

        /// <summary>
        /// The header values as JSON, keyed by field name.
        /// </summary>
        internal string ToJsonString() { return JsonConvert.SerializeObject(this); }
    }

    /// <summary>
    /// One line of OperationResult.GetItems().
    /// </summary>
    public class TextOptions
    {
        private string cancelFlag = a.ColumnNames.ems();

        private string approvalDate = a.ColumnNames.ems();

        private string approvalTime = a.ColumnNames.ems();

        private string approvalNo = a.ColumnNames.ems();

        private string updateTime = a.ColumnNames.ems();

        private string businessNo = a.ColumnNames.ems();

        private string cvbValue = a.ColumnNames.ems();

        private string cvcValue = a.ColumnNames.ems();

        private string cvdValue = a.ColumnNames.ems();

        private string cveValue = a.ColumnNames.ems();

        private string cvfValue = a.ColumnNames.ems();

        private string cvgValue = a.ColumnNames.ems();

        private string orgApprovalDate = a.ColumnNames.ems();

        private string orgApprovalNo = a.ColumnNames.ems();

        private string orgApprovalTime = a.ColumnNames.ems();

        private string saleDate = a.ColumnNames.ems();

        private string employeeNo = a.ColumnNames.ems();

        private string posNo = a.ColumnNames.ems();

        private string shopCode = a.ColumnNames.ems();

        private string cvpValue = a.ColumnNames.ems();

        private string cvqValue = a.ColumnNames.ems();

        internal string GetCancelFlag() { return cancelFlag; }

        internal void SetCancelFlag(string value) { cancelFlag = value; }

        internal string GetApprovalDate() { return approvalDate; }

        internal void SetApprovalDate(string value) { approvalDate = value; }

        internal string GetApprovalTime() { return approvalTime; }

        internal void SetApprovalTime(string value) { approvalTime = value; }

        internal string GetApprovalNo() { return approvalNo; }

        internal void SetApprovalNo(string value) { approvalNo = value; }

        internal string GetUpdateTime() { return updateTime; }

        internal void SetUpdateTime(string value) { updateTime = value; }

        internal string GetBusinessNo() { return businessNo; }

        internal void SetBusinessNo(string value) { businessNo = value; }

        internal string cvb() { return cvbValue; }

        internal void cvb(string value) { cvbValue = value; }

        internal string cvc() { return cvcValue; }

        internal void cvc(string value) { cvcValue = value; }

        internal string cvd() { return cvdValue; }

        internal void cvd(string value) { cvdValue = value; }

        internal string cve() { return cveValue; }

        internal void cve(string value) { cveValue = value; }

        internal string cvf() { return cvfValue; }

        internal void cvf(string value) { cvfValue = value; }

        internal string cvg() { return cvgValue; }

        internal void cvg(string value) { cvgValue = value; }

        internal void SetOrgApprovalDate(string value) { orgApprovalDate = value; }

        internal string GetOrgApprovalDate() { return orgApprovalDate; }

        internal void SetOrgApprovalNo(string value) { orgApprovalNo = value; }

        internal string GetOrgApprovalNo() { return orgApprovalNo; }

        internal void SetOrgApprovalTime(string value) { orgApprovalTime = value; }

        internal string GetOrgApprovalTime() { return orgApprovalTime; }

        internal string GetSaleDate() { return saleDate; }

        internal void SetSaleDate(string value) { saleDate = value; }

        internal string GetEmployeeNo() { return employeeNo; }

        internal void SetEmployeeNo(string value) { employeeNo = value; }

        internal string GetPosNo() { return posNo; }

        internal void SetPosNo(string value) { posNo = value; }

        internal string GetShopCode() { return shopCode; }

        internal string cvp() { return cvpValue; }

        internal void cvp(string value) { cvpValue = value; }

        internal string cvq() { return cvqValue; }

        internal void cvq(string value) { cvqValue = value; }
    }

    /// <summary>
    /// One line of OperationResult.GetEntries().
    /// </summary>
    public class LabelOptions
    {
        private string cancelFlag = a.ColumnNames.ems();

        private string approvalDate = a.ColumnNames.ems();

        private string approvalTime = a.ColumnNames.ems();

        private string approvalNo = a.ColumnNames.ems();

        private string updateTime = a.ColumnNames.ems();

        private string businessNo = a.ColumnNames.ems();

        private string cwtValue = a.ColumnNames.ems();

        private string cwuValue = a.ColumnNames.ems();

        private string cwvValue = a.ColumnNames.ems();

        private string cwwValue = a.ColumnNames.ems();

        private string cwxValue = a.ColumnNames.ems();

        private string cwyValue = a.ColumnNames.ems();

        private string orgApprovalDate = a.ColumnNames.ems();

        private string orgApprovalNo = a.ColumnNames.ems();

        private string orgApprovalTime = a.ColumnNames.ems();

        private string saleDate = a.ColumnNames.ems();

        private string cxdValue = a.ColumnNames.ems();

        private string employeeNo = a.ColumnNames.ems();

        private string posNo = a.ColumnNames.ems();

        private string shopCode = a.ColumnNames.ems();

        internal string GetCancelFlag() { return cancelFlag; }

        internal void SetCancelFlag(string value) { cancelFlag = value; }

        internal string GetApprovalDate() { return approvalDate; }

        internal void SetApprovalDate(string value) { approvalDate = value; }

        internal string GetApprovalTime() { return approvalTime; }

        internal void SetApprovalTime(string value) { approvalTime = value; }

        internal string GetApprovalNo() { return approvalNo; }

        internal void SetApprovalNo(string value) { approvalNo = value; }

        internal string GetUpdateTime() { return updateTime; }

        internal void SetUpdateTime(string value) { updateTime = value; }

        internal string GetBusinessNo() { return businessNo; }

        internal void SetBusinessNo(string value) { businessNo = value; }

        internal string cwt() { return cwtValue; }

        internal void cwt(string value) { cwtValue = value; }

        internal string cwu() { return cwuValue; }

        internal void cwu(string value) { cwuValue = value; }

        internal string cwv() { return cwvValue; }

        internal void cwv(string value) { cwvValue = value; }

        internal string cww() { return cwwValue; }

        internal void cww(string value) { cwwValue = value; }

        internal string cwx() { return cwxValue; }

        internal void cwx(string value) { cwxValue = value; }

        internal string cwy() { return cwyValue; }

        internal void cwy(string value) { cwyValue = value; }

        internal void SetOrgApprovalDate(string value) { orgApprovalDate = value; }

        internal string GetOrgApprovalDate() { return orgApprovalDate; }

        internal void SetOrgApprovalNo(string value) { orgApprovalNo = value; }

        internal string GetOrgApprovalNo() { return orgApprovalNo; }

        internal void SetOrgApprovalTime(string value) { orgApprovalTime = value; }

        internal string GetOrgApprovalTime() { return orgApprovalTime; }

        internal string GetSaleDate() { return saleDate; }

        internal void SetSaleDate(string value) { saleDate = value; }

        internal string cxd() { return cxdValue; }

        internal void cxd(string value) { cxdValue = value; }

        internal string GetEmployeeNo() { return employeeNo; }

        internal void SetEmployeeNo(string value) { employeeNo = value; }

        internal string GetPosNo() { return posNo; }

        internal void SetPosNo(string value) { posNo = value; }

        internal string GetShopCode() { return shopCode; }
    }
}
