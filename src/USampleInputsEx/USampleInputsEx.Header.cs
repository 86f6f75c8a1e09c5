using System;
using System.Collections.Generic;
using System.Data;

namespace ALSALIO.USampleInputsEx
{
    public partial class USampleInputsEx
    {
        /// <summary>Carries the chosen acceptance record's codes and client fields into the current acceptance.</summary>
        public void SetSelectContractNo(DataRowView row) { throw new NotImplementedException(); }
    }

    public partial class SampPubBusiness
    {
        public void GetSampsByClientName(string manuf) { throw new NotImplementedException(); }
        public Dictionary<string, object> GetSampsBySampName(string sampNo, string manuf) { throw new NotImplementedException(); }
    }
}
