using System.Windows.Forms;

namespace ALSALIO.Number.App
{
    /// <summary>预约编号.</summary>
    public class FrmBespokenNumber : Form
    {
        public string SampCode = "";
        public int SampCodeFlag;
        public FrmBespokenNumber(string numberingID, string sampCodeRegularity, string userID) { }
    }
}
