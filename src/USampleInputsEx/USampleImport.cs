using System;
using System.Data;
using SmartFrame.UI.WinControls;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>样品导入: finds earlier samples to copy into a new acceptance.</summary>
    public class USampleImport
    {
        public string _formType = "";
        public DataRowView _selectedSample;
        public DataTable SampDtInfo = new DataTable("SampInfo");

        public DataRowView SelectedSample { get { return _selectedSample; } }

        public DataView GetLazyBindData(SimpInput sender, string inputText, int pageIndex)
        {
            return USampleInputsEx.LazyBind(sender, inputText, pageIndex);
        }

        public void GetSampInfo(string sampCode, string cateID, string delegation, string manuf, string sampName, DateTime? from, DateTime? to)
        {
            throw new NotImplementedException();
        }
    }
}
