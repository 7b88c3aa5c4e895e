// Stand-in for the DevExpress library (DevExpress.Utils, DevExpress.Utils.Menu, DevExpress.Data): only what the plug-in calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Decimal, DateTime, String }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum HorzAlignment { Default, Center, Far }
    public enum VertAlignment { Default, Center, Bottom }
    public enum EditorShowMode { Default, MouseDown }
    public enum ToolTipIconType { None, Information }
    public enum ToolTipLocation { Default, RightTop }

    /// <summary>How a value is shown: FormatString applied through Format (an IFormatProvider) or the current culture.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }

        public bool IsEmpty => FormatType == FormatType.None && string.IsNullOrEmpty(FormatString) && Format == null;

        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (string.IsNullOrEmpty(FormatString) || FormatType == FormatType.None)
                return Format != null ? string.Format(Format, "{0}", value) : Convert.ToString(value);
            return string.Format(Format ?? System.Globalization.CultureInfo.CurrentCulture, "{0:" + FormatString + "}", value);
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours and font of a part of a control; a value counts when its Options.UseXxx is set (or it was set by code).</summary>
    public class AppearanceObject
    {
        private Color backColor, foreColor;
        private Font font;
        private Image image;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; } }
        public Font Font { get => font; set { font = value; Options.UseFont = value != null; } }
        public Image Image { get => image; set { image = value; Options.UseImage = value != null; } }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }

    public class SuperToolTip { }

    /// <summary>Tool tips of editors, shown through a Windows Forms ToolTip.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private Control hintControl;

        public ToolTipController(IContainer container) { container.Add(this); }

        public int AutoPopDelay { get => toolTip.AutoPopDelay; set => toolTip.AutoPopDelay = value; }
        public int ReshowDelay { get => toolTip.ReshowDelay; set => toolTip.ReshowDelay = value; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get => toolTip.IsBalloon; set => toolTip.IsBalloon = value; }
        public ToolTipLocation ToolTipLocation { get; set; }

        public void SetToolTipIconType(Control control, ToolTipIconType type)
        {
            toolTip.ToolTipIcon = type == ToolTipIconType.Information ? ToolTipIcon.Info : ToolTipIcon.None;
        }

        public void SetTitle(Control control, string title)
        {
            toolTip.ToolTipTitle = title ?? "";
        }

        public void SetToolTip(Control control, string text) { toolTip.SetToolTip(control, text); }

        /// <summary>Shows the text by the control under the mouse pointer.</summary>
        public void ShowHint(string text)
        {
            HideHint();
            var form = Form.ActiveForm;
            if (form == null || string.IsNullOrEmpty(text)) return;
            hintControl = form;
            var point = form.PointToClient(Cursor.Position);
            toolTip.Show(text, form, point.X + 16, point.Y + 16, AutoPopDelay);
        }

        public void HideHint()
        {
            if (hintControl != null) toolTip.Hide(hintControl);
            hintControl = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu command: its caption and what a click runs.</summary>
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            if (click != null) Click += click;
        }

        public string Caption { get; set; }
        public event EventHandler Click;

        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class DXMenuItemCollection : System.Collections.ObjectModel.Collection<DXMenuItem> { }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() : base(null, null) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }

    /// <summary>A context menu of DXMenuItems, shown as a ContextMenuStrip.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
        public ContextMenuStrip CreateStrip()
        {
            var strip = new ContextMenuStrip();
            foreach (var item in Items)
            {
                var menuItem = item;
                var stripItem = new ToolStripMenuItem(item.Caption, null, (s, e) => menuItem.PerformClick());
                strip.Items.Add(stripItem);
            }
            return strip;
        }

        public void Show(Control control, Point location)
        {
            if (Items.Count == 0) return;
            var strip = CreateStrip();
            strip.Closed += (s, e) => control.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, location);
        }
    }
}
