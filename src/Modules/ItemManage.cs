using System.Data;
using System.Windows.Forms;

namespace ALSALIO.ItemManage.App
{
    /// <summary>选择检测项目.</summary>
    public class FrmSelectItem : Form
    {
        public FrmSelectItem(DataTable itemDt, bool multiSelect, bool onlyLeaf) { }
    }

    /// <summary>保存项目模板.</summary>
    public class FrmAddModel : Form
    {
        public FrmAddModel(DataTable items, string cateID, string cateName, DataTable model) { }
    }

    /// <summary>选择项目模板.</summary>
    public class FrmItemModelNew : Form
    {
        public string MId;
        public FrmItemModelNew(DataTable items, string cateID, string cateName, DataTable model, int modelType) { }
    }
}
