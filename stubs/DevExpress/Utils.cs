// Stand-in for DevExpress (DevExpress.Utils): only what the form's using lines need.
namespace DevExpress.Utils
{
    /// <summary>Three-valued option: True, False, or the control's default.</summary>
    public enum DefaultBoolean
    {
        True = 0,
        False = 1,
        Default = 2
    }
}
