// Stand-in for SmartFrame.UI.Core.Ime: the input-method switch is not rebuilt; SetImeName does nothing.
namespace SmartFrame.UI.Core
{
    public static class Ime
    {
        /// <summary>Would switch to the user's preferred input method; a no-op in the stand-in.</summary>
        public static void SetImeName()
        {
        }
    }
}
