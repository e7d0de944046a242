/*
 * Finds an extreme point by R value among the input points. Points reach a shared CalcPointBuffer
 * through AddCalcPoint, and IsExecute reports that the calculation can run once at least two are
 * buffered. Execute passes the buffer to MaxMinPoint_PointArray.CalcWithDirR and stores the first
 * returned point, together with the first point's R minus the second's, through SetParameter.
 * Calculation errors are turned into TimsErrorException carrying an error ID. The other overrides
 * return fixed settings that describe the process to the base class and the user interface, such
 * as accepted recall types, display flags, input type, menu options, resource keys and help ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.JudgeElement;
using Brasanor.Selrazo.Tims.Connection;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.OneElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Calc2d.Calc.Point.MaxMinPoint;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RMaxPoint
{
    /// <summary>
    /// Marked serializable so process instances can be serialized; the static icon field is not
    /// part of that per-instance state.
    /// </summary>
    [Serializable]
    public class CalcRMaxPoint
        : PointElement, IAICalcOneElementProcess
    {
        #region メンバ変数 --------------------------------------------------------
        /// <summary>
        /// Loaded once from the embedded CalcRMaxPoint.ico resource, found next to this type, and
        /// shared by all instances; if the resource is missing, type initialization fails.
        /// </summary>
        private static Icon moIcon = new Icon( typeof( CalcRMaxPoint ), "CalcRMaxPoint.ico");
        #endregion

        #region プロパティ --------------------------------------------------------
        public override ElementLabelNameCond.E_Type LabelType
        {
            get 
            {
                return ElementLabelNameCond.E_Type.Point;
            }
        }
        #endregion

        #region メソッド ----------------------------------------------------------
        /// <summary>
        /// RMaxPoint要素を生成する。
        /// </summary>
        public CalcRMaxPoint()
            : base( E_PointParameterType.MaxMin )
        {
            // 認識できる要素をaddする。
            ElementList.Add( E_ElementRecallType.Point );
            // Together with Point above, these are the only recall types that IsElementRecall
            // accepts after the base check passes.
            ElementList.Add( E_ElementRecallType.Line );
            ElementList.Add( E_ElementRecallType.Circle );
            ElementList.Add( E_ElementRecallType.Ellipse );
        }

        /// <summary>
        /// 要素の表示有効フラグを設定する。
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // Builds a new array on every read, so no instance is shared between callers;
                // every element kind except Plane is enabled.
                return new DisplayCondArray
                    (
                    true,       //Rectangle
                    true,       //Point
                    true,       //Line
                    false,      //Plane
                    true        //Circle
                    );
            }
        }

        protected override CreateCondPanel PointCalcCondPanel
        {
            get
            {
                // Null means this process supplies no condition panel for point calculation
                // settings.
                return null;
            }
        }
        #endregion

        #region オーバーライド ----------------------------------------------------
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.RMaxPoint;
            }
        }
        
        /// <summary>
        /// Resource key used to look up the localized process name.
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_RMaxPoint"; }
        }

        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// Returns a fresh default instance rather than a copy, so buffered points and results of
        /// this instance are not carried over.
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcRMaxPoint();
        }

        /// <summary>
        /// 定着点検入力が必要か
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// CalcPointInputに入力される情報を取得する。
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            //入力される座標がどの範囲かを決定する。
            get { return new InputTypeInfo( E_InputType.FormScope, true, true, true, true, true ); }
        }

        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        /// <summary>
        /// 定着点検入力前の計測結果が表示されているか
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 計測結果の原点が表示されているか
        /// </summary>
        /// <remarks>現状の画像は座標画像</remarks>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        public override void AddCalcPoint( CalcPointInputTypeResult obj )
        {
            // Each input result is appended to the buffer that IsExecute and Execute later read
            // back as one point array.
            CalcPointBuffer.Add(obj);
        }

        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The base check runs first, and its rejection ends the test before the element list
            // is consulted.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }
            // Accepts only the four types added in the constructor.
            return ElementList.Contains(obj.ElementRecallType);
        }

        public override bool IsExecute
        {
            get 
            {
                IRPointArray2d oPoint = CalcPointBuffer.GetCalcPoint();
                // Two or more buffered points allow the calculation; with one point or none it is
                // refused, the same threshold as MinCount.
                if (oPoint.Length() >= 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        protected override void Execute()
        {
            try
            {

            // The cast requires the buffered array to be a PointArray2d; any other implementation
            // throws InvalidCastException, which the catch below does not handle.
            PointArray2d    oPoint          = (PointArray2d)CalcPointBuffer.GetCalcPoint();
            Point2d         oMaxPoint       = null;
            Point2d         oMinPoint       = null;
            // Errors reported by the calculation as TimsCalcException are translated in the catch
            // block below.
            List<Point2d>   oReturnPoint    = MaxMinPoint_PointArray.CalcWithDirR( oPoint );

            oMaxPoint       = oReturnPoint[ 0 ];
            oMinPoint       = oReturnPoint[ 1 ];
            // Stores the first returned point, with its R minus the second point's R; for example,
            // R values of 7.5 and 2.0 give 5.5.
            SetParameter( oMaxPoint, oMaxPoint.R - oMinPoint.R, E_PointParameterType.MaxMin);
            }
            catch (TimsCalcException exc)
            {
                // Only the overflow and underflow codes assign an ID; any other error code leaves
                // this initial value in place for the rethrow.
                string sErrID = string.Empty;

                if (exc.ErrorCode.Equals(CalcPointErrorCode_MaxMinPoint.DataOverFlow))
                {
                    sErrID = @"E0110500";
                }
                else if (exc.ErrorCode.Equals(CalcPointErrorCode_MaxMinPoint.DataUnderFlow))
                {
                    sErrID = @"E0110501";
                }
                // The original exception is wrapped as the inner exception, so its cause stays
                // available to whoever handles the error.
                throw new TimsErrorException(sErrID, exc);
            }
        }
        #endregion

        #region コンテンツステップを実装
#pragma warning disable 1591

        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        public override string InfoLogId
        {
            get { return "I0110500"; }
        }

        #endregion

        #region プロセスを実装
        public override bool ProcessFormFixed
        {
            get { return false; }
        }
        #endregion


        #region IAICalcOneElementProcess メンバ

        public override bool EnabledReentry
        {
            get { return true; }
        }

        /// <summary>
        /// Matches the two-point threshold that IsExecute checks.
        /// </summary>
        public int MinCount
        {
            get { return 2; }
        }

        /// <summary>
        /// Int32.MaxValue leaves the point count effectively unbounded.
        /// </summary>
        public int MaxCount
        {
            get { return Int32.MaxValue; }
        }

        /// <summary>
        /// Input is judged as point data.
        /// </summary>
        public ElementType JudgeElementType
        {
            get { return ElementType.PointData; }
        }
#pragma warning restore 1591
        #endregion

        public override Int32 HelpMapId
        {
            get { return 1607020600; }
        }
    }
}
