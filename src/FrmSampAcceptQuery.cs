using System.Windows.Forms;
using ALSALIO.USampleInputsEx;

namespace ALSALIO.SampleInputsEx.App
{
    /// <summary>受理单查询.</summary>
    public class FrmSampAcceptQuery : Form
    {
        public USampAcceptQuery _uSampAcceptQuery = new USampAcceptQuery();
    }
}
