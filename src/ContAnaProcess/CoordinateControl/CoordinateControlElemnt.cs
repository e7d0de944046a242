/*
 * Applies coordinate-system moves (origin shifts, rotations and combined transforms) to the
 * per-rect coordinate info of the form data, for the rects a process marks as executed.
 * SaveExecuteInfo chooses those rects from CoordSynchroMode, TargetFormNumber and each form's
 * RectDisplayFlag, and stores the choice in ExecuteFormInfoList. Each transform method copies
 * FormCoordinateInfo into ResultFormCoordinateInfo and changes only the flagged entries. It then
 * range-checks every entry with CheckCoordinateDistance and writes the applied values back into
 * the X, Z and optionally Angle parameters. The same flag list also drives DependenceCheck,
 * MakeUseFormList, Copy and XML serialization.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl
{
    /// <summary>
    /// Abstract base for coordinate control processes; derived types pick the parameter layout
    /// through the constructor's type argument and supply ReservedViewPoint.
    /// </summary>
    [Serializable]
    public abstract class CoordinateControlElemnt : CalcParameterElement
    {
        /// <summary>
        /// Limit on the absolute X or Z offset of any rect's transformed origin;
        /// CheckCoordinateDistance throws once either offset exceeds it.
        /// </summary>
        private const double ExecCoordinateDistance = 3E+07;
        [NonSerialized] private readonly CheckBool moCheckCoordSynchroMode = new CheckBool(false);
        /// <summary>
        /// One flag per rect table entry, sized to RectTableCount by the constructor; every indexed
        /// loop in this class relies on that size. It is excluded from binary serialization but
        /// written to XML through SerializeOnly_ExecuteFormInfoList.
        /// </summary>
        [NonSerialized] private SerializableCollection<bool> moExecuteFormInfoList = new SerializableCollection<bool>();
        /// <summary>
        /// Holds the transformed coordinate info. Each transform method rebuilds it from
        /// FormCoordinateInfo, so results never accumulate across runs.
        /// </summary>
        private FormCoordinateInfo moResultFormCoordinateInfo = new FormCoordinateInfo();
        /// <summary>
        /// Set once from the constructor's tRecalcManual; it controls both the recalc panel's
        /// visibility and whether SaveDefault stores RecalcCond.
        /// </summary>
        private bool mtIsRecalcCondVisible = false;

        /// <summary>
        /// Target rect index, limited to 0 through RectTableCount - 1, so it always matches a valid
        /// entry of ExecuteFormInfoList.
        /// </summary>
        [NonSerialized] private readonly CheckInt moCheckTargetFormNumber = new CheckInt(0, 0, Brasanor.Selrazo.Tims.ContAna.ContAnaUtil.CalcElementConstants.RectTableCount - 1);

        protected CoordinateControlElemnt(E_CoordinateControlParameterType eType, bool tRecalcManual)
        {
            // RectList
            for (var i = 0; i <= Brasanor.Selrazo.Tims.ContAna.ContAnaUtil.CalcElementConstants.RectTableCount - 1; i++)
            {
                // Starts with every rect unflagged; SaveExecuteInfo or Copy fills in the real
                // flags later.
                ExecuteFormInfoList.Add(false);
            }
            // ---

            // 計算条件
            var oDefaultCond = CoordinateControlDefaultCond.NewDefault();
            // The default recalc condition is copied only when it is shown, which SaveDefault
            // mirrors when it writes defaults back.
            mtIsRecalcCondVisible = tRecalcManual;
            if (tRecalcManual)
            {
                RecalcCond.Copy(oDefaultCond.RecalcCond);
            }
            // 表示条件
            this.DisplayCondFrmElementCond.Copy(oDefaultCond.DisplayCondFrmElementCond);
            this.DisplayCondArray.Copy(oDefaultCond.DisplayCondArray);
            // ---

            ParameterValue x = new ValueCoordinateX();
            ParameterValue z = new ValueCoordinateZ();
            ParameterValue theta = new ValueCoordinateAngle();

            // ParallelX hides X and ParallelZ hides Z, so a parallel move shows only the axis it
            // moves along.
            switch (eType)
            {
                case E_CoordinateControlParameterType.ParallelX:
                    x.Visible = false;
                    break;

                case E_CoordinateControlParameterType.ParallelZ:
                    z.Visible = false;
                    break;
            }

            // CoordinateTransform hides all three values, including Angle, which is still added to
            // the list below.
            switch (eType)
            {
                case E_CoordinateControlParameterType.CoordinateTransform:
                    x.Visible = false;
                    z.Visible = false;
                    theta.Visible = false;
                    break;
            }

            // X and Z are always present, so SetParameter(IRPoint2d) works for every type.
            ParameterList.Add(E_ParameterType.X, x);
            ParameterList.Add(E_ParameterType.Z, z);

            // Angle exists only for Rotate and CoordinateTransform; SetParameter(IRCoord2dInfo)
            // reads it, so only those types can use that overload.
            switch (eType)
            {
                case E_CoordinateControlParameterType.Rotate:
                case E_CoordinateControlParameterType.CoordinateTransform:
                    ParameterList.Add(E_ParameterType.Angle, theta);
                    break;
            }
        }

        public abstract IRPoint2d ReservedViewPoint { get; }

        // ---
        public Brasanor.Selrazo.Tims.SysCond.CheckValue.CheckInt CheckTargetFormNumber
        {
            get { return moCheckTargetFormNumber; }
        }

        /// <summary>
        /// XML-facing wrapper over the bounded CheckInt, so a deserialized value passes through the
        /// same check object as a value set in the UI.
        /// </summary>
        [XmlElement(ElementName = "TargetFormNumber")]
        public int TargetFormNumber
        {
            get { return moCheckTargetFormNumber.Data; }
            set { moCheckTargetFormNumber.Data = value; }
        }

        public override void DataClear()
        {
        }

        #region 参考先変更処理

        /// <summary>
        /// Flags this process for re-execution when the base check finds a dependency, or when a
        /// rect it executes on is also marked in the removal info. Either way it adds itself to
        /// oProcessList.
        /// </summary>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo,
                                             RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            bool tJudge = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);
            if (!tJudge)
            {
                // 処理RectとフォームのRect比較
                for (int nIndex = 0; nIndex < ExecuteFormInfoList.Count; nIndex++)
                {
                    // Both lists are indexed by rect number; a single shared rect is enough to
                    // make this process dependent.
                    if (ExecuteFormInfoList[nIndex] && oRemoveFormInfo.RectList[nIndex])
                    {
                        oProcessList.Add(this);
                        tJudge = true;
                        break;
                    }
                }
            }
            // 既にプロセスリストに追加されていれば
            if (oProcessList.Contains(this))
            {
                // Runs even when the process was put in the list earlier by another path, so the
                // removal info is reset whenever this process is involved.
                oRemoveFormInfo.InitRectValue(true);

                // ChangeCoordInfo guards the save, so the first dependent process keeps its form
                // coordinate info and later processes do not overwrite it.
                if (!oRemoveCoordinateInfo.ChangeCoordInfo)
                {
                    // フォーム座標情報の退避
                    oRemoveCoordinateInfo.FormCoordinateInfo.Copy(this.FormCoordinateInfo);
                    oRemoveCoordinateInfo.ChangeCoordInfo = true;
                }
            }
            return tJudge;
        }

        #endregion

        #region プロパティ

        public override bool IsFrameResultVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Marks every rect this process executes on as displayed, in addition to whatever the base
        /// class marks.
        /// </summary>
        public override void MakeUseFormList()
        {
            base.MakeUseFormList();

            for (var i = 0; i < Brasanor.Selrazo.Tims.ContAna.ContAnaUtil.CalcElementConstants.RectTableCount; i++)
            {
                if (ExecuteFormInfoList[i])
                {
                    ContAnaManager.FormDataManager.FormDataInfoList[i].RectDisplayFlag = true;
                }
            }
        }

        #endregion

        #region Execute

        /// <summary>
        /// Turns three points into a rotation about oCenterCoord2Point, measured from the source
        /// direction to the destination direction. If any two points coincide, it rotates by zero.
        /// </summary>
        protected void RotateTransfer(IRPoint2d oCenterCoord2Point, IRPoint2d oSrcCoord2Point, IRPoint2d oDstCoord2Point)
        {
            Angle2d tAngle;
            // A coincident pair would produce a zero-length vector with no defined angle, so each
            // such case falls back to zero.
            if (oCenterCoord2Point.Equals(oSrcCoord2Point))
            {
                tAngle = new Angle2d(0);
            }
            else if (oCenterCoord2Point.Equals(oDstCoord2Point))
            {
                tAngle = new Angle2d(0);
            }
            else if (oSrcCoord2Point.Equals(oDstCoord2Point))
            {
                tAngle = new Angle2d(0);
            }
            else
            {
                Vector2d src = new Vector2d(oCenterCoord2Point, oSrcCoord2Point);
                Vector2d dst = new Vector2d(oCenterCoord2Point, oDstCoord2Point);
                // The angle is src.Angle() minus dst.Angle(); for example, angles a = 0.5 and b =
                // 0.2 give a rotation of 0.3.
                tAngle = new Angle2d(src.Angle() - dst.Angle());
            }
            RotateTransfer(oCenterCoord2Point, tAngle);
        }

        /// <summary>
        /// Rotates each flagged rect's coordinate system about oCenterCoord2Point by oAngle. The
        /// origin is moved along a circle around the center, and the X-axis direction is turned by
        /// the same angle.
        /// </summary>
        protected void RotateTransfer(IRPoint2d oCenterCoord2Point, Angle2d oAngle)
        {
            // 結果情報にコピー
            ResultFormCoordinateInfo.Copy(FormCoordinateInfo);
            // Unflagged entries keep the values just copied from FormCoordinateInfo.
            for (var i = 0; i <= Brasanor.Selrazo.Tims.ContAna.ContAnaUtil.CalcElementConstants.RectTableCount - 1; i++)
            {
                if (ExecuteFormInfoList[i])
                {
                    // 原点は回転中心を起点とした半径と角度で求める。
                    if (!oCenterCoord2Point.Equals(SerializablePoint2d.OriginPoint()))
                    {
                        // When the center is the origin, rotation leaves the origin in place, so
                        // only the axis changes. Otherwise the origin's position is found from its
                        // radius and angle seen from the center.
                        Vector2d tRadiusVector = new Vector2d(oCenterCoord2Point, SerializablePoint2d.OriginPoint());

                        // Adds oAngle to the center-to-origin direction and steps out from the
                        // center by the center's R, giving the rotated origin in the outer
                        // coordinates.
                        double tX = oCenterCoord2Point.R*Math.Cos(oAngle.Angle + tRadiusVector.Angle()) + oCenterCoord2Point.X;
                        double tZ = oCenterCoord2Point.R*Math.Sin(oAngle.Angle + tRadiusVector.Angle()) + oCenterCoord2Point.Z;
                        var tApproach = new Point2d(tX, tZ);
                        // Converts the rotated origin into this rect's own coordinate system
                        // before it is stored as the new origin point.
                        var tDest = PointArray_PointArray.CalcCreateC2toC1(ResultFormCoordinateInfo.CoordinateInfoList[i].Coord2dInfo(), tApproach);
                        ResultFormCoordinateInfo.CoordinateInfoList[i].OriginPoint.X = tDest.X;
                        ResultFormCoordinateInfo.CoordinateInfoList[i].OriginPoint.Z = tDest.Z;
                    }
                    // Standard 2D rotation of the X-axis cosine by the angle's direction cosine
                    // (c, s): x' = x·c − z·s and z' = z·c + x·s. For example, axis (1, 0) with (0,
                    // 1) becomes (0, 1).
                    double tVectorX = ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.X*oAngle.DirectionCosine().X -
                                      oAngle.DirectionCosine().Z*ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.Z;
                    double tVectorZ = ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.Z*oAngle.DirectionCosine().X +
                                      oAngle.DirectionCosine().Z*ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.X;
                    ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.X = tVectorX;
                    ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.Z = tVectorZ;
                }
            }
            CheckCoordinateDistance();
            SetParameter(new Coord2dInfo(oCenterCoord2Point, oAngle.DirectionCosine()));
        }

        /// <summary>
        /// Moves each flagged rect's origin to oCoord2Point expressed in that rect's system,
        /// leaving the axis directions unchanged. Only X and Z are written back, so this also works
        /// for types without an Angle parameter.
        /// </summary>
        protected void ParallelOriginTransfer(IRPoint2d oCoord2Point)
        {
            // 結果情報にコピー
            ResultFormCoordinateInfo.Copy(FormCoordinateInfo);
            for (var i = 0; i <= Brasanor.Selrazo.Tims.ContAna.ContAnaUtil.CalcElementConstants.RectTableCount - 1; i++)
            {
                if (ExecuteFormInfoList[i])
                {
                    // C0座標系のC1座標を移動先のC1座標取得
                    var tDest = PointArray_PointArray.CalcCreateC2toC1(ResultFormCoordinateInfo.CoordinateInfoList[i].Coord2dInfo(), oCoord2Point);
                    ResultFormCoordinateInfo.CoordinateInfoList[i].OriginPoint.X = tDest.X;
                    ResultFormCoordinateInfo.CoordinateInfoList[i].OriginPoint.Z = tDest.Z;
                }
            }
            CheckCoordinateDistance();
            SetParameter(oCoord2Point);
        }

        /// <summary>
        /// Moves the origin to oCenterPoint and rotates the X axis by oAngle for each flagged rect.
        /// Unlike RotateTransfer, the new origin is the center point itself rather than the old
        /// origin turned around it.
        /// </summary>
        protected void CoordinateTransform(IRPoint2d oCenterPoint, Angle2d oAngle)
        {
            // 結果情報にコピー
            ResultFormCoordinateInfo.Copy(FormCoordinateInfo);
            for (var i = 0; i <= Brasanor.Selrazo.Tims.ContAna.ContAnaUtil.CalcElementConstants.RectTableCount - 1; i++)
            {
                if (ExecuteFormInfoList[i])
                {
                    var tDest = PointArray_PointArray.CalcCreateC2toC1(ResultFormCoordinateInfo.CoordinateInfoList[i].Coord2dInfo(), oCenterPoint);
                    ResultFormCoordinateInfo.CoordinateInfoList[i].OriginPoint.X = tDest.X;
                    ResultFormCoordinateInfo.CoordinateInfoList[i].OriginPoint.Z = tDest.Z;

                    double tVectorX = ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.X*oAngle.DirectionCosine().X -
                                      oAngle.DirectionCosine().Z*ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.Z;
                    double tVectorZ = ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.Z*oAngle.DirectionCosine().X +
                                      oAngle.DirectionCosine().Z*ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.X;
                    ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.X = tVectorX;
                    ResultFormCoordinateInfo.CoordinateInfoList[i].XAxisCosine.Z = tVectorZ;
                }
            }
            CheckCoordinateDistance();
            SetParameter(new Coord2dInfo(oCenterPoint, oAngle.DirectionCosine()));
        }

        /// <summary>
        /// Checks every rect, flagged or not, after a transform. Because it throws before
        /// SetParameter runs, a failed transform leaves the parameters unchanged, but
        /// ResultFormCoordinateInfo keeps the partly computed values.
        /// </summary>
        private void CheckCoordinateDistance()
        {
            for (var i = 0; i <= Brasanor.Selrazo.Tims.ContAna.ContAnaUtil.CalcElementConstants.RectTableCount - 1; i++)
            {
                // Maps the zero point through the rect's coordinate info; the difference from the
                // zero point is the origin offset being limited.
                Point2d tPoint2d = PointArray_PointArray.CalcCreateC2toC1(ResultFormCoordinateInfo.CoordinateInfoList[i].Coord2dInfo(), SerializablePoint2d.OriginPoint());
                Difference2d tDifference2d = new Difference2d(tPoint2d, SerializablePoint2d.OriginPoint());

                var tXDistance = tDifference2d.EndPoint.X - tDifference2d.StartPoint.X;
                var tZDistance = tDifference2d.EndPoint.Z - tDifference2d.StartPoint.Z;

                // 書込み範囲を超えるかチェック
                if (JudgeConstant.IsGreaterThan(Math.Abs(tXDistance), ExecCoordinateDistance) ||
                    JudgeConstant.IsGreaterThan(Math.Abs(tZDistance), ExecCoordinateDistance))
                {
                    // Raised as soon as the first rect exceeds ExecCoordinateDistance on either
                    // axis.
                    throw new TimsErrorException("E0122300");
                }
            }
        }

        /// <summary>
        /// Records the applied origin in the X and Z parameters, whatever their visibility.
        /// </summary>
        public void SetParameter(IRPoint2d oPint2d)
        {
            ParameterList[E_ParameterType.X].Actual = oPint2d.X;
            ParameterList[E_ParameterType.Z].Actual = oPint2d.Z;
        }

        public void SetParameter(IRCoord2dInfo oCoord2dInfo)
        {
            SetParameter(oCoord2dInfo.OriginPoint);
            // Derives the angle from the direction vector, so callers pass the angle's direction
            // cosine rather than the Angle2d itself.
            ParameterList[E_ParameterType.Angle].Actual = oCoord2dInfo.Vector.Angle();
        }

        #endregion

        #region 定型条件

        /// <summary>
        /// RectのX座標設定を反映するかを取得する
        /// </summary>
        /// <returns></returns>
        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get { return true; }
        }

        #endregion

        #region CheckList

        public Brasanor.Selrazo.Tims.SysCond.CheckValue.CheckBool CheckCoordSynchroMode
        {
            get { return moCheckCoordSynchroMode; }
        }

        [XmlElement(ElementName = "CoordSynchroMode")]
        public bool CoordSynchroMode
        {
            get { return moCheckCoordSynchroMode.Data; }
            set { moCheckCoordSynchroMode.Data = value; }
        }

        #endregion

        #region シリアライズオンリー

        /// <summary>
        /// XML-facing view of the flag list. The setter copies element by element into the existing
        /// list rather than replacing it, so the list keeps its length. The existing list must
        /// therefore hold at least value.Count entries.
        /// </summary>
        [XmlElement(ElementName = "ExecuteFormInfoList")]
        public SerializableCollection<bool> SerializeOnly_ExecuteFormInfoList
        {
            get { return moExecuteFormInfoList; }
            set
            {
                for (int i = 0; i < value.Count; i++)
                {
                    moExecuteFormInfoList[i] = value[i];
                }
            }
        }

        [XmlIgnore]
        public SerializableCollection<bool> ExecuteFormInfoList
        {
            get { return moExecuteFormInfoList; }
        }

        /// <summary>
        /// Read-only reference; callers change its contents through Copy rather than replacing the
        /// object.
        /// </summary>
        public FormCoordinateInfo ResultFormCoordinateInfo
        {
            get { return moResultFormCoordinateInfo; }
        }

        #endregion

        #region プロパティ

        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.Coordinate; }
        }

        public override string ReskeyContAnaGroupName
        {
            get { return "Res_Coordinate"; }
        }

        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.CoordinateControl; }
        }

        #endregion

        #region 計算条件

        /// <summary>
        /// 再計算条件の表示非表示の取得
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get { return mtIsRecalcCondVisible; }
        }

        /// <summary>
        /// 表示条件の表示非表示の取得
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            get { return false; }
        }

        #endregion

        #region 定型条件

        /// <summary>
        /// Builds the display condition node and passes it to RecalcCondTreeNode before adding it,
        /// so that call can extend it before it reaches the list.
        /// </summary>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            CondTreeNode tElementDisplayCondTreeNode = ElementDisplayCondTreeNode();
            
            RecalcCondTreeNode(tElementDisplayCondTreeNode);

            oList.Add(tElementDisplayCondTreeNode);
        }

        /// <summary>
        /// パーツ付 表示条件
        /// </summary>
        /// <returns></returns>
        private CondTreeNode ElementDisplayCondTreeNode()
        {
            ElementDisplayCondDisplaySetting();

            // The panel is created only when MakePanel is invoked, and it binds to this element's
            // live DisplayCondArray and ErrorBandCond.
            return new CondAsyncTreeNode()
                {
                    MakePanel = () =>
                    {
                        CtlElementDisplayCond oCtlElementDisplayCond = new CtlElementDisplayCond();
                        oCtlElementDisplayCond.InitData(CheckLabel, DisplayCondArray, ErrorBandCond);
                        return oCtlElementDisplayCond;
                    },
                    ResKey = ResKeyContAnaProcessName,
                };
        }

        #endregion

        #region プレビュー

        public override void Preview(IResultDrawControl oResultDrawControl, ContAnaFrame.E_TargetLayer eLayer)
        { }

        #endregion

        #region 実行前事前計算

        public override void PreCalc()
        { }
        #endregion

        #region 実行情報更新

        /// <summary>
        /// Fixes which rects the next execution acts on, after the base class saves its own
        /// execution info.
        /// </summary>
        public override void SaveExecuteInfo()
        {
            base.SaveExecuteInfo();

            // Without manual operation, the system-wide sync mode overrides the element's own
            // setting.
            if (!ContAnaManager.IsAvailableManual)
            {
                CoordSynchroMode = ContAnaSystemCond.GetInstance.OperationCond.CoordSynchroMode;
            }

            for (var i = 0; i <= Brasanor.Selrazo.Tims.ContAna.ContAnaUtil.CalcElementConstants.RectTableCount - 1; i++)
            {
                // Every flag is cleared first, so rects outside the selection never keep an old
                // true value.
                ExecuteFormInfoList[i] = false;
                if (CoordSynchroMode || TargetFormNumber == i)
                {
                    // Sync mode selects all rects; otherwise only TargetFormNumber does, and each
                    // selected rect counts only if its form is displayed. For example, with sync
                    // off and a target of 2, only index 2 can be true.
                    ExecuteFormInfoList[i] = ContAnaManager.FormDataManager.FormDataInfoList[i].RectDisplayFlag;
                }
            }
        }

        #endregion

        #region 事前条件チェック

        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            return base.RecalcCondCheck(obj);
        }

        #endregion

        #region Undo設定

        /// <summary>
        /// Undoリストに追加をするプロセスか
        /// </summary>
        public override bool IsAddCalcResult
        {
            get { return true; }
        }

        /// <summary>
        /// アンドゥリドゥ可能処理か
        /// </summary>
        public override bool IsUndo
        {
            get { return true; }
        }

        /// <summary>
        /// プロセス変更時のコマンド生成
        /// </summary>
        /// <param name="oFrameContAna"></param>
        /// <returns></returns>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            return new CommandCoordinateControlElemnt(oFrameContAna,this);
        }

        public override void CheckData()
        {
            base.CheckData();

            // The transformed coordinate info is validated along with the base data.
            ResultFormCoordinateInfo.CheckData();
        }

        #endregion

        #region Copy

        /// <summary>
        /// The cast requires oBaseContAnaProcess to be a CoordinateControlElemnt. The flag list is
        /// rebuilt from the source's list, so its length follows the source.
        /// </summary>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            CoordinateControlElemnt oCoordinateControl = (CoordinateControlElemnt) oBaseContAnaProcess;
            ExecuteFormInfoList.Clear();
            foreach (bool tExecuteFormInfo in oCoordinateControl.ExecuteFormInfoList)
            {
                ExecuteFormInfoList.Add(tExecuteFormInfo);
            }
            ResultFormCoordinateInfo.Copy(oCoordinateControl.ResultFormCoordinateInfo);
            TargetFormNumber = oCoordinateControl.TargetFormNumber;
            CoordSynchroMode = oCoordinateControl.CoordSynchroMode;
        }

        #endregion

        #region 定型条件保存

        public override void SaveDefault()
        {
            // 定型条件

            base.SaveDefault();
            CoordinateControlDefaultCond oDefaultCond = CoordinateControlDefaultCond.NewDefault();

            // 再計算パターン
            if (IsRecalcCondVisible)
            {
                // Matches the constructor: RecalcCond is saved only for elements whose recalc
                // condition is visible, which leaves the stored default untouched otherwise.
                oDefaultCond.RecalcCond.Copy(RecalcCond);
            }

            // 表示条件
            oDefaultCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            oDefaultCond.DisplayCondArray.Copy(DisplayCondArray);

            // 保存
            oDefaultCond.SaveDefault();
        }

        #endregion
    }
}
