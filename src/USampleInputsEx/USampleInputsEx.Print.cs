using System;

namespace ALSALIO.USampleInputsEx
{
    public partial class USampleInputsEx
    {
        #region 打印
        public void PrintConsign() { throw new NotImplementedException(); }
        public void PrintSendExam() { throw new NotImplementedException(); }
        public void PrintLesgin() { throw new NotImplementedException(); }
        public void PrintPrice() { throw new NotImplementedException(); }
        public bool IsErrorPrint() { throw new NotImplementedException(); }
        public string IsReservedNums() { throw new NotImplementedException(); }
        public void PrintLiuYang(string deptName) { throw new NotImplementedException(); }
        #endregion
    }
}
