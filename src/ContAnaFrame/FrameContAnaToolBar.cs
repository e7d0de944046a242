/*
 * Lays out the contour-analysis frame's toolbars in one strip and keeps a zoom setting per display
 * mode, which XML serialization writes through the public properties. InitSettings must run first:
 * it stores the frame, gives the zoom toolbar the settings for the frame's DisplayMode and wires
 * the zoom, drawing-center and hand controls. OnChangeDisplayMode then builds moToolBarList and
 * places each toolbar left to right, wrapping into rows of height miIconSize. Each toolbar getter
 * reads the frame's Manual flag to choose between two controller singletons. ToolBarResize and
 * ChangeIconSize later work on the built controls and list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using C1.Win.C1Command;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.DataHandling;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.FrameActiveChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ModeChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.AllAreaDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ColorSetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ParameterStyle;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

using System.ComponentModel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 輪郭解析画面ツールバーのクラス
    /// </summary>
    [Serializable]
    public class FrameContAnaToolBar : SmartToolBarControl, IMLangComponent
    {
        #region フィールド

        /// <summary>
        /// Set only by InitSettings; the toolbar getters and most methods dereference it, so they
        /// may not run before InitSettings.
        /// </summary>
        [NonSerialized]
        private FrameContAna moFrameContAna;                                            /// <summary>画面クラス</summary>

        /// <summary>
        /// Built by OnChangeDisplayMode and null until then, so LoadResource and ChangeIconSize
        /// need that call first; its order is the left-to-right placement order.
        /// </summary>
        [NonSerialized]
        private List<IDisplayControllerToolBar> moToolBarList;                          /// <summary>ツールバーリスト</summary>

        /// <summary>
        /// One ZoomSettings per display mode, handed to the zoom toolbar by InitSettings; replacing
        /// one through its setter does not change a zoom toolbar already given the old object.
        /// </summary>
        [NonSerialized]
        private ZoomSettings moRectCoordZoomSettings  = new ZoomSettings();             /// <summary>直交座標表示モードのズーム設定</summary>
        
        [NonSerialized]
        private ZoomSettings moCollationZoomSettings  = new ZoomSettings();             /// <summary>照合モードのズーム設定</summary>
        
        [NonSerialized]
        private ZoomSettings moPolarCoordZoomSettings = new ZoomSettings();             /// <summary>極座標表示モードのズーム設定</summary>

        /// <summary>
        /// Button size and also the row height: rows start at multiples of this value, and a
        /// toolbar taller than this plus its vertical margin is put on a new row.
        /// </summary>
        [NonSerialized]
        private int miIconSize = 24;                                                    /// <summary>アイコンサイズ</summary>

        #endregion

        #region プロパティ

        /// <summary>
        /// ズームツールバー
        /// </summary>
        public ZoomToolBar ZoomToolBar
        {
            get
            {
                // Manual selects the manual controller's singleton toolbar, otherwise the normal
                // controller's; the seven getters below follow the same rule.
                if (moFrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.ZoomToolBar;
                }
                else
                {
                    return FrameContAnaController.GetInstance.ZoomToolBar;
                }
            }
        }

        /// <summary>
        /// ハンドツールバー
        /// </summary>
        public HandToolBar HandToolBar
        {
            get
            {
                if (moFrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.HandToolBar;
                }
                else
                {
                    return FrameContAnaController.GetInstance.HandToolBar;
                }
            }
        }

        /// <summary>
        /// 図形重心ツールバー
        /// </summary>
        public DrawingCenterToolBar DrawingCenterToolBar
        {
            get
            {
                if (moFrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.DrawingCenterToolBar;
                }
                else
                {
                    return FrameContAnaController.GetInstance.DrawingCenterToolBar;
                }
            }
        }

        /// <summary>
        /// 解析モード切替ツールバー
        /// </summary>
        public ModeChangeToolBar ModeChangeToolBar
        {
            get
            {
                if (moFrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.ModeChangeToolBar;
                }
                else
                {
                    return FrameContAnaController.GetInstance.ModeChangeToolBar;
                }
            }
        }

        /// <summary>
        /// カラー設定ツールバー
        /// </summary>
        public ColorSettingToolBar ColorSettingToolBar
        {
            get
            {
                if (moFrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.ColorSettingToolBar;
                }
                else
                {
                    return FrameContAnaController.GetInstance.ColorSettingToolBar;
                }
            }
        }

        /// <summary>
        /// 全体表示ツールバー
        /// </summary>
        public AllAreaDisplayToolBar AllAreaDisplayToolBar
        {
            get
            {
                if (moFrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.AllAreaDisplayToolBar;
                }
                else
                {
                    return FrameContAnaController.GetInstance.AllAreaDisplayToolBar;
                }
            }
        }

        /// <summary>
        /// パラメータ種類ツールバー
        /// </summary>
        public ParameterStyleToolBar ParameterStyleToolBar
        {
            get
            {
                if (moFrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.ParameterStyleToolBar;
                }
                else
                {
                    return FrameContAnaController.GetInstance.ParameterStyleToolBar;
                }
            }
        }

        /// <summary>
        /// 画面別表示選択ツールバー
        /// </summary>
        public FrameActiveChangeToolBar FrameActiveChangeToolBar
        {
            get
            {
                if (moFrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.FrameActiveChangeToolBar;
                }
                else
                {
                    return FrameContAnaController.GetInstance.FrameActiveChangeToolBar;
                }
            }
        }

        /// <summary>
        /// 直交座標表示時のズーム設定
        /// </summary>
        [XmlElement(ElementName = "RectCoordZoomSettings")]
        public ZoomSettings RectCoordZoomSettings
        {
            // Element names are fixed by the attributes, so renaming these properties leaves the
            // XML layout unchanged.
            get { return moRectCoordZoomSettings; }
            set { moRectCoordZoomSettings = value; }
        }

        /// <summary>
        /// 照合時のズーム設定
        /// </summary>
        [XmlElement(ElementName = "CollationZoomSettings")]
        public ZoomSettings CollationZoomSettings
        {
            get { return moCollationZoomSettings; }
            set { moCollationZoomSettings = value; }
        }

        /// <summary>
        /// 極座標表示時のズーム設定
        /// </summary>
        [XmlElement(ElementName = "PolarCoordZoomSettings")]
        public ZoomSettings PolarCoordZoomSettings
        {
            get { return moPolarCoordZoomSettings; }
            set { moPolarCoordZoomSettings = value; }
        }


        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrameContAnaToolBar()
        {
            // Only sets name, scaling and the 950×25 size; no toolbars are added until
            // InitSettings.
            InitializeComponent();
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 画面解析初期化
        /// </summary>
        /// <param name="obj">画面クラス</param>
        public void InitSettings(FrameContAna obj)
        {
            // Must come first, because the getters used in the switch read moFrameContAna.Manual.
            moFrameContAna = obj;

            // A mode not listed here leaves the zoom toolbar's settings and proportional flag as
            // they were.
            switch (moFrameContAna.DisplayMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    // Proportional zoom is on for rectangular coordinates, on in collation only
                    // for SubstantialDraw, and off for polar coordinates.
                    ZoomToolBar.ModeZoomSettings  = RectCoordZoomSettings;
                    ZoomToolBar.ProportionalEnabled = true;
                    break;

                case E_ContAnaCoordinateMode.Collation:
                    ZoomToolBar.ModeZoomSettings  = CollationZoomSettings;
                    // Both collation modes share CollationZoomSettings; only the proportional flag
                    // depends on CollationMode.
                    if (moFrameContAna.CollationMode == E_CollationMode.SubstantialDraw)
                    {
                        ZoomToolBar.ProportionalEnabled = true;
                    }
                    else
                    {
                        ZoomToolBar.ProportionalEnabled = false;
                    }
                    break;

                case E_ContAnaCoordinateMode.PolarCoord:
                    ZoomToolBar.ModeZoomSettings  = PolarCoordZoomSettings;
                    ZoomToolBar.ProportionalEnabled = false;
                    break;
            }

            // The three controls get the frame before the zoom control is told the active display
            // controller changed, and both happen before the toolbars are rebuilt below.
            moFrameContAna.ZoomControl.SetToolBar(moFrameContAna);
            moFrameContAna.DrawingCenterControl.SetToolBar(moFrameContAna);
            moFrameContAna.HandControl.SetToolBar(moFrameContAna);

            moFrameContAna.ZoomControl.ActiveDisplayControllerChanged();

            // Called directly with a new DisplayModeEventArgs; the handler ignores sender and e
            // and reads the frame itself.
            OnChangeDisplayMode(this, new DisplayModeEventArgs(moFrameContAna.DisplayMode, moFrameContAna.CollationMode));
        }

        /// <summary>
        /// リソースを読み込む
        /// </summary>
        public void LoadResource()
        {
            // Walks the list built by OnChangeDisplayMode, so only toolbars currently on the strip
            // reload their resources.
            foreach (IDisplayControllerToolBar tool in moToolBarList)
            {
                tool.LoadResource();
            }
        }

        /// <summary>
        /// ツールバーイベント
        /// </summary>
        /// <param name="obj"></param>
        public void SetFireCommandEvent(IUndoCommand obj)
        {
            // The command goes to the base class first; the frame's defaults are then saved on
            // every command fired through here.
            base.CommandItemEvent(obj);

            moFrameContAna.SaveDefault();
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 表示モード変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChangeDisplayMode(object sender, DisplayModeEventArgs e)
        {
            try
            {
                // The active controller's own toolbars form the middle of the strip. Without
                // manual the order is Zoom, DrawingCenter, Hand, ModeChange, controller toolbars,
                // AllAreaDisplay, ColorSetting, ParameterStyle, FrameActiveChange; with manual
                // available, ModeChange, AllAreaDisplay and FrameActiveChange are left out.
                moToolBarList = moFrameContAna.ActiveController.SmartToolBar();
                moToolBarList.Insert(0, ZoomToolBar);
                moToolBarList.Insert(1, DrawingCenterToolBar);
                moToolBarList.Insert(2, HandToolBar    );
                // Index 3 relies on the three inserts above having already happened.
                if (!moFrameContAna.ContAnaManager.IsAvailableManual)
                {
                    moToolBarList.Insert(3, ModeChangeToolBar);
                    moToolBarList.Add(AllAreaDisplayToolBar);
                }
                moToolBarList.Add(ColorSettingToolBar);
                moToolBarList.Add(ParameterStyleToolBar);
                if (!moFrameContAna.ContAnaManager.IsAvailableManual)
                {
                    moToolBarList.Add(FrameActiveChangeToolBar);
                }

                // 再描画をOFFにしてから移動する
                NativeMethods.SuspendDrawing(Handle);
                this.SuspendLayout();

                // コントロールリストをクリアしておく
                Controls.Clear();

                // x is the left edge for the next toolbar; iNewLine is the current row, whose top
                // is miIconSize * iNewLine.
                int x = 0;
                int iNewLine = 0;
                foreach (IDisplayControllerToolBar tool in moToolBarList)
                {
                    // Settings are applied and the toolbar is added to Controls before its Size is
                    // read for the wrap test, so the size used is the one after InitSettings.
                    tool.C1ToolBar.Wrap = true;
                    tool.C1ToolBar.MinButtonSize = miIconSize;
                    tool.InitSettings(moFrameContAna);
                    Controls.Add(tool.C1ToolBar);

                    // 改行幅
                    int iMaxHeight = miIconSize + tool.C1ToolBar.Margin.Vertical + 0;
                    // 追加 右端を超えるとき改行
                    if ((x + tool.C1ToolBar.Size.Width) >= Size.Width
                        || tool.C1ToolBar.Size.Height > iMaxHeight)
                    {
                        // Wrap when the toolbar would reach the right edge or is taller than one
                        // row. Example: width 950, x 900 and a toolbar 60 wide give 960 ≥ 950, so
                        // it goes to row 1 at (0, 24) with the default icon size.
                        iNewLine++;
                        x = 0;
                    }

                    // Looks the control up by name, so each toolbar's C1ToolBar needs a distinct
                    // Name; x then moves to that control's right edge.
                    Controls[tool.C1ToolBar.Name].Location = new System.Drawing.Point(x, miIconSize * iNewLine);
                    x = Controls[tool.C1ToolBar.Name].Bounds.Right;
                }
            }
            finally
            {
                // 再描画を有効にする
                NativeMethods.ResumeDrawing(Handle);
                // Redraw was switched off with WM_SETREDRAW, so Refresh is needed after turning it
                // back on to paint the new layout; being in finally, drawing is re-enabled even if
                // building the list throws.
                this.ResumeLayout();
                this.Refresh();
            }

        }

        /// <summary>
        /// 別画面表示選択コマンドを表示するか確認を行う
        /// </summary>
        public void CheckFrameActive()
        {
            // Same condition as in OnChangeDisplayMode: the frame-active toolbar is updated only
            // when it was put on the strip.
            if (!moFrameContAna.ContAnaManager.IsAvailableManual)
            {
                FrameActiveChangeToolBar.ChangeCmdState();
            }
        }
        #endregion

        #region << 機種依存処理 >>

        #region オーバーライドメソッド

        /// <summary>
        /// ツールバーのリサイズ
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iHeight"></param>
        public override void ToolBarResize(int iWidth, int iHeight)
        {
            //ツールバーの行
            int iNewLine = 0;

            // Repeats the wrap rule of OnChangeDisplayMode in Controls order, testing against the
            // given width instead of the current Size.
            int iRightPosition = 0;
            //ツールバーを配置する位置
            for (int i = 0; i < Controls.Count; i++)
            {
                // 改行幅
                int iMaxHeight = miIconSize + this.Controls[i].Margin.Vertical;
                // 追加 右端を超えるとき改行
                if ((iRightPosition + this.Controls[i].Size.Width) >= iWidth
                    || this.Controls[i].Size.Height > iMaxHeight)
                {
                    iNewLine++;
                    iRightPosition = 0;
                }

                // x advances by the control's width, which equals its right edge because each
                // control starts at iRightPosition.
                Controls[i].Location = new System.Drawing.Point(iRightPosition, miIconSize * iNewLine);
                iRightPosition += Controls[i].Size.Width;
            }

            // Height covers every row. Example: with the last toolbar wrapped once, iNewLine is 1,
            // so height is 2 × 24 plus the strip's vertical margin.
            this.Height = (iNewLine + 1) * miIconSize + this.Margin.Vertical;
        }

        /// <summary>
        /// ツールバーのアイコンサイズを変更
        /// </summary>
        /// <param name="iIconSize"></param>
        public override void ChangeIconSize(int iIconSize)
        {
            // Only the stored size and button minimums change; positions follow at the next
            // ToolBarResize or rebuild, which use the new value as row height. Needs
            // moToolBarList, so call it after InitSettings.
            miIconSize = iIconSize;
            foreach (IDisplayControllerToolBar tool in moToolBarList)
            {
                tool.C1ToolBar.MinButtonSize = iIconSize;
            }
        }

        #endregion

        #region プライベートクラス

        /// <summary>
        /// ネイティブメソッド
        /// </summary>
        private static class NativeMethods
        {
            /// <summary>WM_SETREDRAWメッセージの定数。描画モードを切り替えます</summary>
            private const int WM_SETREDRAW = 0x000B;

            /// <summary>
            /// 外部アセンブリのメソッドの呼び出し
            /// </summary>
            /// <param name="hWnd">メッセージの送信先コントロールを指定するウィンドウへのハンドル</param>
            /// <param name="msg">送信する windows プロシージャを指定します。</param>
            /// <param name="wParam">ウィンドウプロシージャの最初のメッセージパラメータ</param>
            /// <param name="lParam">ウィンドウプロシージャの2番目のメッセージパラメータ</param>
            /// <returns></returns>
            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

            /// <summary>
            /// コントロールの描画を抑制する
            /// </summary>
            /// <param name="hHandle">抑制するコントロールのウインドウ ハンドル</param>
            internal static void SuspendDrawing(IntPtr hHandle)
            {
                // WM_SETREDRAW with wParam 0 stops the window from redrawing until a later call
                // with 1.
                SendMessage(hHandle, WM_SETREDRAW, 0, 0);
            }

            /// <summary>
            /// コントロールの描画の抑制を解除する
            /// </summary>
            /// <param name="hHandle">抑制解除するコントロールのウインドウ ハンドル</param>
            internal static void ResumeDrawing(IntPtr hHandle)
            {
                // wParam 1 re-enables redraw; this alone does not repaint the window, which is why
                // the caller refreshes afterwards.
                SendMessage(hHandle, WM_SETREDRAW, 1, 0);
            }
        }

        #endregion

        #region << コンポーネント デザイナで生成されたコード >>

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose; base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        #region 全部を含むエリアの表示

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // FrameContAnaToolBar
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "FrameContAnaToolBar";
            this.Size = new System.Drawing.Size(950, 25);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #endregion << コンポーネント デザイナで生成されたコード >>

        #endregion << 機種依存処理 >>
    }
}
