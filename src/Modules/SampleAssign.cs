using System.Data;
using System.Windows.Forms;

namespace ALSALIO.SampleAssign.App
{
    /// <summary>编辑分配数量.</summary>
    public class FrmDistTo : Form
    {
        public FrmDistTo(DataTable distDt, DataRowView distRow, DataRowView sampleRow) { }
    }
}
