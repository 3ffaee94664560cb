// Stand-in for Telerik UI for WinForms (no registry serves it): the form, labels, buttons, text
// boxes, group boxes, status strip and page view that ItemSaleAnalysis uses, built on
// System.Windows.Forms with only the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    /// <summary>The root element of a control: its padding and whether it shapes the control.</summary>
    public class RadElement
    {
        public Padding Padding { get; set; }
        public bool ApplyShapeToControl { get; set; }
    }

    /// <summary>An item of a status strip; a double click raises DoubleClick.</summary>
    public class RadItem : ToolStripStatusLabel
    {
        private ElementVisibility visibility;

        public RadItem()
        {
            DoubleClickEnabled = true;
        }

        public bool TextWrap { get; set; }

        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        public ElementVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Visible = value == ElementVisibility.Visible; }
        }
    }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>The theme component the designer creates; the stand-in draws one look only.</summary>
    public class Windows7Theme : Component
    {
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A form laid out at the sizes its designer gives, as the original does; the font-based
    /// scaling of Windows Forms is not applied.
    /// </summary>
    public class RadForm : Form, ISupportInitialize
    {
        private readonly RadElement rootElement = new RadElement();

        private bool showingMinimized;

        public new AutoScaleMode AutoScaleMode { get; set; }

        public RadElement RootElement { get { return rootElement; } }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        // Mono raises Resize when a minimised form is shown again, its size unchanged; Windows
        // does not, and a Resize while minimised is where the program hides the form.
        protected override void SetVisibleCore(bool value)
        {
            showingMinimized = value && WindowState == FormWindowState.Minimized;
            base.SetVisibleCore(value);
            showingMinimized = false;
        }

        protected override void OnResize(EventArgs e)
        {
            if (!showingMinimized)
            {
                base.OnResize(e);
            }
        }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A button that draws itself: Mono leaves out a text taller than the button less a margin of
    /// four pixels, which the 25-pixel buttons of the designer are.
    /// </summary>
    public class RadButton : Button, ISupportInitialize
    {
        private bool pushed;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pushed = true;
            base.OnMouseDown(e);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pushed = false;
            base.OnMouseUp(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ControlPaint.DrawButton(e.Graphics, ClientRectangle, pushed ? ButtonState.Pushed : ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        private readonly RadElement rootElement = new RadElement();

        public RadElement RootElement { get { return rootElement; } }

        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabelElement : RadItem
    {
    }

    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        public void SetSpring(RadItem item, bool spring)
        {
            item.Spring = spring;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum StripViewButtons { None, Scroll, Close, ItemList, All }

    /// <summary>The strip of page tabs; which buttons it offers.</summary>
    public class RadPageViewStripElement : RadElement
    {
        public StripViewButtons StripButtons { get; set; }
    }

    /// <summary>Pages shown as tabs.</summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        private readonly RadPageViewStripElement stripElement = new RadPageViewStripElement();

        public string ThemeName { get; set; }

        public RadPageViewPage SelectedPage
        {
            get { return (RadPageViewPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        public RadElement GetChildAt(int index)
        {
            return stripElement;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPageViewPage : TabPage
    {
    }
}
