using System;
using System.Data;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>受理单查询: the stored acceptance records that meet the filters, and the one the user chose.</summary>
    public class USampAcceptQuery
    {
        public DataRowView SelectRowView;
        public DataTable AcceptDt = new DataTable("LsSampleAcceptInfo");

        /// <summary>
        /// Refills AcceptDt with the acceptance records whose acceptance code, contract number and client contain
        /// the texts given ("" matches all) and whose acceptance date lies between the two dates (whole days).
        /// </summary>
        public void Query(string acceptCode, string contractNo, string delegation, DateTime fromDT, DateTime toDT)
        {
            DbHelper.Fill(AcceptDt, "select \"AcceptID\", \"AcceptCode\", \"SampCode\", \"ContractNo\", \"AcceptDT\", \"TestCause\", " +
                "\"Delegation\", \"DelegationLeader\", \"Addr\", \"Ppl\", \"Tel\", \"Fax\", \"PostCode\", \"ColFrom\", \"RegManName\" " +
                "from \"LsSampleAcceptInfo\" where coalesce(\"AcceptCode\", '') ilike @p0 and coalesce(\"ContractNo\", '') ilike @p1 " +
                "and coalesce(\"Delegation\", '') ilike @p2 and \"AcceptDT\" >= @p3 and \"AcceptDT\" < @p4 " +
                "order by \"AcceptDT\" desc, \"AcceptCode\"",
                Like(acceptCode), Like(contractNo), Like(delegation), fromDT.Date, toDT.Date.AddDays(1));
        }

        private static string Like(string text)
        {
            return "%" + (text ?? "").Trim() + "%";
        }
    }
}
