/*
 * Handles arbitrary-point input, where the point comes either from a mouse click or from a
 * calculator dialog. Both paths return early while IsLastResultModified is true. Otherwise they
 * pass X and Z to RegistCalcPoint, which stores the point and offers it to the operation state
 * controller. OnCalcPointAdd is raised only if the controller does not take the point over. The
 * stored point is what Draw shows and what CreateResult wraps in an InputArbitraryPointResult.
 */
using System.Security.Permissions;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Calculator;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputArbitraryPoint
{
    public class InputArbitraryPoint : CalcPointInputType
    {
        /// <summary>
        /// Written only by RegistCalcPoint; Draw and CreateResult read whatever point was
        /// registered last.
        /// </summary>
        private Point2d moArbitraryPoint;

        public InputArbitraryPoint(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
        }

        #region "Property Info"

        public override E_CursorType MousePointerType
        {
            get { return E_CursorType.InputArbitraryPointCursorType; }
        }

        public override bool IsCalculator
        {
            get { return true; }
        }

        public override bool IsCursorVerticalHorizontal
        {
            get { return false; }
        }

        public override bool IsCursorStandardLimitless
        {
            get { return false; }
        }

        public override bool IsMove
        {
            get { return false; }
        }

        public override bool IsUndo
        {
            get { return false; }
        }

        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            obj.DrawCalcPoint(eLayer, moArbitraryPoint, SelectMark, SelectColor);
        }

        public override bool IsDraw
        {
            get { return false; }
        }

        public override string ExplanationResKey
        {
            get { return "Res_InputArbitaryPoint_Explanation"; }
        }

        public override CalcPointInputTypeResult CreateResult()
        {
            return new InputArbitraryPointResult(FrameContAna, moArbitraryPoint);
        }

        #endregion

        #region "Action Method"
        /// <summary>
        /// 地点追加入力モード時の、「計算機の呼び出し」コマンドの実行
        /// </summary>
        public override void Calculator()
        {
            // Same guard as MouseDown: no new point is taken while the last result is marked
            // modified.
            if (IsLastResultModified)
            {
                return;
            }

            double dX, dZ;

            // 標準モードの場合は相対座標で計算機を表示
            if (FrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord)
            {
                // In RectCoord mode the calculator returns offsets, so the cursor origin is added to turn
                // them into absolute X and Z.
                DialogResult oDialogResult = ContAnaFormCalculator2.ShowCaluculator();
                if (oDialogResult != DialogResult.OK)
                {
                    return;
                }
                // Example: a calculator offset of 5 with a cursor origin X of 20 gives dX = 25; Z
                // is shifted by the origin Z in the same way.
                dX = ContAnaFormCalculator2.CorrectValueX + FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPoint.X;
                dZ = ContAnaFormCalculator2.CorrectValueZ + FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPoint.Z;
            }
            else
            {
                // In other display modes the calculator fills an angle value and a dimension
                // value, each starting at 0, instead of returning offsets.
                CheckDoubleAngleMinusLimitToPlusLimit oAngle
                    = new CheckDoubleAngleMinusLimitToPlusLimit(0d);

                CheckDoubleDimension0ToPlusLimit oDimension
                    = new CheckDoubleDimension0ToPlusLimit(0d);

                CheckDoubleCalculatorXzar oCalc = new CheckDoubleCalculatorXzar();
                oCalc.InitData(oAngle, oDimension, "Res_CalcPointInput", "Res_ACoordinateValue", "Res_RCoordinateValue");

                DialogResult oDialogResult = oCalc.DisplayCalculator();
                if (oDialogResult != DialogResult.OK)
                {
                    return;
                }
                // No origin is added here: the angle goes straight into the X slot and the
                // dimension into the Z slot of the registered point.
                dX = oAngle.Data;
                dZ = oDimension.Data;
            }

            // 計算ポイント登録
            RegistCalcPoint(dX, dZ);
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public override void MouseDown(IDisplayController oDisplayController, IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // The base handler runs first, before the modified-result check, so it also runs when
            // the click is then ignored.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);

            if (IsLastResultModified)
            {
                return;
            }
            
            // A clicked point is used as it is, with no cursor-origin offset, unlike calculator
            // input in RectCoord mode.
            RegistCalcPoint(oClickPoint.X, oClickPoint.Z);
        }

        #endregion

        #region "Support Method"
        /// <summary>
        ///  任意点入力の計算ポイントを登録
        /// </summary>
        /// <param name="dX">X座標</param>
        /// <param name="dZ">Z座標</param>
        private void RegistCalcPoint(double dX, double dZ)
        {
            // The point is stored before the controller is asked, so Draw and CreateResult see it
            // even when the controller takes over registration.
            this.moArbitraryPoint = new Point2d(dX, dZ);

            // A true return means the controller has handled this registration itself, so
            // OnCalcPointAdd is skipped.
            if (FrameContAna.OperationStateController.InputArbitraryPoint_RegistCalcPoint(moArbitraryPoint, FrameContAna))
            {
                return;
            }
            
            OnCalcPointAdd();
        }
        #endregion
    }
}
