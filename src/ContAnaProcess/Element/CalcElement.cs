/*
 * Abstract base for calculation elements, built on CalcParameterElement. Each element stores its
 * label position in coordinate 1 (serialized), a selected-result index, and a list of
 * pre-calculated candidate elements, and it works out its coordinate-2 geometry through the
 * inherited CoordinateC1toC2 and CoordinateC2toC1 conversions. Drawing, preview, hit testing for
 * search, recall and layout, and the condition tree all read the same DisplayCondArray flags and
 * the ParameterList dictionary. Subclasses supply the element point, the allowed display options
 * and the calculation tree nodes, and can override figure drawing, figure hit testing and the
 * parameters shown in the panels. Copy, RecoveryDimensionLinePosition and the display-info
 * snapshot methods carry state between instances for undo and for display settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDimensionLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementParameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementCollation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Point2d = Brasanor.Selrazo.Calc2d.Element.Point2d;
using PointArray_PointArray = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element
{
    /// <summary>
    ///     計算要素の処理クラスです。
    /// </summary>
    [Serializable]
    public abstract class CalcElement : CalcParameterElement
    {
        #region "フィールド"

        // 選択インデックス
        private int miSelectIndex;

        // 座標1ラベル位置。シリアライズ対象
        private SerializablePoint2d moSerializableCoord1LabelLocationPoint = new SerializablePoint2d();

        // 事前計算結果要素リスト
        private List<CalcElement> moPreResultList = new List<CalcElement>();

        //現在の要素の座標1要素点座標
        [XmlIgnore] public abstract IRPoint2d Coord1GeometricElementPoint { get; }

        /// <summary>
        /// Display options the subclass allows. It is passed to the display-condition panel to
        /// enable its controls, and MakeGetElementDisplayInfo copies it into the snapshot.
        /// </summary>
        protected abstract DisplayCondArray ElementDisplayEnabled { get; }

        /// <summary>
        ///     計算条件ツリーノードを追加します。
        /// </summary>
        /// <param name="uRootNode">追加先のルートノード</param>
        protected abstract void CalcCondTreeNode(CondTreeNode uRootNode);

        /// <summary>
        ///     現在の座標1ラベル位置（シリアライズ用）
        /// </summary>
        [XmlElement(ElementName = "SerializableCoord1LabelLocationPoint")]
        public SerializablePoint2d SerializableCoord1LabelLocationPoint
        {
            // Returns the stored object itself, so changes made through it change this element.
            // XML serialization of the label position goes through this property because
            // Coord1LabelLocationPoint is marked XmlIgnore.
            get { return moSerializableCoord1LabelLocationPoint; }
            // Replaces the stored reference. The Coord1LabelLocationPoint setter instead copies
            // values into the existing object.
            set { moSerializableCoord1LabelLocationPoint = value; }
        }

        /// <summary>
        ///     座標変換クラスを返します。
        /// </summary>
        public ICoordinateChange CoordinateChange
        {
            // The element itself is the conversion object, so dimension-line code given
            // CoordinateChange converts through this element's own C1/C2 methods.
            get { return this; }
        }

        /// <summary>
        ///     現在の座標1原点座標
        /// </summary>
        [XmlIgnore]
        public IRPoint2d Coord1OriginPoint
        {
            // Coordinate 2 has its origin at the fixed origin point (see Coord2OriginPoint), so
            // the coordinate-1 origin is found by converting that point from coordinate 2 to
            // coordinate 1.
            get { return CoordinateC2toC1(SerializablePoint2d.OriginPoint()); }
        }

        /// <summary>
        ///     現在の座標1X軸余弦ベクトル
        /// </summary>
        [XmlIgnore]
        public IRVector2d Coord1XAxisCosine
        {
            // Converts the coordinate-2 X unit axis into coordinate 1. The Z axis property below
            // does the same with the Z unit axis.
            get { return CoordinateC2toC1(SerializableVector2d.Vector2dXAxis()); }
        }

        /// <summary>
        ///     現在の座標1Z軸余弦ベクトル
        /// </summary>
        [XmlIgnore]
        public IRVector2d Coord1ZAxisCosine
        {
            get { return CoordinateC2toC1(SerializableVector2d.Vector2dZAxis()); }
        }

        /// <summary>
        /// Null when the subclass has no element point. Draw, the preview methods, ElementSearch
        /// and GeometricPointSelection check for null before using it. DrawLabel and
        /// IsLabelSelected pass it as the label's start point as is.
        /// </summary>
        [XmlIgnore]
        public IRPoint2d Coord2GeometricElementPoint
        {
            get { return Coord1GeometricElementPoint == null ? null : CoordinateC1toC2(Coord1GeometricElementPoint); }
        }

        [XmlIgnore]
        public IRPoint2d Coord2OriginPoint
        {
            // In coordinate 2 the origin is the constant origin point, with no conversion applied.
            get { return SerializablePoint2d.OriginPoint(); }
        }

        [XmlIgnore]
        public IRVector2d Coord2XAxisCosine
        {
            // Converts the coordinate-1 X axis back into coordinate 2, using the element's own
            // conversion.
            get { return CoordinateC1toC2(Coord1XAxisCosine); }
        }

        [XmlIgnore]
        public IRVector2d Coord2ZAxisCosine
        {
            // Same as Coord2XAxisCosine, but for the Z axis.
            get { return CoordinateC1toC2(Coord1ZAxisCosine); }
        }

        /// <summary>
        ///     座標1ラベル位置
        /// </summary>
        [XmlIgnore]
        public IRPoint2d Coord1LabelLocationPoint
        {
            // Builds a point from the stored serializable value. The setter copies coordinates
            // into the existing object, so the reference returned by
            // SerializableCoord1LabelLocationPoint stays the same.
            get { return moSerializableCoord1LabelLocationPoint.Point2d(); }
            set { moSerializableCoord1LabelLocationPoint.Copy(value); }
        }

        [XmlIgnore]
        public override IRPoint2d Coord2LabelLocationPoint
        {
            // The label converts through the owning form's coordinate info
            // (BelongFormCoordinateInfo) with PointArray_PointArray. It does not use this
            // element's CoordinateC1toC2, which the geometric point and axes use.
            get { return PointArray_PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, Coord1LabelLocationPoint); }
            set { Coord1LabelLocationPoint = PointArray_PointArray.CalcCreateC2toC1(BelongFormCoordinateInfo, value); }
        }

        /// <summary>
        ///     事前計算結果要素リスト
        /// </summary>
        [XmlIgnore]
        public List<CalcElement> PreResultList
        {
            // Candidate results shown by PreviewResult. HasMultiResult counts them, and
            // ClearPreResult empties the list.
            get { return moPreResultList; }
            set { moPreResultList = value; }
        }

        // 選択インデックス。シリアライズ対象
        [XmlElement(ElementName = "SelectIndex")]
        public int SelectIndex
        {
            // Index of the chosen candidate. It is set by SelectResult, copied by Copy and
            // serialized as "SelectIndex".
            get { return miSelectIndex; }
            set { miSelectIndex = value; }
        }

        /// <summary>
        ///     複数結果があるか
        /// </summary>
        public override bool HasMultiResult
        {
            // True only with two or more candidates. Zero or one candidate leaves nothing to
            // choose.
            get { return PreResultList.Count > 1; }
        }

        #endregion

        #region "メソッド"

        /// <summary>
        ///     結果選択処理です
        /// </summary>
        /// <param name="index">選択要素index</param>
        public override void SelectResult(int index)
        {
            // The index is stored before Execute so the execution sees the new choice.
            SelectIndex = index;
            Execute();
        }

        /// <summary>
        ///     結果要素のプレビューを実行します。
        /// </summary>
        /// <param name="oResultDrawControl">プレビューを描画するフレームコントロールを指定します。</param>
        /// <param name="eLayer">プレビュー先のレイヤを指定します。</param>
        public override void PreviewResult(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            // Every candidate is drawn in the one candidate colour, not in status colours. Each
            // candidate goes through its own PreviewWithSpecifiedColor, so only element points and
            // figures appear, with no labels or dimension lines.
            Color oColor = ContAnaManager.CalcElementDisplayCond.MultyResultColorCond.CandidacyColor;

            foreach (CalcElement oElement in PreResultList)
            {
                oElement.PreviewWithSpecifiedColor(oResultDrawControl, eLayer, oColor);
            }
        }

        /// <summary>
        ///     計算要素を描画します。
        /// </summary>
        /// <param name="obj">描画を行うサーフェイスを指定します。</param>
        /// <param name="eLayer">描画先のレイヤを指定します。</param>
        /// <param name="oCalcElementDisplayCond">サーフェースに描画するための条件クラス。</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer,
            CalcElementDisplayCond oCalcElementDisplayCond)
        {
            // Each part is gated by its own flag in DisplayCondArray, in this order: element
            // point, figure, label, calculation points, dimension lines. Point and figure colours
            // depend on the element's Status.
            if (DisplayCondArray.GeometricElementPoint.DisplayFlag && Coord2GeometricElementPoint != null)
            {
                // As in the preview path, Coord2GeometricElementPoint is null for elements with no
                // element point, and such elements draw no point.
                obj.DrawFigurePoint(eLayer, Coord2GeometricElementPoint,
                    oCalcElementDisplayCond.ElementPointColor(Status),
                    (float)oCalcElementDisplayCond.ElementStyleCond.ElementPointStyle.PointSize);
            }

            if (DisplayCondArray.GeometricFigure.DisplayFlag)
            {
                // Subclasses draw their figure here. The base version draws nothing.
                DrawGeometricFigureElement(obj, eLayer, oCalcElementDisplayCond.GeometricFigureColor(Status));
            }

            if (DisplayCondArray.ElementLabel.DisplayFlag)
            {
                // The label colour comes from the label style, not from Status.
                DrawLabel(obj, eLayer, oCalcElementDisplayCond,
                    oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.Color);
            }

            if (DisplayCondArray.CalcPoint.DisplayFlag)
            {
                // Calculation points are drawn from CalcPointBuffer in the calculation-point
                // colour.
                CalcPointBuffer.Draw(obj, eLayer, oCalcElementDisplayCond.ElementStyleCond.CalcPointColor);
            }

            // 寸法線描画を行う。
            foreach (var oPara in ParameterList)
            {
                // Parameters without a DimensionLineCond are skipped entirely, neither drawn nor
                // deleted.
                if (oPara.Value.DimensionLineCond != null)
                {
                    if (oPara.Value.DimensionLineVisibled)
                    {
                        // The dimension value colour follows each parameter's own Status, while
                        // the line uses the label style colour.
                        oPara.Value.DrawDimensionLine(obj, eLayer,
                            oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.Color,
                            oCalcElementDisplayCond.DimensionValueColor(oPara.Value.Status), CoordinateChange,
                            oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond);
                    }
                    else
                    {
                        // A dimension line switched off is deleted, not just left undrawn, so each
                        // Draw call removes it from the surface.
                        oPara.Value.DeleteDimensionLine();
                    }
                }
            }
        }

        /// <summary>
        ///     計算要素のラベル情報を描画します。
        /// </summary>
        /// <param name="obj">描画を行うサーフェイスを指定します。</param>
        /// <param name="eLayer">描画先のレイヤを指定します。</param>
        /// <param name="oCalcElementDisplayCond">サーフェースに描画するための条件クラス。</param>
        /// <param name="oColor">ラベルの色</param>
        public override void DrawLabel(IResultDrawControl obj, E_TargetLayer eLayer,
            CalcElementDisplayCond oCalcElementDisplayCond, Color oColor)
        {
            // With an empty label nothing is drawn, including the leader.
            if (Label.Length == 0) return;
            IRPoint2d oStartPoint = Coord2GeometricElementPoint;
            IRPoint2d oEndPoint = Coord2LabelLocationPoint;

            // The label is drawn from the element point to the label position. The line width is
            // converted to pixels by CheckEnumLineWidth, and the Leader flag decides whether the
            // connecting line is drawn.
            obj.DrawFigureLabel(eLayer, oStartPoint, oEndPoint, Label, oColor,
                CheckEnumLineWidth.PenWidthPixel(
                    oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.CheckLineWidth.Data),
                oCalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.TextFont,
                DisplayCondArray.Leader.DisplayFlag);
        }

        /// <summary>
        /// Default for elements that have only a point. Subclasses with a shape override this, and
        /// Draw, the preview methods and SelectedPreview all call it.
        /// </summary>
        protected virtual void DrawGeometricFigureElement(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
        }

        /// <summary>
        ///     計算要素のプレビューを描画します。 　 　 計算結果の確認を行う際に必要
        /// </summary>
        /// <param name="oResultDrawControl">描画コントロールのインターフェース</param>
        /// <param name="eLayer">プレビュー先のレイヤを指定します。</param>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            // Unlike Draw, preview uses one preview colour for point, figure and dimension lines.
            // It ignores the point, figure and label flags, draws no label or calculation points,
            // and never deletes hidden dimension lines.
            PreviewWithSpecifiedColor(oResultDrawControl, eLayer, ContAnaManager.CalcElementDisplayCond.ElementCommonCond.PreviewColor);

            // 寸法線描画を行う。
            DimensionLineElementLabelCond oCond = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond;
            foreach (var oPara in ParameterList)
            {
                if (oPara.Value.DimensionLineCond != null && oPara.Value.DimensionLineVisibled)
                {
                    // Only visible dimension lines with a condition are drawn, all in the preview
                    // colour.
                    oPara.Value.DrawDimensionLine(oResultDrawControl, eLayer,
                        ContAnaManager.CalcElementDisplayCond.ElementCommonCond.PreviewColor, CoordinateChange, oCond);
                }
            }
        }

        /// <summary>
        /// Shared by Preview and PreviewResult. It draws the element point if one exists, then the
        /// figure, both in the given colour, with the point size from the global element point
        /// style.
        /// </summary>
        public void PreviewWithSpecifiedColor(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer, Color oColor)
        {
            ContAnaPointStyle oContAnaPointStyle = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.ElementPointStyle;

            if (Coord2GeometricElementPoint != null)
            {
                oResultDrawControl.DrawFigurePoint(eLayer, Coord2GeometricElementPoint, oColor,
                    (float)oContAnaPointStyle.PointSize);
            }

            DrawGeometricFigureElement(oResultDrawControl, eLayer, oColor);
        }

        /// <summary>
        ///     要素条件ツリー
        /// </summary>
        /// <param name="oList">要素条件ツリーのリスト</param>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            // Builds the tree in order: the display-condition root, then the subclass's
            // calculation nodes, the parameter nodes, and the recalculation node last. The
            // finished root is appended to the list.
            CondTreeNode uRootNode = ElementDisplayCondTreeNode();
            CalcCondTreeNode(uRootNode);

            // パラメータがある場合のみ表示を行う。
            if (ParameterList.Count > 0)
            {
                // Child order under the root is output, collation, then dimension line. All three
                // are skipped when ParameterList is empty.
                OutputCondTreeNode(uRootNode);
                CollationCondTreeNode(uRootNode);
                DimensionLineCondTreeNode(uRootNode);
            }

            RecalcCondTreeNode(uRootNode);
            oList.Add(uRootNode);
        }

        /// <summary>
        /// 要素表示条件表示設定
        /// </summary>
        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get { return true; }
        }

        /// <summary>
        /// Runs ElementDisplayCondDisplaySetting before building the node. The panel is built
        /// inside the MakePanel lambda, so CheckLabel, DisplayCondArray and the parameter list are
        /// read when the lambda runs, not when the node is created.
        /// </summary>
        private CondTreeNode ElementDisplayCondTreeNode()
        {
            // 要素表示条件のセットアップ
            ElementDisplayCondDisplaySetting();

            return new CondAsyncTreeNode()
            {
                MakePanel = () =>
                {
                    var uCond = new CtlElementDisplayCond();
                    // The panel edits the element's own DisplayCondArray and ErrorBandCond
                    // objects. ElementDisplayEnabled decides which display options are enabled,
                    // and label editing is always enabled.
                    uCond.InitData(CheckLabel, DisplayCondArray, ErrorBandCond, CondEditParameterList());
                    uCond.DisplayCondEnabledSettings(ElementDisplayEnabled);
                    uCond.LabelEnabledSettings(true);
                    return uCond;
                },
                ResKey = ResKeyContAnaProcessName
            };
        }

        /// <summary>
        ///     表示条件可視
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            get { return true; }
        }

        /// <summary>
        ///     再計算条件可視
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Parameters shown in the output, collation, dimension-line and display panels. The
        /// default is the full dictionary, and subclasses may return a narrower one.
        /// </summary>
        protected virtual Dictionary<E_ParameterType, ParameterValue> CondEditParameterList()
        {
            return ParameterList;
        }

        /// <summary>
        ///     結果出力条件ツリーノード
        /// </summary>
        private void OutputCondTreeNode(CondTreeNode uRootNode)
        {
            // Panel for result output settings of the editable parameters, under the
            // "Res_Parameter" resource key.
            var uResultCalcOutputNode = new CondAsyncTreeNode()
            {
                MakePanel = () =>
                {
                    var uCond = new CtlElementParameterCond();
                    uCond.InitData(CondEditParameterList());
                    return uCond;
                },
                ResKey = "Res_Parameter"
            };
            uRootNode.Nodes.Add(uResultCalcOutputNode);
        }

        /// <summary>
        ///     照合条件ツリーノード
        /// </summary>
        protected virtual void CollationCondTreeNode(TreeNode uRootNode)
        {
            // Virtual, so a subclass can replace or drop the collation node. It accepts any
            // TreeNode as the parent.
            var uResultCollationCond = new CondAsyncTreeNode()
            {
                MakePanel = () =>
                {
                    var uCond = new CtlElementCollationCond();
                    uCond.InitData(CondEditParameterList());
                    return uCond;
                },
                ResKey = "Res_DesignCollation"
            };
            uRootNode.Nodes.Add(uResultCollationCond);
        }

        /// <summary>
        ///     寸法線条件
        /// </summary>
        private void DimensionLineCondTreeNode(CondTreeNode uRootNode)
        {
            // Panel for dimension-line settings of the editable parameters, under the
            // "Res_DimensionLine" resource key.
            var oCondAsyncTreeNode = new CondAsyncTreeNode()
            {
                MakePanel = () =>
                {
                    var uCond = new CtlElementDimensionLineCond();
                    uCond.InitData(CondEditParameterList());
                    return uCond;
                },
                ResKey = "Res_DimensionLine"
            };

            uRootNode.Nodes.Add(oCondAsyncTreeNode);
        }

        /// <summary>
        ///     初期化します。
        /// </summary>
        public override void PreCalc()
        {
            // Pre-calculation is simply a full Execute.
            Execute();
        }

        /// <summary>
        ///     照合情報を初期化します。
        /// </summary>
        public override void InitCollationInfo()
        {
            // Tolerance settings come from the active document. For each parameter with a
            // collation condition, its collation info is reset first, then its limits are set from
            // the current tolerance grade.
            ContAnaOptionCond oContAnaOptionCond =
                DocumentManager.ActiveDocument.Document.ContAnaOptionCond as ContAnaOptionCond;
            ToleranceCond oToleranceCond = oContAnaOptionCond.ToleranceCond;

            foreach (var oPara in ParameterList)
            {
                if (oPara.Value.CalcCollationCond != null)
                {
                    oPara.Value.InitCollationInfo();
                    oToleranceCond.InitUpperLowerLimit(ContAnaManager.ToleranceGradeCond, oPara.Value);
                }
            }
        }

        /// <summary>
        ///     照合公差情報を初期化します
        /// </summary>
        /// <param name="oActiveDocument"></param>
        public override void InitUpperLowerLimit(DocumentControl oActiveDocument)
        {
            // Same loop as InitCollationInfo, with three differences: it uses the given document,
            // leaves collation info untouched, and calls UpdateUpperLowerLimit instead of
            // InitUpperLowerLimit.
            ContAnaOptionCond oContAnaOptionCond =
                oActiveDocument.Document.ContAnaOptionCond as ContAnaOptionCond;
            ToleranceCond oToleranceCond = oContAnaOptionCond.ToleranceCond;

            foreach (var oPara in ParameterList)
            {
                if (oPara.Value.CalcCollationCond != null)
                {
                    oToleranceCond.UpdateUpperLowerLimit(ContAnaManager.ToleranceGradeCond, oPara.Value);
                }
            }
        }

        /// <summary>
        ///     寸法線ラベルの初期位置を設定します。
        /// </summary>
        public override void InitDimensionLinePosition()
        {
            // Each parameter with a dimension-line condition gets a starting position computed
            // through this element's conversion and BaseLength.
            foreach (var oPara in ParameterList)
            {
                if (oPara.Value.DimensionLineCond != null)
                {
                    oPara.Value.InitDimensionLinePosition(CoordinateChange, BaseLength);
                }
            }

            // The label is placed on the element point. The check is on the coordinate-1 point
            // because the coordinate-2 point is derived from it. Elements without a point keep
            // their current label position.
            if (Coord1GeometricElementPoint != null)
            {
                Coord2LabelLocationPoint = Coord2GeometricElementPoint;
            }
        }

        /// <summary>
        ///     ラベル位置を変更します。
        /// </summary>
        public override void ChangeDimensionLinePosition(FormCoordinateInfo oFormCoordinateInfo)
        {
            // ラベル位置の座標1を座標2に変換
            Point2d oCode1GeometricElementPoint =
                PointArray_PointArray.CalcCreateC1toC2(
                    oFormCoordinateInfo.CoordinateInfoList[FormNumber].Coord2dInfo(),
                    moSerializableCoord1LabelLocationPoint.Point2d());

            // The stored coordinate-1 label point is first taken into coordinate 2 with the new
            // form info for FormNumber, then back into coordinate 1 with this element's own
            // conversion, and the result replaces the stored value. Despite its name,
            // oCode1GeometricElementPoint holds the coordinate-2 label position.
            Point2d oLabelLocationPoint = CoordinateC2toC1(oCode1GeometricElementPoint);
            moSerializableCoord1LabelLocationPoint.Copy(oLabelLocationPoint);

            // 寸法線位置を変更する。
            foreach (var oPara in ParameterList)
            {
                // Every parameter is updated here, with no check on DimensionLineCond.
                oPara.Value.ChangeDimensionLinePosition(CoordinateChange, FormNumber, oFormCoordinateInfo);
            }
        }

        /// <summary>
        ///     移動前のラベル座標を再設定します。 ※Undo処理用
        /// </summary>
        /// <param name="oBaseContAnaProcess">ラベル座標をもつ元になる要素</param>
        public override void RecoveryDimensionLinePosition(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The source must be a CalcElement, or the cast throws InvalidCastException. Its label
            // coordinates are copied into this element's existing label object.
            var oCalcElement = (CalcElement) oBaseContAnaProcess;
            moSerializableCoord1LabelLocationPoint.Copy(oCalcElement.moSerializableCoord1LabelLocationPoint);

            // 寸法線位置を再設定する。
            foreach (var oPara in ParameterList)
            {
                // Each key in this element's ParameterList is looked up in the source's
                // dictionary, so the source must hold the same keys or the indexer throws
                // KeyNotFoundException.
                oPara.Value.RecoveryDimensionLinePosition(oCalcElement.ParameterList[oPara.Key].DimensionLineDraw);
            }
        }

        /// <summary>
        ///     データのチェックを行います。
        /// </summary>
        public override void CheckData()
        {
            // Base data is checked first, then the serialized label point.
            base.CheckData();
            SerializableCoord1LabelLocationPoint.CheckData();
        }

        /// <summary>
        ///     計算要素の値をコピーします。
        /// </summary>
        /// <param name="oBaseContAnaProcess">計算要素を指定します</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // Base state is copied first. Then the label coordinates are copied into the existing
            // object and SelectIndex is copied. PreResultList is not copied.
            base.Copy(oBaseContAnaProcess);

            var oCalcElement = (CalcElement) oBaseContAnaProcess;
            SerializableCoord1LabelLocationPoint.Copy(oCalcElement.SerializableCoord1LabelLocationPoint);
            SelectIndex = oCalcElement.SelectIndex;
        }

        /// <summary>
        ///     保存します。
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
        }

        /// <summary>
        ///     再計算条件が一致しているかを判断します。
        /// </summary>
        /// <param name="obj">クラスのインスタンス</param>
        /// <returns>true:一致。false:不一致</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            return base.RecalcCondCheck(obj);
        }

        /// <summary>
        ///     要素を検索します。
        /// </summary>
        /// <param name="oElementSelection">要素選択コントロール</param>
        /// <param name="oSearchPoint">検索座標</param>
        /// <returns>要素が見つかった場合、true</returns>
        public override bool ElementSearch(IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
        {
            // The element point is tried first and returns at once on a hit, then the figure. With
            // the base GeometricFigureSelection returning false, point-only elements are found
            // only through their point. Display flags are not checked here.
            var bFind = false;

            // 要素点がある場合、
            if (Coord2GeometricElementPoint != null)
            {
                bFind = GeometricPointSelection(oElementSelection, oSearchPoint);
                if (bFind)
                {
                    return bFind;
                }
            }

            if (!bFind)
            {
                // 図形要素の検索
                bFind = GeometricFigureSelection(oElementSelection, oSearchPoint);
            }

            return bFind;
        }

        private bool GeometricPointSelection(IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
        {
            var bFind = false;

            if (Coord2GeometricElementPoint != null)
            {
                // The hit tolerance is the same point size used to draw the point, so the
                // clickable area matches the drawn mark.
                float fPointSize =
                    (float)ContAnaManager.CalcElementDisplayCond.ElementStyleCond.ElementPointStyle.PointSize;
                bFind = oElementSelection.IsFigurePointSelected(oSearchPoint, Coord2GeometricElementPoint, fPointSize);
            }

            return bFind;
        }

        /// <summary>
        /// Default hit test for the figure, which never matches. Subclasses that draw a figure
        /// override it.
        /// </summary>
        protected virtual bool GeometricFigureSelection(IElementSelectionControl oElementSelection,
            IRPoint2d oSearchPoint)
        {
            return false;
        }

        /// <summary>
        /// Same drawing as PreviewWithSpecifiedColor, with the colour given by the caller for the
        /// selected highlight.
        /// </summary>
        public override void SelectedPreview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer, Color oColor)
        {
            ContAnaPointStyle oContAnaPointStyle = ContAnaManager.CalcElementDisplayCond.ElementStyleCond.ElementPointStyle;

            if (Coord2GeometricElementPoint != null)
            {
                oResultDrawControl.DrawFigurePoint(eLayer, Coord2GeometricElementPoint, oColor,
                    (float)oContAnaPointStyle.PointSize);
            }

            DrawGeometricFigureElement(oResultDrawControl, eLayer, oColor);
        }

        /// <summary>
        ///     リコール用要素リストを生成します。
        /// </summary>
        /// <param name="oResultElements">リコール要素を追加するリスト</param>
        /// <param name="oActiveProcess">リコールモード時に呼び出し</param>
        /// <param name="oElementSelection">要素選択コントロール</param>
        /// <param name="oSearchPoint">検索座標</param>
        public override void MakeRecallList(List<BaseContAnaProcess> oResultElements, BaseContAnaProcess oActiveProcess,
            IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
        {
            // Elements whose recall type is None are never recalled. When a process is active, it
            // must also accept this element.
            if (ElementRecallType == E_ElementRecallType.None)
            {
                return;
            }

            if (oActiveProcess != null)
            {
                if (!oActiveProcess.IsElementRecall(this))
                {
                    return;
                }
            }

            var bFind = false;

            // Unlike ElementSearch, recall honours the display flags, so a hidden point or figure
            // cannot be recalled.
            if (DisplayCondArray.GeometricElementPoint.DisplayFlag)
            {
                bFind = GeometricPointSelection(oElementSelection, oSearchPoint);
            }

            // 図形要素の検索
            if ((!bFind) && (DisplayCondArray.GeometricFigure.DisplayFlag))
            {
                bFind = GeometricFigureSelection(oElementSelection, oSearchPoint);
            }

            if (bFind)
            {
                // The element is added at most once per call.
                oResultElements.Add(this);
            }
        }

        /// <summary>
        ///     レイアウト対象を検索します。
        /// </summary>
        /// <param name="oElementSelector">要素選択コントロール</param>
        /// <param name="oClickPoint">クリック座標</param>
        /// <returns>検出したレイアウト対象。未検出の場合null</returns>
        public override ILayoutTarget LayoutSearch(IElementSelectionControl oElementSelector, IRPoint2d oClickPoint)
        {
            // 要素ラベルを表示対象にしている状態。
            if (DisplayCondArray.ElementLabel.DisplayFlag)
            {
                // 要素ラベルが選択できたか？
                if (IsLabelSelected(oElementSelector, oClickPoint))
                {
                    // The label is tested before the dimension lines and the first hit wins. Among
                    // dimension lines, dictionary enumeration order decides which one is returned.
                    return new ElementLabelSelectionResult(this);
                }
            }

            // 寸法線を表示対象にしている状態。
            foreach (var oPara in ParameterList)
            {
                if (oPara.Value.DimensionLineCond != null && oPara.Value.DimensionLineVisibled &&
                    oPara.Value.IsDimensionLineSelected(oElementSelector, oClickPoint))
                {
                    // 寸法線が選択できた
                    return new DimensionLineSelectionResult(oPara.Value, this);
                }
            }

            // Null when neither the label nor any visible dimension line was hit.
            return null;
        }

        /// <summary>
        ///     要素ラベルを検索します。
        /// </summary>
        /// <param name="oElementSelector">要素選択コントロール</param>
        /// <param name="oClickPoint">クリック座標</param>
        /// <returns>True:検出/False:未検出</returns>
        public override bool IsLabelSelected(IElementSelectionControl oElementSelector, IRPoint2d oClickPoint)
        {
            // Uses the same line width, font and leader flag as DrawLabel, so the hit area follows
            // what is drawn.
            bool bFind = oElementSelector.IsFigureLabelSelected
            (
                oClickPoint, this.Coord2LabelLocationPoint, this.Coord2GeometricElementPoint, Label,
                CheckEnumLineWidth.PenWidthPixel(
                    ContAnaManager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.CheckLineWidth
                        .Data),
                ContAnaManager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle
                    .TextFont,
                DisplayCondArray.Leader.DisplayFlag
            );
            return bFind;
        }

        /// <summary>
        ///     結果要素を追加するか
        /// </summary>
        public override bool IsAddCalcResult
        {
            get { return true; }
        }

        /// <summary>
        /// Undoコマンドをサポートしているか
        /// </summary>
        public override bool IsUndo
        {
            get { return true; }
        }

        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            // Undo wraps this element in a process-element command for the given frame.
            return new CommandProcessElement(oFrameContAna, this);
        }

        public override void DataClear()
        {
        }

        /// <summary>
        ///     計算結果パネル表示可能か
        /// </summary>
        public override bool IsFrameResultVisible
        {
            get { return true; }
        }

        /// <summary>
        ///     事前計算結果要素をクリアする
        /// </summary>
        public override void ClearPreResult()
        {
            // Empties the candidates, after which HasMultiResult is false.
            PreResultList.Clear();
        }

        /// <summary>
        ///     パラメーター表示情報を作成して返します
        /// </summary>
        /// <returns>パラメーター表示情報</returns>
        public override ParameterDisplayInfo MakeGetParameterDisplayInfo()
        {
            // One visibility flag per result parameter, in ResultParameterList order.
            // SetParameterDisplayInfo restores the flags by position.
            var oParameterDisplayInfo = new ParameterDisplayInfo();

            foreach (IResultParamData oParam in ResultParameterList)
            {
                oParameterDisplayInfo.ParameterVisibleList.Add(oParam.Visible);
            }

            return oParameterDisplayInfo;
        }

        /// <summary>
        /// パラメーター表示情報を基にパラメーター情報の表示状態を入れ替える。
        /// </summary>
        /// <param name="oParameterDisplayInfo">パラメーター表示情報</param>
        public override void SetParameterDisplayInfo(ParameterDisplayInfo oParameterDisplayInfo)
        {
            List<IResultParamData> oResultList = ResultParameterList;
            for (int i = 0; i < oResultList.Count; ++i)
            {
                // Matched by index, so the flag list must have at least as many entries as
                // ResultParameterList.
                oResultList[i].Visible = oParameterDisplayInfo.ParameterVisibleList[i];
            }
        }

        /// <summary>
        ///     要素表示条件を返す。
        /// </summary>
        /// <returns>要素表示条件</returns>
        public override ElementDisplayInfo MakeGetElementDisplayInfo()
        {
            var oElementDisplayInfo = new ElementDisplayInfo();
            
            // Values are copied into the new info's own objects, so later changes to this element
            // don't alter the snapshot.
            oElementDisplayInfo.ElementDisplayEnabled.Copy(ElementDisplayEnabled);
            oElementDisplayInfo.DisplayCondArray.Copy(DisplayCondArray);

            foreach (var oPara in ParameterList)
            {
                // Both lists get exactly one entry per parameter, in ParameterList enumeration
                // order. For example, with three parameters where only the second has a condition,
                // DimensionLineCondList becomes [null, clone, null], keeping the indexes aligned.
                oElementDisplayInfo.DimensionLineDisplayInfoList.Add(oPara.Value.MakeGetDimensionLineDisplayInfo());

                if (oPara.Value.DimensionLineCond != null)
                {
                    // The condition is cloned so later edits to the parameter leave the snapshot
                    // unchanged.
                    oElementDisplayInfo.DimensionLineCondList.Add((DimensionLineCond) oPara.Value.DimensionLineCond.Clone());
                }
                else
                {
                    oElementDisplayInfo.DimensionLineCondList.Add(null);
                }

            }

            return oElementDisplayInfo;
        }

        /// <summary>
        ///     要素表示条件
        /// </summary>
        /// <param name="oElementDisplayInfo">Element DisplayCond</param>
        public override void SetElementDisplayInfo(ElementDisplayInfo oElementDisplayInfo)
        {
            // Only DisplayCondArray is restored. ElementDisplayEnabled stays as defined by the
            // subclass.
            DisplayCondArray.Copy(oElementDisplayInfo.DisplayCondArray);

            int i = 0;
            foreach (var oPara in ParameterList)
            {
                // i walks in step with dictionary enumeration, relying on the same order and count
                // as when MakeGetElementDisplayInfo built the lists.
                oPara.Value.SetDimensionLineDisplayInfo(oElementDisplayInfo.DimensionLineDisplayInfoList[i]);

                if (oPara.Value.DimensionLineCond != null)
                {
                    // A saved condition is copied in only when the parameter currently has one.
                    // Entries for parameters without one are ignored.
                    oPara.Value.DimensionLineCond.Copy(oElementDisplayInfo.DimensionLineCondList[i]);
                }

                ++i;
            }
        }

        #endregion
    }
}
