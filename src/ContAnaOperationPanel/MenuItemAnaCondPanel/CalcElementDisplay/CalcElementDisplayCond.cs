/*
 * Holds the display settings for computed elements in five XML-serialized parts: element styles,
 * common colors, CalcPoint input colors, multiple-result colors and the cursor origin color. It
 * also picks drawing colors from these parts by processing status. A new instance is filled with
 * built-in values by SetDefault, while a static Default instance keeps the settings last stored by
 * SaveDefault, and NewDefault copies them into a fresh object. CommandCalcElementDisplayCond
 * applies a settings object to the frame's ContAnaManager as an undoable command: it snapshots the
 * current settings when built, copies the new or old values into the live instance, stores them as
 * the default and redraws every layer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ElementCommon;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcPointInputColor;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MultyResultColor;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayColor;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay
{
    [Serializable]
    public class CalcElementDisplayCond
    {
        /// <summary>
        /// Built by the normal constructor, so until SaveDefault is first called it holds the
        /// SetDefault values. Being static, it is shared by all instances in the process.
        /// </summary>
        private static readonly CalcElementDisplayCond Default = new CalcElementDisplayCond();

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcElementDisplayCond()
        {
            // The field initializers have already created the five parts by this point, so
            // SetDefault can write into them. Every new instance therefore starts with the
            // built-in colors and sizes, not the saved defaults.
            SetDefault();
        }

        /// <summary>
        /// デフォルトで初期化
        /// </summary>
        public static CalcElementDisplayCond NewDefault()
        {
            // The constructor first applies SetDefault, and then Copy overwrites those values with
            // whatever Default holds. After a SaveDefault, the result therefore mirrors the last
            // saved settings rather than the built-in ones.
            CalcElementDisplayCond oData = new CalcElementDisplayCond();
            oData.Copy(Default);

            return oData;
        }

        public void SaveDefault()
        {
            // CommandCalcElementDisplayCond calls this after each Execute and Undo, so objects
            // from NewDefault follow the settings currently applied.
            Default.Copy(this);
        }

        #endregion

        #region メンバ
        /// <summary> 要素種別毎の表示 </summary>
        private CalcElementStyleCond moElementStyleCond
            = new CalcElementStyleCond();

        /// <summary>
        /// 要素画像
        /// </summary>
        [XmlElement(ElementName = "ElementStyleCond")]
        public CalcElementStyleCond ElementStyleCond
        {
            get { return moElementStyleCond; }
            // Replacing a part through this or any other setter leaves the object usable only
            // while the value is non-null, because CheckData and Copy call into each part without
            // a check.
            set { moElementStyleCond = value; }
        }

        /// <summary> 共有 </summary>
        private ElementCommonCond moElementCommonCond
            = new ElementCommonCond();

        /// <summary>
        /// 共通
        /// </summary>
        [XmlElement(ElementName = "ElementCommonCond")]
        public ElementCommonCond ElementCommonCond
        {
            get { return moElementCommonCond; }
            set { moElementCommonCond = value; }
        }

        /// <summary> CalcPoint入力 </summary>
        private CalcPointInputColorCond moCalcPointInputColorCond
            = new CalcPointInputColorCond();

        /// <summary>
        /// CalcPoint入力
        /// </summary>
        [XmlElement(ElementName = "CalcPointInputColorCond")]
        public CalcPointInputColorCond CalcPointInputColorCond
        {
            get { return moCalcPointInputColorCond; }
            set { moCalcPointInputColorCond = value; }
        }

        /// <summary> 複数結果時カラー </summary>
        private MultyResultColorCond moMultyResultColorCond
            = new MultyResultColorCond();

        /// <summary>
        /// 複数結果時カラー
        /// </summary>
        [XmlElement(ElementName = "MultyResultColorCond")]
        public MultyResultColorCond MultyResultColorCond
        {
            get { return moMultyResultColorCond; }
            set { moMultyResultColorCond = value; }
        }

        /// <summary> カーソル原点 </summary>
        private DisplayColorCond moCursorOriginPointDisplayCond
            = new DisplayColorCond();

        /// <summary>
        /// カーソル原点
        /// </summary>
        [XmlElement(ElementName = "CursorOriginPointDisplayCond")]
        public DisplayColorCond CursorOriginPointDisplayCond
        {
            get { return moCursorOriginPointDisplayCond; }
            set { moCursorOriginPointDisplayCond = value; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 値チェック
        /// </summary>
        public void CheckData()
        {
            // Each part validates itself through its own CheckData, in this fixed order; which
            // values count as invalid is decided inside the parts.
            ElementStyleCond.CheckData();
            ElementCommonCond.CheckData();
            CalcPointInputColorCond.CheckData();
            MultyResultColorCond.CheckData();
            CursorOriginPointDisplayCond.CheckData();
        }

        /// <summary>
        /// 設定値のコピー
        /// </summary>
        public void Copy(CalcElementDisplayCond obj)
        {
            // Values are copied part by part into the objects this instance already holds, so its
            // part references never change; a null obj throws NullReferenceException.
            ElementStyleCond.Copy(obj.ElementStyleCond);
            ElementCommonCond.Copy(obj.ElementCommonCond);
            CalcPointInputColorCond.Copy(obj.CalcPointInputColorCond);
            MultyResultColorCond.Copy(obj.MultyResultColorCond);
            CursorOriginPointDisplayCond.Copy(obj.CursorOriginPointDisplayCond);
        }

        /// <summary>
        /// クローン
        /// </summary>
        public CalcElementDisplayCond Clone()
        {
            // The constructor first gives the new instance the SetDefault values, and Copy then
            // overwrites each of the five parts from this object.
            CalcElementDisplayCond oResult = new CalcElementDisplayCond();
            oResult.Copy(this);

            return oResult;
        }

        /// <summary>
        /// コンストラクタ時に初期設定
        /// </summary>
        private void SetDefault()
        {
            // 要素種別毎の表示
            // 点
            moElementStyleCond.ElementPointStyle.DisplayColor = System.Drawing.Color.Black;
            // サイズ "5"
            moElementStyleCond.ElementPointStyle.PointSize = 5;
            // 幾何図形
            moElementStyleCond.GeometricFigureStyle.LineColor = System.Drawing.Color.Blue;
            // Built-in values for every new instance: points are black at size 5, the geometric
            // figure is a solid blue line of width Width2, computed points are yellow-green, and
            // areas are blue with a Percent20 hatch.
            moElementStyleCond.GeometricFigureStyle.LineType = DashStyle.Solid;
            moElementStyleCond.GeometricFigureStyle.LineWidth = PenWidth.Width2;
            // 算出点
            moElementStyleCond.CalcPointColor = System.Drawing.Color.YellowGreen;
            // エリア
            moElementStyleCond.AreaStyle.DisplayColor = System.Drawing.Color.Blue;
            // スタイル "Percent20" 
            moElementStyleCond.AreaStyle.Style = HatchStyle.Percent20;

            // 寸法表示
            moElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.Color = System.Drawing.Color.Blue;
            // フォント設定 "9"
            moElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.FontSettings =
                new FontSettings(FontManager.FontChange(9, FontStyle.Regular));
            // Dimension labels are blue, with a regular font of size 9 obtained from
            // FontManager.FontChange, and their line is drawn at width Width2. Shared colors are
            // gray for preview and red for collation NG.
            moElementStyleCond.DimensionLineElementLabelCond.LineWidth = PenWidth.Width2;

            // 共有
            // プレビュー
            moElementCommonCond.PreviewColor = System.Drawing.Color.Gray;
            // 照合NGカラー
            moElementCommonCond.CollationNGColor = System.Drawing.Color.Red;

            // CalcPoint入力
            // 各行の色設定
            moCalcPointInputColorCond.InputColor = System.Drawing.Color.Lime;
            // CalcPoint input uses lime as the input color and red as the active color.
            moCalcPointInputColorCond.ActiveColor = System.Drawing.Color.Red;

            // 複数結果時カラー
            moMultyResultColorCond.CandidacyColor = System.Drawing.Color.Cyan;
            // Multiple results show candidates in cyan and the selected result in magenta; the
            // cursor origin point uses the same yellow-green as computed points.
            moMultyResultColorCond.SelectedColor = System.Drawing.Color.Magenta;

            // カーソル原点
            moCursorOriginPointDisplayCond.DisplayColor = System.Drawing.Color.YellowGreen;
        }

        /// <summary>
        /// 照合・幾何計算の点要素表示色取得
        /// </summary>
        /// <param name="eStatus">照合NG項目</param>
        /// <returns>表示色</returns>
        public Color ElementPointColor(E_ProcessCondition eStatus)
        {
            // Only Ok and CollationOk count as success, and every other E_ProcessCondition value
            // falls to the NG color. With the built-in values, Ok gives Black and any failing
            // status gives Red.
            if (eStatus == E_ProcessCondition.Ok || eStatus == E_ProcessCondition.CollationOk)
            {
                return ElementStyleCond.ElementPointStyle.DisplayColor;
            }
            else
            {
                return ElementCommonCond.CollationNGColor;
            }
        }

        /// <summary>
        /// 照合・幾何計算の幾何図形表示色取得
        /// </summary>
        /// <param name="eStatus">照合NG項目</param>
        /// <returns>表示色</returns>
        public Color GeometricFigureColor(E_ProcessCondition eStatus)
        {
            // Uses the same success test as ElementPointColor. With the built-in values, Ok or
            // CollationOk yields the Blue line color and any other status yields Red.
            if (eStatus == E_ProcessCondition.Ok || eStatus == E_ProcessCondition.CollationOk)
            {
                return ElementStyleCond.GeometricFigureStyle.LineColor;
            }
            else
            {
                return ElementCommonCond.CollationNGColor;
            }
        }

        /// <summary>
        /// 照合・幾何計算の寸法表示色取得
        /// </summary>
        /// <param name="eStatus">照合NG項目</param>
        /// <returns>表示色</returns>
        public Color DimensionValueColor(E_ParameterCondition eStatus)
        {
            // The test is the reverse of the two methods above: only E_ParameterCondition.Error
            // selects the NG color, and every other value keeps the label color, which is Blue by
            // default.
            if (eStatus == E_ParameterCondition.Error)
            {
                return ElementCommonCond.CollationNGColor;
            }
            else
            {
                return ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.Color;
            }
        }
        #endregion
    }

    #region Undoコマンド設定画面 結果画面(カレント,カーソル原点,複数結果時カラー)
    /// <summary>
    /// Undoコマンド設定画面 結果画面(カレント,カーソル原点,複数結果時カラー)
    /// </summary>
    public class CommandCalcElementDisplayCond : AbstractUndoCommand
    {
        #region メンバ
        /// <summary> ログ出力 </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary> フレーム </summary>
        private readonly FrameContAna moFrameContAna;

        /// <summary> フレーム </summary>
        private FrameContAna FrameContAna
        {
            get { return moFrameContAna; }
        }

        /// <summary> 新設定 </summary>
        private readonly CalcElementDisplayCond moNewData;

        /// <summary> 新設定 </summary>
        private CalcElementDisplayCond NewData
        {
            get { return moNewData; }
        }

        /// <summary> 旧設定 </summary>
        private readonly CalcElementDisplayCond moOldData;

        /// <summary> 旧設定 </summary>
        private CalcElementDisplayCond OldData
        {
            get { return moOldData; }
        }
        #endregion

        #region メソッド
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">FrameContAna</param>
        /// <param name="oNewData">新設定</param>
        public CommandCalcElementDisplayCond(
            FrameContAna oFrameContAna,
            CalcElementDisplayCond oNewData)
        {
            moFrameContAna = oFrameContAna;
            // NewData is kept by reference and not cloned, so any change made to the passed object
            // after construction also takes effect on a repeated Execute.
            moNewData = oNewData;
            // The current live settings are snapshotted through Clone before Execute changes them,
            // and Undo restores this snapshot. The command must therefore be built before the
            // manager's settings are altered.
            moOldData = FrameContAna.ContAnaManager.CalcElementDisplayCond.Clone();
        }
        #endregion

        #region Execute
        /// <summary>
        /// 処理実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            // Values go into the manager's existing settings object instead of replacing it, so
            // the manager keeps the same instance. The order is fixed: the values are applied,
            // then stored as the default, then all layers are redrawn and the frame is refreshed.
            FrameContAna.ContAnaManager.CalcElementDisplayCond.Copy(NewData);
            FrameContAna.ContAnaManager.CalcElementDisplayCond.SaveDefault();
            FrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.AllLayer);
            FrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 更新実行しているか
        /// </summary>
        /// <returns>更新実行しているか</returns>
        public override bool IsEdit()
        {
            // Always true, even when the new and old settings are equal, because the command never
            // compares them.
            return true;
        }
        #endregion

        #region Undo
        /// <summary>
        /// 処理Undo
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");
            // Repeats the Execute steps using the constructor's snapshot, so Default is also
            // rolled back to the values held before the command.
            FrameContAna.ContAnaManager.CalcElementDisplayCond.Copy(OldData);
            FrameContAna.ContAnaManager.CalcElementDisplayCond.SaveDefault();
            FrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.AllLayer);
            FrameContAna.FrameContAnaDisplayFrame();
        }
        #endregion

        #region IsSelectFrameClear プロパティ
        /// <summary>
        /// GetterのみのIsSelectFrameClear
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region TargetFrame プロパティ
        /// <summary>
        /// GetterのみのTargetFrame
        /// </summary>
        public override Frame TargetFrame
        {
            get
            {
                // The command is bound to the frame passed at construction, the same frame that
                // Execute and Undo refresh.
                return FrameContAna;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
