/*
 * Extends the analysis frame into a table frame that draws through a DrawManager and keeps a grid
 * on/off setting, column widths and a fit-display flag. CopyCondOnly adds these to the base
 * conditions and pushes the copied widths into the hosted control's DataGridView columns.
 * Double-click is always enabled, so the base Draw refreshes that control whenever it is visible.
 * The zoom rectangle is derived from the control's pixel size.
 */
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.FontStyleSetting;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common
{
    [Serializable]
    public abstract class AbstractGridFrame : AbstractContFrame
    {
        #region Member

        /// <summary>
        /// 表の合わせ表示、出力エリアにおさまる表示かのフラグ
        /// (true：合わせ表示、false：出力エリアにおさまる表示)
        /// </summary>
        [NonSerialized]
        private bool mtFitDisplayFlag;

        /// <summary>
        /// グリッド表示ON/OFF
        /// </summary>
        [NonSerialized]
        readonly CheckBool moCheckDisplayGrid = new CheckBool(false);

        /// <summary>
        /// ListFrame列幅指定
        /// </summary>
        [NonSerialized]
        private SerializableCollection<int> moColumnWidthList = new SerializableCollection<int>();

        #endregion

        #region Abstract Method

        /// <summary>
        /// 枠毎のリスト描画用オブジェクトの取得
        /// </summary>
        /// <returns>リスト描画用オブジェクト</returns>
        public abstract AbstractGridFrameDrawManager DrawManager { get; }

        public abstract int ListRecordCount { get; }

        /// <summary>
        /// フォント情報取得
        /// </summary>
        public abstract FontStyleData FontStyleDataInfo { get; }

        #endregion

        #region Propese

        /// <summary>
        /// 表の合わせ表示、出力エリアにおさまる表示かのフラグ
        /// </summary>
        /// <value>true：合わせ表示、false：出力エリアにおさまる表示</value>
        [XmlIgnore]
        public bool FitDisplayFlag
        {
            get
            {
                return mtFitDisplayFlag;
            }
            set
            {
                mtFitDisplayFlag = value;
            }
        }

        /// <summary>
        /// グリッド表示ON/OFF取得/設定
        /// </summary>
        [XmlElement(ElementName = "DisplayGrid")]
        public bool DisplayGrid
        {
            get
            {
                return moCheckDisplayGrid.Data;
            }
            set
            {
                moCheckDisplayGrid.Data = value;
            }
        }

        /// <summary>
        /// 列幅取得/設定
        /// </summary>
        /// <value>列幅リスト</value>
        [XmlElement(ElementName = "ColumnWidthList")]
        public SerializableCollection<int> ColumnWidthList
        {
            get { return moColumnWidthList; }
            set { moColumnWidthList = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected AbstractGridFrame(float fMinWidth, float fMaxWidth, float fMinHeight, float fMaxHeight)
            : base(fMinWidth, fMaxWidth, fMinHeight, fMaxHeight)
        {
            // Fourteen default widths are added only by this sizing constructor. The parameterless
            // one leaves the list empty, so deserialized frames get their widths from XML.
            ColumnWidthList.Add(25);
            ColumnWidthList.Add(70);
            ColumnWidthList.Add(60);
            ColumnWidthList.Add(25);
            ColumnWidthList.Add(60);
            ColumnWidthList.Add(25);
            ColumnWidthList.Add(60);
            ColumnWidthList.Add(25);
            ColumnWidthList.Add(60);
            ColumnWidthList.Add(25);
            ColumnWidthList.Add(60);
            ColumnWidthList.Add(25);
            ColumnWidthList.Add(60);
            ColumnWidthList.Add(25);
        }

        /// <summary>
        /// 逆シリアル化用のデフォルトコンストラクタ
        /// </summary>
        protected AbstractGridFrame()
            : base()
        {

        }

        #endregion

        #region Method

        /// <summary>
        /// 新規枠挿入時にグリッド表示ON/OFFの情報も含めた、
        /// 新規枠挿入時に付与されるパラメータをコピーする。
        /// </summary>
        /// <param name="oSrc">コピー元枠</param>
        public override void CopyCondOnly(AbstractContFrame oSrc)
        {
            base.CopyCondOnly(oSrc);
            // The source is expected to be an AbstractGridFrame; any other type leaves oRrc null.
            var oRrc = oSrc as AbstractGridFrame;
            DisplayGrid = oRrc.DisplayGrid;
            // The loop is bounded by this frame's count, so an empty list copies no widths. With
            // 14 entries, the source needs at least 14 widths and the DataGridView at least 14
            // columns.
            for (int index = 0; index < ColumnWidthList.Count; index++)
            {
                ColumnWidthList[index] = oRrc.ColumnWidthList[index];
                ((CtlFrameResult)FrameControl()).DataGridView.Columns[index].Width = ColumnWidthList[index];
            }
            FitDisplayFlag = oRrc.FitDisplayFlag;
        }


        /// <summary>
        /// ダブルクリック対応設定プロパティ
        /// </summary>
        public override bool IsDblClickSupported
        {
            get
            {
                // Always true, so AbstractContFrame.Draw refreshes the control instead of drawing
                // whenever the control is visible.
                return true;
            }
        }

        /// <summary>
        /// ダブルクリック時に、2倍に拡大する領域を登録する
        /// </summary>
        /// <returns>登録したRectangel領域</returns>
        public override RectangleDouble DblClickedRectangle()
        {
            var size = new SizeDouble();
            // Converts the control's pixel size to millimetres and removes the zoom. For example,
            // if PixeltoMM gives 100 mm at a Zoom of 2, the width is 50.
            size.Width = UnitChangeFunction.PixeltoMM(FrameControl().Width) / Document.DocumentControl.Zoom;
            size.Height = UnitChangeFunction.PixeltoMM(FrameControl().Height) / Document.DocumentControl.Zoom;
            return new RectangleDouble(Location, size);
        }

        /// <summary>
        /// リスト描画
        /// </summary>
        /// <param name="canvas">描画領域</param>
        public override void DrawList(Graphics canvas)
        {
            // All table drawing, for both Draw and the control's paint, goes through the frame's
            // DrawManager.
            DrawManager.DrawGraph(canvas);
        }

        #endregion
    }

}
