using System.Data;
using System.Windows.Forms;

namespace ALSALIO.MethodLink.App
{
    /// <summary>重选方法.</summary>
    public class FrmReSelectMethod : Form
    {
        public DataRowView ChooseDataRowView;
        public FrmReSelectMethod(string cateID, string guidList, int methodID) { }
    }
}
