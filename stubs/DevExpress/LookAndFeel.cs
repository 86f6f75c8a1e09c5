// Stand-in for DevExpress (DevExpress.LookAndFeel): the look-and-feel settings the designer sets on the TreeList.
namespace DevExpress.LookAndFeel
{
    /// <summary>Paint style of a control. The stand-in TreeList draws flat.</summary>
    public enum LookAndFeelStyle
    {
        Flat = 0
    }

    /// <summary>Look-and-feel settings of one control; kept for the designer (the TreeList always draws flat).</summary>
    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}
