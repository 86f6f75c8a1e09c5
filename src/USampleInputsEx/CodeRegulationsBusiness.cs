using System;
using System.Text.RegularExpressions;
using Npgsql;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>
    /// 样品编号规则: CodeRegulationsType 0 预约编号 (the ReserveCode is used), 1 最大号开始 (the rule's next number).
    /// A rule is text with {…} parts: date formats such as {yyyyMMdd}, and one run of zeros such as {0000}, the number.
    /// </summary>
    public partial class CodeRegulationsBusiness
    {
        public int CodeRegulationsType = 1;
        public string ReserveCode = "";

        /// <summary>The code of that rule for that number and date.</summary>
        public static string MakeCode(string rule, int number, DateTime date)
        {
            return Regex.Replace(rule ?? "", "\\{([^}]*)\\}", m =>
                Regex.IsMatch(m.Groups[1].Value, "^0+$") ? number.ToString(m.Groups[1].Value) : date.ToString(m.Groups[1].Value));
        }

        /// <summary>
        /// Takes the rule's next number (LsNumbering.CurrentNo + 1) and returns its code; inside the transaction when
        /// one is given, so a failed save uses up no number.
        /// </summary>
        public static string TakeNextCode(string numberingID, string rule, NpgsqlConnection conn = null, NpgsqlTransaction tx = null)
        {
            object no;
            using (NpgsqlConnection own = conn == null ? DbHelper.Open() : null)
            using (NpgsqlCommand cmd = DbHelper.Command(conn ?? own, "update \"LsNumbering\" set \"CurrentNo\" = \"CurrentNo\" + 1 where \"NumberingID\" = @p0 and \"ValueMember\" = @p1 returning \"CurrentNo\"",
                new object[] { numberingID, rule }))
            {
                cmd.Transaction = tx;
                no = cmd.ExecuteScalar();
            }
            if (no == null) throw new ApplicationException("编号规则不存在：" + rule);
            return MakeCode(rule, Convert.ToInt32(no), DateTime.Now);
        }
    }
}
