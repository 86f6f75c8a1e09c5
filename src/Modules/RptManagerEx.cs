using System.Windows.Forms;

namespace ALSALIO.RptManagerEx.App
{
    /// <summary>按模板打印.</summary>
    public class FrmRptTemplateSetting : Form
    {
        public FrmRptTemplateSetting(string acceptID, string sampGuID, string rptType, string cateID, string moduleName, string defaultValues) { }
    }
}
