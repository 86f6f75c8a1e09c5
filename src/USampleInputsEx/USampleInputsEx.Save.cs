using System;
using System.Data;

namespace ALSALIO.USampleInputsEx
{
    public partial class USampleInputsEx
    {
        #region 保存 提交
        public bool ValidateData(ref string message) { throw new NotImplementedException(); }
        public void AddCodeTable(string sampCodeRule, string acceptCodeRule) { throw new NotImplementedException(); }
        public void DropCodeTable() { throw new NotImplementedException(); }
        public void AddParamTable() { throw new NotImplementedException(); }
        public void SaveSampInfo(ref string info, ref decimal totalPrice) { throw new NotImplementedException(); }
        /// <summary>True while the record has unsaved changes (a new record counts as unsaved).</summary>
        public bool IsSave()
        {
            return _isNew || SampleDs.HasChanges();
        }
        public void CopySample() { throw new NotImplementedException(); }
        public void ImportExcel() { throw new NotImplementedException(); }
        public void CompleteWorkItem() { throw new NotImplementedException(); }
        #endregion
    }

    public partial class USampleInputsAssignEx
    {
        public void AutoAssign() { throw new NotImplementedException(); }
        public void EditAmount() { throw new NotImplementedException(); }
    }
}
