using System.Data;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>样品分配业务.</summary>
    public partial class SampleAssignBusiness
    {
        private readonly USampleInputsAssignEx _owner;

        public SampleAssignBusiness(USampleInputsAssignEx owner)
        {
            _owner = owner;
        }

        /// <summary>Shows only the distribution rows of that sub-sample.</summary>
        public void RowFilterDistDetailBySampGuID(string sampGuID)
        {
            _owner.DistAssignDt.DefaultView.RowFilter = "SampGuID = '" + sampGuID.Replace("'", "''") + "'";
        }
    }
}
