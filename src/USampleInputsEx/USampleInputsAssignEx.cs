using System.Data;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>样品登记并分配: adds the distribution of the sub-samples to the departments.</summary>
    public partial class USampleInputsAssignEx : USampleInputsEx
    {
        public SampleAssignBusiness _sampleAssign;

        public USampleInputsAssignEx(string formConfigName)
            : base(formConfigName)
        {
            _sampleAssign = new SampleAssignBusiness(this);
        }

        /// <summary>The distribution rows (DistID, SampGuID, DeptName, Quantity) of the sub-samples.</summary>
        public DataTable DistAssignDt { get { return SampleDs.Tables["LsSampDist"]; } }

        /// <summary>
        /// 自动分配: each sub-sample goes to the departments of its items, one piece each; a department that
        /// keeps its row keeps its quantity, rows of departments without items go. Stored at once.
        /// </summary>
        public void AutoAssign()
        {
            _sampleAssign.AutoAssign();
        }

        /// <summary>Stores the quantities changed in DistAssignDt.</summary>
        public void EditAmount()
        {
            _sampleAssign.EditAmount();
        }
    }
}
