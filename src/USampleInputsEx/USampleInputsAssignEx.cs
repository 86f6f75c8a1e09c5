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

        public DataTable DistAssignDt { get { return SampleDs.Tables["LsSampDist"]; } }
    }
}
