using System.Data;
using System.Windows.Forms;

namespace ALSALIO.InstrUseRec.App
{
    /// <summary>选择采样设备.</summary>
    public class FrmSamplingInstrSelectNew : Form
    {
        public string SelectedCodes = "";
        public string SelectedNames = "";
        public FrmSamplingInstrSelectNew(DataTable instrDt) { }
    }
}
