using System;
using ALSALIO.USampleInputsEx;

namespace SampleInputsEx.Tests
{
    /// <summary>Rows the tests put into the database; every key is new, so tests never meet each other's rows.</summary>
    public static class Data
    {
        public static string Id(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>A stored acceptance with one sub-sample; returns its AcceptID.</summary>
        public static string Acceptance(string delegation, string sampName, string cateID = null)
        {
            string acceptID = Guid.NewGuid().ToString();
            DbHelper.Execute("insert into \"LsSampleAcceptInfo\" (\"AcceptID\", \"SampCode\", \"AcceptCode\", \"AcceptDT\", \"TestDue\", \"RepDue\", " +
                "\"Delegation\", \"TestCause\", \"RegManName\") values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, '委托检验', '管理员')",
                acceptID, Id("YP"), Id("SL"), DateTime.Today, DateTime.Today.AddDays(5), DateTime.Today.AddDays(7), delegation);
            DbHelper.Execute("insert into \"LsSampPub\" (\"SampGuID\", \"AcceptID\", \"SubCode\", \"SubIDSort\", \"SampName\", \"CateID\") " +
                "values (@p0, @p1, '1', 1, @p2, @p3)", Guid.NewGuid().ToString(), acceptID, sampName, (object)cateID ?? DBNull.Value);
            return acceptID;
        }
    }
}
