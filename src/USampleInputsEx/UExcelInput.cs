namespace ALSALIO.USampleInputsEx
{
    /// <summary>Excel 导入: the file the user chose.</summary>
    public partial class UExcelInput
    {
        public string FileName = "";
    }
}
