/*
 * Builds the coordinate-control group of the rectangular-coordinate process list. The constructor
 * gives OriginPointSettings to the base page as its process type. It then creates one instance of
 * each coordinate calculation and registers it in the inherited List, keyed by the type that
 * instance reports and wrapped in a ProcessListItem. The calculations cover origin setting,
 * parallel moves, rotations, mouse-driven moves, and clearing and recalling a transform. The two
 * overrides give the page its title resource key and tag it with the CoordinateControl function
 * group.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Ana  = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ClearCoordinateTransform;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.MouseParallelMove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.MouseRotationMove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.OriginPointSettings;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMovePointAdjust;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMoveValueSet;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMoveXAxisSet;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMoveZAxisSet;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RecallCoordinateTransform;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationAbsAngle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationEqualDeviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationEqualRatio;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationPointAdjust;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationRelativeAngle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationXAxisSet;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationXValueSet;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationZAxisSet;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationZValueSet;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.CoordinateControl
{
    /// <summary>
    /// 座標制御リスト
    /// </summary>
    public class RectCoordinateControlProcessList : ContAnaProcessPage
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RectCoordinateControlProcessList()
            : base(E_ContAnaProcessType.OriginPointSettings)
        {
            // Each entry is keyed by the ProcessType the instance itself returns, so a key cannot
            // disagree with the process it wraps. CalcOriginPointSettings reports
            // OriginPointSettings, the same type passed to the base constructor.
            var loCalcOriginPointSettings = new CalcOriginPointSettings();
            List.Add(loCalcOriginPointSettings.ProcessType, new ProcessListItem(loCalcOriginPointSettings));

            // Each block follows the same two steps: create the calculation, then add it under its
            // own ProcessType. A further coordinate process is registered by repeating this
            // pattern and adding the matching using directive.
            var oCalcParallelMoveXAxisSet = new CalcParallelMoveXAxisSet();
            List.Add(oCalcParallelMoveXAxisSet.ProcessType, new ProcessListItem(oCalcParallelMoveXAxisSet));

            var oCalcParallelMoveZAxisSet = new CalcParallelMoveZAxisSet();
            List.Add(oCalcParallelMoveZAxisSet.ProcessType, new ProcessListItem(oCalcParallelMoveZAxisSet));

            var oCalcParallelMoveValueSet = new CalcParallelMoveValueSet();
            List.Add(oCalcParallelMoveValueSet.ProcessType, new ProcessListItem(oCalcParallelMoveValueSet));

            var oCalcParallelMovePointAdjust = new CalcParallelMovePointAdjust();
            List.Add(oCalcParallelMovePointAdjust.ProcessType, new ProcessListItem(oCalcParallelMovePointAdjust));

            var oCalcMouseParallelMove = new CalcMouseParallelMove();
            List.Add(oCalcMouseParallelMove.ProcessType, new ProcessListItem(oCalcMouseParallelMove));

            // The rotation entries follow the parallel-move ones. Each entry gets its own
            // instance, so no calculation object is shared between list entries.
            var oCalcRotationXAxisSet = new CalcRotationXAxisSet();
            List.Add(oCalcRotationXAxisSet.ProcessType, new ProcessListItem(oCalcRotationXAxisSet));

            var oCalcRotationZAxisSet = new CalcRotationZAxisSet();
            List.Add(oCalcRotationZAxisSet.ProcessType, new ProcessListItem(oCalcRotationZAxisSet));

            var oCalcRotationRelativeAngle = new CalcRotationRelativeAngle();
            List.Add(oCalcRotationRelativeAngle.ProcessType, new ProcessListItem(oCalcRotationRelativeAngle));

            var oCalcRotationAbsAngle = new CalcRotationAbsAngle();
            List.Add(oCalcRotationAbsAngle.ProcessType, new ProcessListItem(oCalcRotationAbsAngle));

            var oCalcRotationXValueSet = new CalcRotationXValueSet();
            List.Add(oCalcRotationXValueSet.ProcessType, new ProcessListItem(oCalcRotationXValueSet));

            var oCalcRotationZValueSet = new CalcRotationZValueSet();
            List.Add(oCalcRotationZValueSet.ProcessType, new ProcessListItem(oCalcRotationZValueSet));

            var oCalcRotationEqualRatio = new CalcRotationEqualRatio();
            List.Add(oCalcRotationEqualRatio.ProcessType, new ProcessListItem(oCalcRotationEqualRatio));

            var oCalcRotationEqualDeviation = new CalcRotationEqualDeviation();
            List.Add(oCalcRotationEqualDeviation.ProcessType, new ProcessListItem(oCalcRotationEqualDeviation));

            var oCalcRotationPointAdjust = new CalcRotationPointAdjust();
            List.Add(oCalcRotationPointAdjust.ProcessType, new ProcessListItem(oCalcRotationPointAdjust));

            var oCalcMouseRotationMove = new CalcMouseRotationMove();
            List.Add(oCalcMouseRotationMove.ProcessType, new ProcessListItem(oCalcMouseRotationMove));

            // Clearing and recalling a transform are registered last. Like the other entries, each
            // gets a fresh instance created once, when this list is constructed.
            var oCalcClearCoordinateTransform = new CalcClearCoordinateTransform();
            List.Add(oCalcClearCoordinateTransform.ProcessType, new ProcessListItem(oCalcClearCoordinateTransform));

            var oCalcRecallCoordinateTransform = new CalcRecallCoordinateTransform();
            List.Add(oCalcRecallCoordinateTransform.ProcessType, new ProcessListItem(oCalcRecallCoordinateTransform));
        }

        /// <summary>
        /// リストのプロセス名
        /// </summary>
        public override string ProcessTitle
        {
            // The returned string is a resource key in the same Res_ form as
            // ResKeyContAnaProcessName, not the displayed text itself.
            get { return "Res_Coordinate"; }
        }

        /// <summary>
        /// 機能プロセスタイプを取得します。
        /// </summary>
        public override E_FunctionProcessType FunctionProcessType
        {
            // Tags this page as the CoordinateControl function group. RectProcessListCond
            // addresses processes by a function type and a process type together when it hides
            // them.
            get { return E_FunctionProcessType.CoordinateControl; }
        }




    }
}
