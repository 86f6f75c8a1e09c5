using System.Data;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>检测项目业务: the items of the sub-samples.</summary>
    public partial class SampItemBusiness
    {
        private readonly USampleInputsEx _owner;
        public DataTable ItemDt = new DataTable("LsItem");
        public DataTable SampItemDtByView = new DataTable("SampItemByView");
        public string CurrentSampGuID = "";

        public SampItemBusiness(USampleInputsEx owner)
        {
            _owner = owner;
        }

        public DataTable SampItem { get { return _owner.SampleDs.Tables["LsSampItem"]; } }

        /// <summary>Shows only the items of that sub-sample in SampItem's default view.</summary>
        public void RowFilterBySampGuID(string sampGuID)
        {
            CurrentSampGuID = sampGuID;
            SampItem.DefaultView.RowFilter = "SampGuID = '" + sampGuID.Replace("'", "''") + "'";
        }
    }
}
