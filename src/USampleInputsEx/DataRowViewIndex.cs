using System.Data;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>A grid row with its index, for renumbering.</summary>
    public class DataRowViewIndex
    {
        public DataRowView CurrentRowView;
        public int Index;
    }
}
