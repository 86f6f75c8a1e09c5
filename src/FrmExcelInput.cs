using System.Windows.Forms;

namespace ALSALIO.SampleInputsEx.App
{
    /// <summary>Excel 导入.</summary>
    public class FrmExcelInput : Form
    {
        public FrmExcelInput(string fileName) { }
    }
}
