/*
 * Computes step differences between a reference line and a set of measured points. Calculation
 * points arrive through AddCalcPoint: the first buffer entry supplies the points for the reference
 * line, and the later entries supply the points that are measured against it. Execute fits a line
 * to the first entry and takes each later point's perpendicular distance to that line. It then
 * hands the maximum, minimum and average distances to SetParameter, which stores them in the three
 * ParameterList entries along with the geometry for their dimension lines. Both the constructor
 * and SaveDefault move condition values between this element and the shared StepDiffDefaultCond
 * default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Calc2d.Calc.Line;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using System.Xml.Serialization;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.StepDiff
{
    /// <summary>
    /// 2点間の段差の計算要素です。<br/>
    /// </summary>
    [Serializable()]
    public class CalcStepDiff : CalcElement
    {
        #region フィールド

        /// <summary>
        /// アイコン
        /// </summary>
        /// <remarks>
        /// [C#]
        /// アイコンを変更したらここのファイル名も書き換えること！
        /// </remarks>
        private static Icon moIcon = new Icon(typeof(CalcStepDiff), "CalcStepDiff.ico");

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 幾何要素の任意の1点を取得します（シリアライザブル版）。
        /// </summary>
        /// <value>RPoint2dXのプロパティ。</value>
        [XmlIgnore()]
        public override Calc2d.Element.IRPoint2d Coord1GeometricElementPoint
        {
            // No single geometric element point exists for this element, so callers get null here
            // and must handle it.
            get { return null; }
        }
        /// <summary>
        /// 要素引き出し線区分を取得します。
        /// </summary>
        /// <value>
        /// Calc.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Typeのプロパティ。<br/>
        /// 要素引き出し線区分
        /// </value>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.DiffLevel; }
        }
        /// <summary>
        /// 条件画面の設定ツリーノードを作る
        /// </summary>
        /// <param name="uRootNode">ツリーノード</param>
        /// <remarks>条件+ツリービューで表示するノードを追加登録してください</remarks>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        { }
        /// <summary>
        /// 進行状態に応じたVisibleフラグを返します
        /// </summary>
        /// <value>
        /// ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray.Bクラスのプロパティ。<br/>
        /// 進行状態に応じたVisibleフラグ
        /// </value>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            // Of the five flags, only the last one is enabled.
            get { return new DisplayCondArray(false, false, false, false, true); }
        }
        /// <summary>
        /// プロセス区分取得
        /// </summary>
        /// <value>
        /// Calc.ContAna.ContAnaProcess.Element.E_ContAnaProcessTypeのプロパティ。<br/>
        /// プロセス区分
        /// </value>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.DiffLevel; }
        }
        /// <summary>
        /// プロセス名称
        /// </summary>
        /// <value>
        /// リソースファイルのキー<br/>
        /// プロセス名称
        /// </value>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_DiffLevel"; }
        }
        /// <summary>
        /// アイコン
        /// </summary>
        /// <value>
        /// Iconのプロパティ。<br/>
        /// アイコン
        /// </value>
        public override Icon Icon
        {
            get { return moIcon; }
        }
        /// <summary>
        /// 計算要素のインスタンス作成
        /// </summary>
        /// <value>
        /// Calc.ContAna.ContAnaProcess.BaseContAnaProcessのプロパティ。<br/>
        /// 計算要素のインスタンス作成
        /// </value>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // A new instance runs the constructor, so it starts from whatever StepDiffDefaultCond
            // holds as the default at that moment.
            return new CalcStepDiff();
        }
        /// <summary>
        /// 計算点入力フラグ
        /// </summary>
        /// <value>
        /// true : 計算点を入力する<br/>
        /// false: 計算点を入力しない
        /// </value>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }
        /// <summary>
        /// 計算パターンの設定
        /// </summary>
        /// <value>
        /// Calc.ContAna.CalcPointInput.InputTypeInfoのプロパティ。<br/>
        /// 計算パターンの設定
        /// </value>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false); }
        }
        /// <summary>
        /// 全範囲計算フラグ
        /// </summary>
        /// <value>
        /// true : 全範囲計算<br/>
        /// false: 全範囲計算でない
        /// </value>
        public override bool IsFormAllSelect
        { get { return false; } }
        /// <summary>
        /// 再入力可能可否取得
        /// </summary>
        /// <value>
        /// true : 再入力可能<br/>
        /// false: 再入力不可能
        /// </value>
        public override bool EnabledReentry
        { get { return false; } }
        /// <summary>
        /// 計算前計算結果区画表示フラグ
        /// </summary>
        /// <value>
        /// true : 計算前表示<br/>
        /// false: 計算後表示
        /// </value>
        public override bool VisibleBeforeCalcResult
        { get { return false; } }
        /// <summary>
        /// 表示元表示可否取得
        /// </summary>
        /// <value>
        /// true : 表示元表示可能<br/>
        /// false: 表示元表示不可能
        /// </value>
        public override bool VisibleOrigin
        { get { return false; } }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// 計算点追加（2点以上ある場合は最後の点を入れ替える）
        /// </summary>
        /// <param name="obj">計算点</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Once two entries exist, the newest one is replaced rather than appended. Undo
            // removes the most recent entry and Add puts the new one in its place, so the count
            // stays the same.
            if (CalcPointBuffer.CalcPointList.Count >= 2)
            {
                CalcPointBuffer.Undo();
                CalcPointBuffer.Add(obj);
            }
            else
            {
                CalcPointBuffer.Add(obj);
            }
        }
        /// <summary>
        /// 要素判別
        /// </summary>
        /// <param name="obj">要素</param>
        /// <returns>
        /// true : 類似する要素である<br/>
        /// false: 類似する要素ではない
        /// </returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        { return false; }
        /// <summary>
        /// 出力画面切替のための文字列取得のプロパティ
        /// </summary>
        /// <value>
        /// E_CalcResultAreaOutputTypeのプロパティ。<br/>
        /// 結果区画の出力画面切替のための文字列
        /// </value>
        public override E_CalcResultAreaOutputType ResultOutputType
        { get { return E_CalcResultAreaOutputType.RectPolar; } }
        /// <summary>
        /// 計算条件変更メニュー使用可否取得
        /// </summary>
        /// <value>
        /// true : 計算条件変更メニュー使用可能<br/>
        /// false: 計算条件変更メニュー使用不可能
        /// </value>
        public override bool IsChangeCalcCondMenu
        { get { return true; } }
        /// <summary>
        /// データ削除メニュー使用可否取得
        /// </summary>
        /// <value>
        /// true : データ削除メニュー使用可能<br/>
        /// false: データ削除メニュー使用不可能
        /// </value>
        public override bool IsDeleteCalcDataMenu
        { get { return true; } }
        /// <summary>
        /// デフォルト値保存
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
            // The default is edited on a clone; aoDefaultCond.SaveDefault then copies the clone
            // into the shared static default in one step.
            StepDiffDefaultCond aoDefaultCond = StepDiffDefaultCond.NewDefault();

            // 保存
            aoDefaultCond.RecalcCond.Copy(RecalcCond);
            aoDefaultCond.ErrorBandCond.Copy(ErrorBandCond);
            aoDefaultCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            aoDefaultCond.DisplayCondArray.Copy(DisplayCondArray);
            // Each key in this element's ParameterList must also exist in
            // aoDefaultCond.ParameterList. The StepDiffDefaultCond constructor registers the same
            // three keys that this class's constructor adds.
            foreach (E_ParameterType ae_Parameter in ParameterList.Keys)
            {
                aoDefaultCond.ParameterList[ae_Parameter].Copy(ParameterList[ae_Parameter]);
            }

            // After this call, every CalcStepDiff created later starts from these values.
            aoDefaultCond.SaveDefault();
        }
        /// <summary>
        /// 条件チェック
        /// </summary>
        /// <param name="obj">存在する要素</param>
        /// <returns>
        /// true : 条件可能<br/>
        /// false: 条件不可能
        /// </returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Only the base check decides the result; this element adds no conditions of its own.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }
            return false;
        }

        #endregion メソッド

        #region セッドフラット

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CalcStepDiff()
        {
            // デフォルトを取得
            StepDiffDefaultCond aoDefaultCond = StepDiffDefaultCond.NewDefault();

            // デフォルトをクローンにコピー
            RecalcCond.Copy(aoDefaultCond.RecalcCond);
            // These copies start from a cloned default, so changing this element's conditions
            // later leaves the shared default untouched.
            ErrorBandCond.Copy(aoDefaultCond.ErrorBandCond);
            DisplayCondFrmElementCond.Copy(aoDefaultCond.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(aoDefaultCond.DisplayCondArray);
            // Each parameter gets a new value object filled from the default and registered under
            // AverageDiff, MaxDiff or MinDiff. SetParameter and SaveDefault index ParameterList by
            // exactly these keys.
            ValueAverageDiff aoValueAverageDiff = new ValueAverageDiff();
            ValueMaxDiff aoValueMaxDiff = new ValueMaxDiff();
            ValueMinDiff aoValueMinDiff = new ValueMinDiff();
            aoValueAverageDiff.Copy(aoDefaultCond.ParameterList[E_ParameterType.AverageDiff]);
            aoValueMaxDiff.Copy(aoDefaultCond.ParameterList[E_ParameterType.MaxDiff]);
            aoValueMinDiff.Copy(aoDefaultCond.ParameterList[E_ParameterType.MinDiff]);
            ParameterList.Add(E_ParameterType.AverageDiff, aoValueAverageDiff);
            ParameterList.Add(E_ParameterType.MaxDiff, aoValueMaxDiff);
            ParameterList.Add(E_ParameterType.MinDiff, aoValueMinDiff);
        }
        /// <summary>
        /// 計算実行できるかどうかを判断する
        /// </summary>
        /// <value>
        /// true : 計算実行イメージで良い<br/>
        /// false: 計算実行イメージでない
        /// </value>
        public override bool IsExecute
        {
            get
            {
                // Execute needs the first entry for the reference line and at least one more entry
                // for the measured points. With fewer than two entries, the measured set would be
                // empty.
                if (CalcPointBuffer.Count >= 2) { return true; }
                return false;
            }
        }
        /// <summary>
        /// 計算。
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // 計算点 1点目と計算点一番始めの点を抜き出す。(右)
                CalcPointBuffer aoRightCalcPointBuffer1 = new CalcPointBuffer(this);
                // Both buffers start as full copies of the live buffer, so trimming them below
                // leaves CalcPointBuffer itself unchanged.
                CalcPointBuffer aoRightCalcPointBuffer2 = new CalcPointBuffer(this);
                aoRightCalcPointBuffer1.Copy(CalcPointBuffer);
                aoRightCalcPointBuffer2.Copy(CalcPointBuffer);
                // Removing everything from index 1 onward leaves only the first entry. For
                // example, with Count 3 this removes indices 1 and 2.
                aoRightCalcPointBuffer1.RemoveRange(1, CalcPointBuffer.Count - 1);
                // Removing index 0 leaves every entry except the first.
                aoRightCalcPointBuffer2.RemoveRange(0, 1);

                IRPointArray2d aoCalcPoint1 = aoRightCalcPointBuffer1.GetCalcPoint();
                IRPointArray2d aoCalcPoint2to8 = aoRightCalcPointBuffer2.GetCalcPoint();

                //直線抽出
                Line2d aoLine2d = Calc2d.Calc.Line.Line.Line_PointArray.Calc(aoCalcPoint1);
                double adDistance;
                // The sentinels make the first distance win both comparisons. adLongestDistance
                // tracks the largest distance, while adLargestDistance, despite its name, tracks
                // the smallest.
                double adLongestDistance = double.MinValue;
                double adLargestDistance = double.MaxValue;
                double adAverageDistance = 0d;
                IRPoint2d aoLargestPointDimensionLine = null;
                IRPoint2d aoLargestPointAuxiliaryLine = null;
                IRPoint2d aoLongestPointDimensionLine = null;
                IRPoint2d aoLongestPointAuxiliaryLine = null;
                for (int i = 0; i < aoCalcPoint2to8.Length(); i++)
                {
                    // The foot of the perpendicular from the measured point onto the fitted line.
                    // The distance from the point to this foot is the step at that point.
                    Point2d aoTempPoint = Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine.CalcWithoutZeroCheck(aoCalcPoint2to8[i] , aoLine2d);
                    adDistance = aoCalcPoint2to8[i].Distance(aoTempPoint);
                    // JudgeConstant is used for the comparison, so distances that are effectively
                    // equal do not replace the current extreme. The first point that reaches the
                    // maximum is kept.
                    if (JudgeConstant.IsGreaterThan(adDistance, adLongestDistance))
                    {
                        adLongestDistance = adDistance;
                        aoLongestPointDimensionLine = aoCalcPoint2to8[i];
                        aoLongestPointAuxiliaryLine = aoTempPoint;
                    }
                    // Because both checks run on every point, a single measured point sets the
                    // maximum and the minimum to the same point and foot.
                    if (JudgeConstant.IsLessThan(adDistance, adLargestDistance))
                    {
                        adLargestDistance = adDistance;
                        aoLargestPointDimensionLine = aoCalcPoint2to8[i];
                        aoLargestPointAuxiliaryLine = aoTempPoint;
                    }
                    adAverageDistance += adDistance;
                }
                // For distances 1.0, 2.0 and 3.0, the maximum is 3.0, the minimum is 1.0, and the
                // average is 6.0 / 3 = 2.0.
                adAverageDistance /= (double) aoCalcPoint2to8.Length();

                // The order is fixed by SetParameter: index 0 is the maximum, index 1 the minimum,
                // and index 2 the average. Each point list holds the measured point first and its
                // foot on the line second.
                List<double> aoStepDiffList = new List<double>();
                aoStepDiffList.Add(adLongestDistance);
                aoStepDiffList.Add(adLargestDistance);
                aoStepDiffList.Add(adAverageDistance);
                List<IRPoint2d> aoMaxDiffPoints = new List<IRPoint2d>();
                aoMaxDiffPoints.Add(aoLongestPointDimensionLine);
                aoMaxDiffPoints.Add(aoLongestPointAuxiliaryLine);
                List<IRPoint2d> aoMinDiffPoints = new List<IRPoint2d>();
                aoMinDiffPoints.Add(aoLargestPointDimensionLine);
                aoMinDiffPoints.Add(aoLargestPointAuxiliaryLine);
                // The first measured point is passed as the anchor for the average's dimension
                // line.
                SetParameter(aoStepDiffList, aoMaxDiffPoints, aoMinDiffPoints, aoCalcPoint2to8[0]);
            }
            catch (TimsCalcException e)
            {
                // If the error code matches none of the three line-calculation codes, the
                // exception is still wrapped, but with an empty log ID.
                string strLogId = String.Empty;
                if (e.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.DataOverFlow)) { strLogId = "E0111608"; }
                if (e.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.DataUnderFlow)) { strLogId = "E0111609"; }
                if (e.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.NoEffectData)) { strLogId = "E0111610"; }
                throw new SysCond.TimsExceptions.TimsErrorException(strLogId, e);
            }
        }
        /// <summary>
        /// 表示情報の補完
        /// </summary>
        /// <param name="oStepDiffList">オブジェクト</param>
        /// <param name="oMaxDiffPoints"></param>
        /// <param name="oMinDiffPoints"></param>
        /// <param name="oAvgDimensionLineFoot"></param>
        public void SetParameter(List<double> oStepDiffList, List<IRPoint2d> oMaxDiffPoints, List<IRPoint2d> oMinDiffPoints, IRPoint2d oAvgDimensionLineFoot)
        {
            // oStepDiffList must follow the order that Execute builds: maximum, minimum, average.
            ParameterList[E_ParameterType.MaxDiff].Actual = oStepDiffList[0];
            ParameterList[E_ParameterType.MinDiff].Actual = oStepDiffList[1];
            ParameterList[E_ParameterType.AverageDiff].Actual = oStepDiffList[2];

            // Each distance dimension runs from the measured point to its foot on the reference
            // line, together with the vector between them. All three values are converted with
            // CoordinateC2toC1 before they are stored.
            ParameterList[E_ParameterType.MaxDiff].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawing.DimensionLineDrawDistance(CoordinateC2toC1(oMaxDiffPoints[0]), CoordinateC2toC1(oMaxDiffPoints[1]), CoordinateC2toC1(SerializableVector2d.CreateErrorZeroVector2d(oMaxDiffPoints[0], oMaxDiffPoints[1]))));
            ParameterList[E_ParameterType.MinDiff].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawing.DimensionLineDrawDistance(CoordinateC2toC1(oMinDiffPoints[0]), CoordinateC2toC1(oMinDiffPoints[1]), CoordinateC2toC1(SerializableVector2d.CreateErrorZeroVector2d(oMinDiffPoints[0], oMinDiffPoints[1]))));
            // The average is not tied to a single point pair, so it is drawn at a fixed position:
            // the point that Execute passes, converted the same way.
            ParameterList[E_ParameterType.AverageDiff].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawing.DimensionLineDrawFixedPosition(CoordinateC2toC1(oAvgDimensionLineFoot)));
        }
        /// <summary>
        /// フォームごとに見た目を切り換える処理名称
        /// </summary>
        /// <value>
        /// string/<br/>
        /// Resource文字列。<br/>
        /// プロセスがどのグループに属しているか。
        /// </value>
        public override String ReskeyContAnaGroupName
        { get { return "Res_DiffLevel"; } }
        /// <summary>
        /// 再計算可能かどうか
        /// </summary>
        /// <value>
        /// ContAnaProcess.ContAnaProcessDefaultCond.E_ElementRecallTypeのプロパティ。<br/>
        /// 計算条件の情報退避再現のタイプ
        /// </value>
        public override E_ElementRecallType ElementRecallType
        { get { return E_ElementRecallType.None; } }
        /// <summary>
        /// 説明リソースキー
        /// </summary>
        /// <value>
        /// 説明リソースキー。<br/>
        /// String。
        /// </value>
        public override string ExplanationResKey
        {
            get
            {
                // Before any point is entered, the prompt asks for the reference line. After that,
                // it asks for the step points.
                if (CalcPointBuffer.CalcPointCount == 0)
                {
                    return "Res_SetStandardLineCalcLength";
                }
                else
                {
                    return "Res_SetStepDiffCalcLength";
                }
            }
        }
        /// <summary>
        /// 計算情報ログID。
        /// </summary>
        /// <value>
        /// 計算情報ログID。<br/>
        /// "I0113700"
        /// </value>
        public override string InfoLogId
        {
            get { return "I0113700"; }
        }
        /// <summary>
        /// 計算中の計算プロセス編集可否を取得する。
        /// </summary>
        /// <value>
        /// true : 計算中の編集が可能<br/>
        /// false: 計算中の編集が不可能
        /// </value>
        public override bool ProcessFormFixed
        { get { return false; } }
        /// <summary>
        /// 計算要素のヘルプId取得
        /// </summary>
        /// <value>
        /// 計算要素のヘルプId
        /// </value>
        public override int HelpMapId
        {
            get { return 1607060700; }
        }

        #endregion セッドフラット
    }
}
