namespace ALSALIO.USampleInputsEx
{
    /// <summary>样品编号规则: 0 预约编号 (ReserveCode), 1 最大号开始.</summary>
    public partial class CodeRegulationsBusiness
    {
        public int CodeRegulationsType = 1;
        public string ReserveCode = "";
    }
}
