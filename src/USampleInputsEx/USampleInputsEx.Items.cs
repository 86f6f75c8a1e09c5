using System;
using System.Collections.Generic;
using System.Data;

namespace ALSALIO.USampleInputsEx
{
    public partial class USampleInputsEx
    {
        #region 检测项目
        public void GetSampItemByStandard(string cateID, string sampGuID) { throw new NotImplementedException(); }
        public void GetSampItemByDefaultView(string sampGuID) { throw new NotImplementedException(); }
        public void SetSampItemToItems() { throw new NotImplementedException(); }
        public void SampItemMergeSampItemView(string sampGuID) { throw new NotImplementedException(); }
        public void RefreshMethodStandDataDispose(string cateID, string sampGuID) { throw new NotImplementedException(); }
        public void GetSampItemByModeID(string mId, string cateID, string sampGuID) { throw new NotImplementedException(); }
        public void SaveTemParaInfo(ref string guidList, string itemCode) { throw new NotImplementedException(); }
        public void SaveTemParaInfo(ref string guidList, List<string> itemCodes) { throw new NotImplementedException(); }
        public void SetReMethodInfo(string guidList, string sampGuID, string itemCode, DataRowView method) { throw new NotImplementedException(); }
        public void SetReMethodInfo(string guidList, string sampGuID, List<string> itemCodes, DataRowView method) { throw new NotImplementedException(); }
        public void DeleSelectSampItem(string sampGuID, List<string> itemCodes) { throw new NotImplementedException(); }
        #endregion
    }
}
