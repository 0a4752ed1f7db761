/*
 * Shows a dimmed, borderless overlay on which the user drags out a rectangle with the left mouse
 * button, then copies that part of the screen into a bitmap. MouseDown records the start point,
 * MouseMove updates the end point and repaints, and OnPaint blacks out everything outside the
 * selection. MouseUp converts both points to screen coordinates, orders them, copies the pixels
 * and sets DialogResult to OK. Escape drops a selection in progress or, with none, cancels the
 * form, and losing focus before a capture also cancels. The shared flags _MouseDown, _Escaping and
 * _Completed decide which of these paths each event takes.
 */
#region using Directives
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Properties;
#endregion

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.ScreenCapture
{
    public class ScreenCaptureForm : Form
    {
        #region Private Memebers
        /// <summary>
        /// マウスボタンが押されたかどうかを保存します
        /// </summary>
        private bool _MouseDown;

        /// <summary>
        /// Escapeキーが押されたかどうかを保存します
        /// </summary>
        private bool _Escaping;

        /// <summary>
        /// キャプチャ中にフォーカスが失われた場合に
        /// キャンセルとみなさせるためのフラグ
        /// </summary>
        private bool _Completed;

        /// <summary>
        /// キャプチャした画像への参照
        /// </summary>
        private Bitmap _CaptureImage;

        /// <summary>
        /// 選択領域の起点を保存します
        /// </summary>
        private Point _StartPoint = new Point();

        /// <summary>
        /// 選択領域の終点を保存します
        /// </summary>
        private Point _EndPoint = new Point();

        /// <summary>
        /// 選択時の透過度
        /// </summary>
        private double _InvalidAreaOpcity = 0.5;

        /// <summary>
        /// キャプチャする画面
        /// </summary>
        private Screen _Screen;
        #endregion


        #region Public Members
        /// <summary>
        /// キャプチャ画像
        /// </summary>
        public Bitmap CaptureImage
        {
            // Stays null until a mouse-up completes a capture with non-zero width and height.
            get { return _CaptureImage; }
        }
        #endregion


        #region Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ScreenCaptureForm()
        {
            InitializeComponent();

            //イベントハンドラの登録
            Load += new EventHandler(ScreenCaptureForm_Load);
            // The mouse handlers cooperate through _MouseDown, _StartPoint and _EndPoint, so a
            // drag is only tracked between a left press and its release.
            MouseDown += new MouseEventHandler(ScreenCaptureForm_MouseDown);
            MouseMove += new MouseEventHandler(ScreenCaptureForm_MouseMove);
            MouseUp += new MouseEventHandler(ScreenCaptureForm_MouseUp);
            KeyDown += new KeyEventHandler(ScreenCaptureForm_KeyDown);
            LostFocus += new EventHandler(ScreenCaptureForm_LostFocus);

            // Default until SetScreen is called; _Screen is read only in OnPaint, for the size of
            // the dimming strips.
            _Screen = Screen.PrimaryScreen;
        }
        #endregion


        #region 公開メソッド
        /// <summary>
        /// キャプチャする画面を設定します
        /// </summary>
        public void SetScreen(Screen screen)
        {
            _Screen = screen;
        }
        #endregion

        #region イベントハンドラ
        private void ScreenCaptureForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The 0.5 opacity lets the screen show through the overlay while selecting.
                this.Opacity = _InvalidAreaOpcity;
                // Double buffering with user painting keeps the Refresh on every mouse move from
                // flickering.
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            }
            catch
            {
            }
        }

        private void ScreenCaptureForm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // A new press clears any earlier Escape so the fresh drag is painted and
                    // captured.
                    this._Escaping = false;
                    this._MouseDown = true;
                    this._StartPoint = e.Location;
                    // Start and end begin equal, so a click without movement gives a zero-size
                    // area that MouseUp rejects.
                    this._EndPoint = e.Location;
                }
            }
            catch
            {
            }
        }

        private void ScreenCaptureForm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Checking the held button as well as _MouseDown keeps plain hovering and drags
                // cancelled by Escape from moving the end point.
                if (e.Button == MouseButtons.Left && _MouseDown == true)
                {
                    this._EndPoint = e.Location;
                    this.Refresh();
                }
            }
            catch
            {
            }
        }

        private void ScreenCaptureForm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // After Escape during a drag _MouseDown is already false, so releasing the button
                // then captures nothing.
                if (_Escaping == false
                    && e.Button == MouseButtons.Left
                    && _MouseDown == true)
                {
                    _EndPoint = e.Location;
                    // Making the overlay fully transparent keeps its dimming out of the pixels
                    // copied just below.
                    this.Opacity = 0;

                    //全画面でのスクリーンの位置を求める
                    Point capturePointStart,capturePointEnd;
                    // The points are in client coordinates; CopyFromScreen needs screen
                    // coordinates, so both are converted first.
                    capturePointStart = this.PointToScreen(_StartPoint);
                    capturePointEnd = this.PointToScreen(_EndPoint);
                    int startX, startY, endX, endY;

                    // Ordering the corners makes any drag direction work; for example, screen
                    // points (210,160) and (60,310) give the rectangle at (60,160) with size
                    // 150×150.
                    if (capturePointStart.X <= capturePointEnd.X)
                    {
                        startX = capturePointStart.X;
                        endX = capturePointEnd.X;
                    }
                    else
                    {
                        startX = capturePointEnd.X;
                        endX = capturePointStart.X;
                    }

                    if (capturePointStart.Y <= capturePointEnd.Y)
                    {
                        startY = capturePointStart.Y;
                        endY = capturePointEnd.Y;
                    }
                    else
                    {
                        startY = capturePointEnd.Y;
                        endY = capturePointStart.Y;
                    }

                    //補足領域の作成
                    Rectangle capture = new Rectangle(startX, startY, endX - startX, endY - startY);
                    // A drag along one axis only, or a plain click, gives width or height 0, and a
                    // bitmap of that size cannot be created.
                    if (capture.Width == 0 || capture.Height == 0)
                    {
                        // An empty selection cannot be captured, so the overlay returns for a
                        // new selection.
                        this._MouseDown = false;
                        this.Opacity = _InvalidAreaOpcity;
                        this.Refresh();
                        return;
                    }

                    //キャプチャ

                    Bitmap capturedBitmap = new Bitmap(
                        capture.Width,
                        capture.Height,
                        PixelFormat.Format32bppArgb);
                    // The bitmap is 32-bit ARGB and the copy uses SourceCopy, so the screen pixels
                    // are taken as they are.
                    using (Graphics g = Graphics.FromImage(capturedBitmap))
                    {
                        g.CopyFromScreen(startX, startY, 0, 0, capture.Size, CopyPixelOperation.SourceCopy);
                    }
                    _CaptureImage = capturedBitmap;
                    // _Completed is set before DialogResult so a focus loss that follows does not
                    // replace OK with Cancel.
                    _Completed = true;
                    this.DialogResult = DialogResult.OK;
                }
                // Reset on every left or other button release so the next press starts from a
                // clean state.
                this._Escaping = false;
            }
            catch
            {
            }
        }

        private void ScreenCaptureForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // A first Escape only abandons the current drag and clears the dimming; a
                    // second one, with no drag active, cancels the form.
                    if (_MouseDown == true)
                    {
                        //選択中なら選択をキャンセル
                        _Escaping = true;
                        _MouseDown = false;
                        this.Refresh();
                    }
                    else
                    {
                        //選択中でないなら全体をキャンセル
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
            }
            catch
            {
            }
        }

        private void ScreenCaptureForm_LostFocus(object sender, EventArgs e)
        {
            // Leaving the overlay by switching windows counts as a cancel unless a capture has
            // already finished.
            if (_Completed == false)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region Draw
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Nothing is painted over the background unless a drag is active and not escaped.
                if (_Escaping == false && _MouseDown == true)
                {
                    //選択領域の起点（終点とは逆になる可能性のある方）である(x1,y1)と
                    //領域の終点（起点とは逆になる可能性のある方）である(x2,y2)を求める。
                    //同時にこれらの座標で4つの長方形を描画し選択領域外を隠す。
                    int width, height, x1, y1, x2, y2;
                    Brush hideColor;
                    Rectangle bounds;

                    // Widths and heights come from the chosen screen's bounds while the points are
                    // client coordinates, so the strips line up only when the form covers that
                    // screen.
                    bounds = _Screen.Bounds;
                    width = bounds.Width;
                    height = _Screen.Bounds.Height;
                    if (_StartPoint.X <= _EndPoint.X)
                    {
                        x1 = _StartPoint.X;
                        x2 = _EndPoint.X;
                    }
                    else
                    {
                        x1 = _EndPoint.X;
                        x2 = _StartPoint.X;
                    }
                    if (_StartPoint.Y <= _EndPoint.Y)
                    {
                        y1 = _StartPoint.Y;
                        y2 = _EndPoint.Y;
                    }
                    else
                    {
                        y1 = _EndPoint.Y;
                        y2 = _StartPoint.Y;
                    }
                    hideColor = new SolidBrush(Color.Black);
                    // Four overlapping black strips (top, left, bottom, right) leave only the
                    // selection uncovered; for start (200,150) and end (50,300), x1=50, x2=200,
                    // y1=150, y2=300, giving strips at y<150, x<50, y≥300 and x≥200.
                    e.Graphics.FillRectangle(
                        hideColor,
                        0, 0,
                        width, y1);

                    e.Graphics.FillRectangle(
                        hideColor,
                        0, 0,
                        x1, height);

                    e.Graphics.FillRectangle(
                        hideColor,
                        0, y2,
                        width, height - y2);

                    e.Graphics.FillRectangle(
                        hideColor,
                        x2, 0,
                        width - x2, height);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Inherited
        /// <summary>
        /// The captured bitmap is not disposed here, so it stays usable through CaptureImage after
        /// the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Generated Code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Borderless, crosshair cursor, manual positioning and no taskbar entry make the form act
        /// as a plain selection overlay rather than a normal window.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Cursor = Cursors.Cross;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScreenCaptureForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "画面キャプチャ中";

            this.ResumeLayout(false);
        }
        #endregion

    }
}
