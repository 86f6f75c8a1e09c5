using System;
using System.Windows.Forms;

namespace ALSALIO.SampleInputsEx.App
{
    public delegate void ComBoxAutoCompleteSourceDele();

    public static class Program
    {
        /// <summary>
        /// 样品登记: no argument opens a new record, "acceptID" opens that record, "acceptID istype" opens it in
        /// that mode (0 查看, 1 查看不可保存, 2 清除, 3 编辑).
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateForm(args));
        }

        public static FrmMultiSampleInputDist CreateForm(string[] args)
        {
            if (args.Length >= 2) return new FrmMultiSampleInputDist(args[0], int.Parse(args[1]));
            if (args.Length == 1) return new FrmMultiSampleInputDist(args[0]);
            return new FrmMultiSampleInputDist();
        }
    }
}
