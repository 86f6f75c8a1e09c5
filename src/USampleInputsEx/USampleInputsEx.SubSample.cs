using System;
using System.Collections.Generic;
using System.Data;

namespace ALSALIO.USampleInputsEx
{
    public partial class USampleInputsEx
    {
        #region 子样品
        /// <summary>A new sub-sample of the current acceptance.</summary>
        public void AddSubSample()
        {
            _sampPubBusiness.SampPub.Rows.Add(_sampPubBusiness.NewSubSampleRow());
        }

        public void CopySubSample(List<DataRowView> rows) { throw new NotImplementedException(); }
        public void InsertSubSample(DataRowView row) { throw new NotImplementedException(); }
        public void DeleteSubSample(DataRowView row) { throw new NotImplementedException(); }
        public void MoveUp(DataRow curr, DataRow prev) { throw new NotImplementedException(); }
        public void MoveDown(DataRow curr, DataRow next) { throw new NotImplementedException(); }
        public void ContinueNumber(string prevCode, List<DataRowViewIndex> rows) { throw new NotImplementedException(); }
        #endregion

        #region 分组
        public bool TestIsHaveGroupNo(List<DataRowView> rows) { throw new NotImplementedException(); }
        public void SetGroupnNo(List<DataRowView> rows) { throw new NotImplementedException(); }
        public void CancelGroup(List<DataRowView> rows) { throw new NotImplementedException(); }
        public void RefGroupNo() { throw new NotImplementedException(); }
        #endregion

        #region 采样设备
        public void GetSampColInstrByDefaultView(string sampGuID) { throw new NotImplementedException(); }
        public void SetSampColInstrToInstr() { throw new NotImplementedException(); }
        public void UpdateSampColInstr(string sampGuID) { throw new NotImplementedException(); }
        #endregion
    }
}
