using System.Windows.Forms;

namespace ALSALIO.RealPrice.APP
{
    /// <summary>实时划价.</summary>
    public class FrmSampRealPrice : Form
    {
        public FrmSampRealPrice(string acceptID, string sampCode, int priceType) { }
    }
}
