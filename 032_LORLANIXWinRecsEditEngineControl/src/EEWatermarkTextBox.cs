using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LORLANIX.WinRecs.EditEngineControls {

  /// <summary>
  /// A TextBox wich contains the functionality of water markings.
  /// When the 'Text' Property is blank the 'NullText' Property is displayed as a watermark.
  /// </summary>
  public class EEWatermarkTextBox : TextBox {

    /// <summary>
    /// Non-client paint message. WndProc draws the coloured border after the base class handles it,
    /// so the border sits on top of the native frame.
    /// </summary>
    private const int WM_NCPAINT = 133;
    private const uint RDW_INVALIDATE = 1;
    private const uint RDW_IUPDATENOW = 256;
    private const uint RDW_FRAME = 1024;

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    static extern IntPtr GetWindowDC(IntPtr hWnd);

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprc, IntPtr hrgn, uint flags);

    private Color nullTextColor = Color.Gray;

    private string nullText = "Water Mark";

    private Color borderColor;

    private Font font;

    private bool nullTextEnabled;


    /// <summary>
    /// Default Constructor
    /// </summary>
    public EEWatermarkTextBox() {

      // we get smoother drawing when double buffering the watermark
      this.DoubleBuffered = true;
      JoinEvents(true);
    }


    /// <summary>
    /// Sets the color of the textbox border
    /// </summary>
    [Browsable(true), Category("Extended Properties"),
    Description("Sets Controls Border Color"), DisplayName("Border Color")]
    public Color BorderColor {
      get { return borderColor; }
      set {
        borderColor = value;
        // Reading Handle creates the window if it does not exist yet. RDW_FRAME forces a
        // non-client repaint so the new border shows at once, and RDW_IUPDATENOW paints before
        // returning instead of waiting for the message queue.
        RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, RDW_INVALIDATE | RDW_IUPDATENOW | RDW_FRAME);
      }
    }

    /// <summary>
    /// Returns the texbox font
    /// </summary>
    public override Font Font {
      get { return base.Font; }
      set { base.Font = value; }
    }

    /// <summary>
    /// Sets the textbox null text
    /// </summary>
    [Browsable(true), Category("Extended Properties"),
    Description("Sets Null Text"), DisplayName("Null Text")]
    public string NullText {
      get { return nullText; }
      set {
        nullText = value;
      }
    }

    /// <summary>
    /// Sets the textbox null text color
    /// </summary>
    [Browsable(true), Category("Extended Properties"),
    Description("Sets Null Text Color"), DisplayName("Null Text Color")]
    public Color NullTextColor {
      get { return nullTextColor; }
      set {
        nullTextColor = value;
      }
    }


    /// <summary>
    /// Runs on text change and on focus loss. An empty Text shows the watermark, and any text
    /// restores native drawing.
    /// </summary>
    private void NullText_Toggle(object sender, EventArgs args) {
      if (Text.Length > 0) DisbaleWaterMark();
      else EnableWaterMark();
    }

    /// <summary>
    /// With UserPaint on, OnPaint draws the watermark. Refresh repaints straight away rather than
    /// on the next invalidate.
    /// </summary>
    private void EnableWaterMark() {
      // enable the userpaint, which disables the server side drawing, and enables out onpaint method
      SetStyle(ControlStyles.UserPaint, true);
      nullTextEnabled = true;
      Refresh();
    }

    private void DisbaleWaterMark() {
      
      nullTextEnabled = false;
      // Turning UserPaint off hands text drawing back to the native control.
      SetStyle(ControlStyles.UserPaint, false);

      // required to get the textbox to repaint its self using server side paint
      if (font != null) {
        this.Font = new Font(Font.FontFamily, Font.Size, Font.Style, Font.Unit);
      }
    }

    /// <summary>
    /// OverWritten Methods
    /// </summary>
    protected override void OnCreateControl() {
      base.OnCreateControl();

      // Sets the starting state once the control exists, so a box that starts empty shows the
      // watermark at once.
      NullText_Toggle(null, null);
    }

    protected override void OnPaint(PaintEventArgs args) {

      // create local font and brush
      var font = new Font(Font.FontFamily, Font.Size, Font.Style, Font.Unit);
      var brush = new SolidBrush(NullTextColor);

      // draw null text is null text enabled set to true
      args.Graphics.DrawString(nullTextEnabled ? NullText : Text, font, brush, new PointF(0, 0));
      base.OnPaint(args);
    }

    private void JoinEvents(bool join) {
      TextChanged += new EventHandler(NullText_Toggle);
      LostFocus += new EventHandler(NullText_Toggle);
      FontChanged += new EventHandler(NullText_FontChanged);
    }

    private void NullText_FontChanged(object sender, EventArgs args) {
      // if null text enabled update font to preserve font size origionaly assinged
      if (nullTextEnabled) {
        Font = new Font(Font.FontFamily, Font.Size, Font.Style, Font.Unit);
        Refresh();
      }
    }

    protected override void OnTextChanged(EventArgs e) {
      base.OnTextChanged(e);
    }

    protected override void WndProc(ref Message m) {
      base.WndProc(ref m);

      // The border is only drawn for Fixed3D and a non-transparent colour. Width - 1 and Height -
      // 1 keep a one pixel pen inside the window: a 100 x 20 box is outlined from 0..99 by 0..19.
      if (m.Msg == WM_NCPAINT && BorderColor != Color.Transparent && BorderStyle == BorderStyle.Fixed3D) {

        var hdc = GetWindowDC(Handle);
        using (Graphics g = Graphics.FromHdcInternal(hdc))
          using (Pen pen = new Pen(BorderColor))
            g.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
            
        // GetWindowDC hands out a device context that must be released. The Graphics built on it
        // is disposed first.
        ReleaseDC(Handle, hdc);
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing) font?.Dispose();
      base.Dispose(disposing);
    }
  }
}
