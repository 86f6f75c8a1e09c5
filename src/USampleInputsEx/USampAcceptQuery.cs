using System.Data;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>受理单查询.</summary>
    public class USampAcceptQuery
    {
        public DataRowView SelectRowView;
    }
}
