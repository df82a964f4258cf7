using Newtonsoft.Json;

namespace App.Domain
{
    /// <summary>
    /// Header of an OperationResult. The short names follow declaration order; the Set* names
    /// write the same fields. ToJsonString writes every field under its field name.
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

        internal string cxv() { return cxvValue; }

        internal void cxv(string value) { cxvValue = value; }

        internal string GetChecksum() { return cxvValue; }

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

        internal string cyb() { return cybValue; }

        internal void cyb(string value) { cybValue = value; }

        internal void SetUpdateTime(string value) { cybValue = value; }

        internal string cyc() { return cycValue; }

        internal void cyc(string value) { cycValue = value; }

        internal void SetSaleDate(string value) { cycValue = value; }

        internal string cyd() { return cydValue; }

        internal void cyd(string value) { cydValue = value; }

        internal void SetEmployeeNo(string value) { cydValue = value; }

        internal string cye() { return cyeValue; }

        internal void cye(string value) { cyeValue = value; }

        internal void SetPosNo(string value) { cyeValue = value; }

        internal string cyf() { return cyfValue; }

        internal void cyf(string value) { cyfValue = value; }

        internal void SetBusinessNo(string value) { cyfValue = value; }

        internal string cyg() { return cygValue; }

        internal void cyg(string value) { cygValue = value; }

        /// <summary>
        /// The header values as JSON, keyed by field name.
        /// </summary>
        internal string ToJsonString() { return JsonConvert.SerializeObject(this); }
    }

    /// <summary>
    /// One line of OperationResult.GetItems(). The Set* and GetOrg* names reach the same fields
    /// as the short names.
    /// </summary>
    public class TextOptions
    {
        private string cuuValue = a.ColumnNames.ems();

        private string cuvValue = a.ColumnNames.ems();

        private string cuwValue = a.ColumnNames.ems();

        private string cuxValue = a.ColumnNames.ems();

        private string cuyValue = a.ColumnNames.ems();

        private string cvaValue = a.ColumnNames.ems();

        private string cvbValue = a.ColumnNames.ems();

        private string cvcValue = a.ColumnNames.ems();

        private string cvdValue = a.ColumnNames.ems();

        private string cveValue = a.ColumnNames.ems();

        private string cvfValue = a.ColumnNames.ems();

        private string cvgValue = a.ColumnNames.ems();

        private string cvhValue = a.ColumnNames.ems();

        private string cviValue = a.ColumnNames.ems();

        private string cvjValue = a.ColumnNames.ems();

        private string cvkValue = a.ColumnNames.ems();

        private string cvmValue = a.ColumnNames.ems();

        private string cvnValue = a.ColumnNames.ems();

        private string cvoValue = a.ColumnNames.ems();

        private string cvpValue = a.ColumnNames.ems();

        private string cvqValue = a.ColumnNames.ems();

        internal string cuu() { return cuuValue; }

        internal void cuu(string value) { cuuValue = value; }

        internal void SetCancelFlag(string value) { cuuValue = value; }

        internal string cuv() { return cuvValue; }

        internal void cuv(string value) { cuvValue = value; }

        internal void SetApprovalDate(string value) { cuvValue = value; }

        internal string cuw() { return cuwValue; }

        internal void cuw(string value) { cuwValue = value; }

        internal void SetApprovalTime(string value) { cuwValue = value; }

        internal string cux() { return cuxValue; }

        internal void cux(string value) { cuxValue = value; }

        internal void SetApprovalNo(string value) { cuxValue = value; }

        internal string cuy() { return cuyValue; }

        internal void cuy(string value) { cuyValue = value; }

        internal void SetUpdateTime(string value) { cuyValue = value; }

        internal string cva() { return cvaValue; }

        internal void cva(string value) { cvaValue = value; }

        internal void SetBusinessNo(string value) { cvaValue = value; }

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

        internal string cvh() { return cvhValue; }

        internal void cvh(string value) { cvhValue = value; }

        internal string GetOrgApprovalDate() { return cvhValue; }

        internal string cvi() { return cviValue; }

        internal void cvi(string value) { cviValue = value; }

        internal string GetOrgApprovalNo() { return cviValue; }

        internal string cvj() { return cvjValue; }

        internal void cvj(string value) { cvjValue = value; }

        internal string GetOrgApprovalTime() { return cvjValue; }

        internal string cvk() { return cvkValue; }

        internal void cvk(string value) { cvkValue = value; }

        internal void SetSaleDate(string value) { cvkValue = value; }

        internal string cvm() { return cvmValue; }

        internal void cvm(string value) { cvmValue = value; }

        internal void SetEmployeeNo(string value) { cvmValue = value; }

        internal string cvn() { return cvnValue; }

        internal void cvn(string value) { cvnValue = value; }

        internal void SetPosNo(string value) { cvnValue = value; }

        internal string cvo() { return cvoValue; }

        internal void cvo(string value) { cvoValue = value; }

        internal string cvp() { return cvpValue; }

        internal void cvp(string value) { cvpValue = value; }

        internal string cvq() { return cvqValue; }

        internal void cvq(string value) { cvqValue = value; }
    }

    /// <summary>
    /// One line of OperationResult.GetEntries(). The Set* and GetOrg* names reach the same fields
    /// as the short names.
    /// </summary>
    public class LabelOptions
    {
        private string cwmValue = a.ColumnNames.ems();

        private string cwnValue = a.ColumnNames.ems();

        private string cwoValue = a.ColumnNames.ems();

        private string cwpValue = a.ColumnNames.ems();

        private string cwqValue = a.ColumnNames.ems();

        private string cwsValue = a.ColumnNames.ems();

        private string cwtValue = a.ColumnNames.ems();

        private string cwuValue = a.ColumnNames.ems();

        private string cwvValue = a.ColumnNames.ems();

        private string cwwValue = a.ColumnNames.ems();

        private string cwxValue = a.ColumnNames.ems();

        private string cwyValue = a.ColumnNames.ems();

        private string cwzValue = a.ColumnNames.ems();

        private string cxaValue = a.ColumnNames.ems();

        private string cxbValue = a.ColumnNames.ems();

        private string cxcValue = a.ColumnNames.ems();

        private string cxdValue = a.ColumnNames.ems();

        private string cxeValue = a.ColumnNames.ems();

        private string cxfValue = a.ColumnNames.ems();

        private string cxgValue = a.ColumnNames.ems();

        internal string cwm() { return cwmValue; }

        internal void cwm(string value) { cwmValue = value; }

        internal void SetCancelFlag(string value) { cwmValue = value; }

        internal string cwn() { return cwnValue; }

        internal void cwn(string value) { cwnValue = value; }

        internal void SetApprovalDate(string value) { cwnValue = value; }

        internal string cwo() { return cwoValue; }

        internal void cwo(string value) { cwoValue = value; }

        internal void SetApprovalTime(string value) { cwoValue = value; }

        internal string cwp() { return cwpValue; }

        internal void cwp(string value) { cwpValue = value; }

        internal void SetApprovalNo(string value) { cwpValue = value; }

        internal string cwq() { return cwqValue; }

        internal void cwq(string value) { cwqValue = value; }

        internal void SetUpdateTime(string value) { cwqValue = value; }

        internal string cws() { return cwsValue; }

        internal void cws(string value) { cwsValue = value; }

        internal void SetBusinessNo(string value) { cwsValue = value; }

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

        internal string cwz() { return cwzValue; }

        internal void cwz(string value) { cwzValue = value; }

        internal string GetOrgApprovalDate() { return cwzValue; }

        internal string cxa() { return cxaValue; }

        internal void cxa(string value) { cxaValue = value; }

        internal string GetOrgApprovalNo() { return cxaValue; }

        internal string cxb() { return cxbValue; }

        internal void cxb(string value) { cxbValue = value; }

        internal string GetOrgApprovalTime() { return cxbValue; }

        internal string cxc() { return cxcValue; }

        internal void cxc(string value) { cxcValue = value; }

        internal void SetSaleDate(string value) { cxcValue = value; }

        internal string cxd() { return cxdValue; }

        internal void cxd(string value) { cxdValue = value; }

        internal string cxe() { return cxeValue; }

        internal void cxe(string value) { cxeValue = value; }

        internal void SetEmployeeNo(string value) { cxeValue = value; }

        internal string cxf() { return cxfValue; }

        internal void cxf(string value) { cxfValue = value; }

        internal void SetPosNo(string value) { cxfValue = value; }

        internal string cxg() { return cxgValue; }

        internal void cxg(string value) { cxgValue = value; }
    }
}
