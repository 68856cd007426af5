/*
 * A transparent Windows Forms control that paints only a solid rectangular outline, with its
 * colour and thickness exposed as designer properties. The style flags and WS_EX_TRANSPARENT stop
 * the control from painting its own background, so whatever lies beneath shows through the
 * interior. Setting either property calls Invalidate, so OnPaint redraws all four edges with the
 * new values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZXing.Common;

namespace QRCodeTools
{
    /// <summary>
    /// 边框扩展
    /// </summary>
    public class BorderRectangle : Control
    {
        private IContainer components = null;

        public BorderRectangle()
        {
            // UserPaint plus Opaque means WinForms erases no background before OnPaint, so only
            // the border pixels are drawn by this control.
            SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            InitializeComponent();
        }
        public BorderRectangle(IContainer container)
        {
            // Adding the control to the designer's container makes that container dispose it along
            // with the other components.
            container.Add(this);
            SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            InitializeComponent();
        }
        private Color borderColor = Color.Black;
        private int borderSize = 1;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_TRANSPARENT asks Windows to paint sibling windows underneath first, so the
                // unpainted interior shows them.
                cp.ExStyle |= 0x20; // WS_EX_TRANSPARENT
                return cp;
            }
        }

        [Browsable(true), Description("边框颜色"), Category("自定义分组")]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        [Browsable(true), Description("边框粗细"), Category("自定义分组")]
        public int BorderSize
        {
            get
            {
                return borderSize;
            }
            set
            {
                // The value is used unchanged as the width of every edge, e.g. 2 draws a 2-pixel
                // edge inside ClientRectangle.
                borderSize = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Each of the four edges gets the same colour, width and Solid style, drawn inside
            // ClientRectangle; a 775x458 control with size 2 leaves a 771x454 interior untouched.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, borderColor, borderSize, ButtonBorderStyle.Solid, borderColor, borderSize, ButtonBorderStyle.Solid, borderColor, borderSize, ButtonBorderStyle.Solid, borderColor, borderSize, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
