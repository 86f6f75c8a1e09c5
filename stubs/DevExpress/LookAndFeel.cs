// Stand-in for DevExpress (DevExpress.LookAndFeel): the look-and-feel settings the designer sets on the TreeList.
using System;

namespace DevExpress.LookAndFeel
{
    /// <summary>Paint style of a control. The stand-in TreeList draws Style3D with raised 3D headers
    /// and every other style flat.</summary>
    public enum LookAndFeelStyle
    {
        Flat = 0,
        UltraFlat = 1,
        Style3D = 2,
        Office2003 = 3,
        Skin = 4
    }

    /// <summary>Look-and-feel settings of one control.</summary>
    public class UserLookAndFeel
    {
        private LookAndFeelStyle _style = LookAndFeelStyle.Flat;
        private bool _useDefaultLookAndFeel = true;
        private bool _useWindowsXPTheme;
        private string _skinName = "";

        /// <summary>Raised when any setting changes (the TreeList repaints).</summary>
        public event EventHandler StyleChanged;

        public LookAndFeelStyle Style
        {
            get { return _style; }
            set { if (_style != value) { _style = value; OnStyleChanged(); } }
        }

        public bool UseDefaultLookAndFeel
        {
            get { return _useDefaultLookAndFeel; }
            set { if (_useDefaultLookAndFeel != value) { _useDefaultLookAndFeel = value; OnStyleChanged(); } }
        }

        public bool UseWindowsXPTheme
        {
            get { return _useWindowsXPTheme; }
            set { if (_useWindowsXPTheme != value) { _useWindowsXPTheme = value; OnStyleChanged(); } }
        }

        public string SkinName
        {
            get { return _skinName; }
            set { _skinName = value ?? ""; OnStyleChanged(); }
        }

        /// <summary>The style in effect: Flat while UseDefaultLookAndFeel is on, else Style.</summary>
        public LookAndFeelStyle ActiveStyle
        {
            get { return _useDefaultLookAndFeel ? LookAndFeelStyle.Flat : _style; }
        }

        protected virtual void OnStyleChanged()
        {
            EventHandler h = StyleChanged;
            if (h != null) h(this, EventArgs.Empty);
        }
    }
}
