using System;
using System.Collections.Generic;
using System.Data;

namespace ALSALIO.USampleInputsEx
{
    public partial class USampleInputsEx
    {
        /// <summary>The fields of a chosen acceptance record that a new acceptance takes over: codes and the client.</summary>
        private static readonly string[] SelectContractFields =
        {
            "AcceptCode", "ContractNo", "Delegation", "DelegationLeader", "Addr", "Ppl", "Tel", "Fax", "PostCode"
        };

        /// <summary>Carries the chosen acceptance record's codes and client fields into the current acceptance.</summary>
        public void SetSelectContractNo(DataRowView row)
        {
            DataTable accept = _acceptInfoBusiness.SampleAcceptInfo;
            if (row == null || accept.Rows.Count == 0) return;
            // 委托单位的地址、联系人列表换成所选受理单的委托单位的
            _acceptInfoBusiness.GetDAddressByClientID(AcceptInfoBusiness.ClientIDByName("LsDelegationName", row["Delegation"].ToString()));
            _acceptInfoBusiness.GetDAddressByAddressID("");
            DataRow current = accept.Rows[0];
            foreach (string field in SelectContractFields)
                current[field] = row[field];
            ShowInForm(current);
        }
    }

    public partial class SampPubBusiness
    {
        /// <summary>Refills SampNameDt (SampName, SampNo) with the samples of that manufacturer (all samples when it is empty).</summary>
        public void GetSampsByClientName(string manuf)
        {
            DbHelper.Fill(SampNameDt, "select \"SampName\", \"SampNo\" from \"LsSampInfo\" where \"Manuf\" = @p0 or @p0 = '' order by \"SampName\"",
                (manuf ?? "").Trim());
        }

        /// <summary>The basic information of the manufacturer's sample (every column of LsSampInfo); empty when there is none.</summary>
        public Dictionary<string, object> GetSampsBySampName(string sampNo, string manuf)
        {
            var dic = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            DataTable dt = DbHelper.Query("select * from \"LsSampInfo\" where \"SampNo\" = @p0 and \"Manuf\" = @p1", sampNo, manuf);
            if (dt.Rows.Count == 0) return dic;
            foreach (DataColumn c in dt.Columns)
                dic[c.ColumnName] = dt.Rows[0][c];
            return dic;
        }
    }
}
