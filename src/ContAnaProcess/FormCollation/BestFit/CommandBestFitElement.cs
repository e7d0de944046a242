/*
 * Applies a best-fit result's form coordinates to the linked form data and then scrolls or
 * redisplays the view, with undo putting back the earlier coordinates. ExecuteProcess first
 * records the current view base point and the process's reserved point and computes a scroll
 * offset. It then copies ResultFormCoordinateInfo through UpdateCoord2dInfo and either scrolls or
 * redisplays. UndoProcess reads the fields saved during execution, so it assumes ExecuteProcess
 * ran first.
 */
using System.Reflection;

using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit
{
    /// <summary>
    /// "合わせ込み" Command Element to Execute/Undo/Update the contents area. 
    /// </summary>
    public class CommandBestFitElement : CommandProcessElement
    {
        #region Private Data

        // TIMS 逻辑记录模块实例化
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // Temp Data 
        private PointD moCurrentViewBasePoint;
        /// <summary>
        /// Set in ExecuteProcess and read again in UndoProcess, where a null value means redisplay
        /// rather than scrolling.
        /// </summary>
        private IRPoint2d moReservedViewPoint;
        /// <summary>
        /// Created up front so ExecuteProcess can assign X and Y directly; when the reserved point
        /// is null it keeps whatever values it already held.
        /// </summary>
        private PointD moMovedViewPoint = new PointD();
        #endregion

        #region Constructor
        public CommandBestFitElement(FrameContAna oFrameContAna, BestFitElement oBestFitElement)
            : base(oFrameContAna, oBestFitElement)
        {
        }
        #endregion

        #region CommandProcessElement Members
        protected override void ExecuteProcess()
        {
            moTimsLog.Debug("ExecuteProcess");

            // Save Temp Datas
            moCurrentViewBasePoint = FrameContAna.ActiveController.DrawManager.CurrentViewBasePoint;
            moReservedViewPoint = ((BestFitElement)BaseContAnaProcess).ReservedViewPoint;

            // The offset is taken from the base point read before the coordinates change; for
            // example, a current X of 120 and a reserved X of 20 give a scroll X of 100.
            if (moReservedViewPoint != null)
            {
                moMovedViewPoint.X = moCurrentViewBasePoint.X - moReservedViewPoint.X;
                moMovedViewPoint.Y = moCurrentViewBasePoint.Y - moReservedViewPoint.Z;
            }

            // Execute
            UpdateCoord2dInfo(((BestFitElement)BaseContAnaProcess).ResultFormCoordinateInfo);

            if (moReservedViewPoint != null)
            {
                // Scroll View
                FrameContAna.ActiveController.DrawManager.ScrollXTo(0);
                FrameContAna.ActiveController.DrawManager.ScrollYTo(0);
                FrameContAna.ActiveController.DrawManager.ScrollXTo(moMovedViewPoint.X);
                FrameContAna.ActiveController.DrawManager.ScrollYTo(moMovedViewPoint.Y);
            }
            else
            {
                // Re-Display
                FrameContAna.ActiveController.CurrentViewAreaChanged();
            }
        }

        protected override void UndoProcess()
        {
            moTimsLog.Debug("UndoProcess");
            // 之前记录的信息
            UpdateCoord2dInfo(((BestFitElement)BaseContAnaProcess).FormCoordinateInfo);
            // Undo returns to the base point saved at execution instead of using the computed
            // offset.
            if (moReservedViewPoint != null)
            {
                // Scroll View
                FrameContAna.ActiveController.DrawManager.ScrollXTo(moCurrentViewBasePoint.X);
                FrameContAna.ActiveController.DrawManager.ScrollYTo(moCurrentViewBasePoint.Y);
            }
            else
            {
                // Re-Display
                FrameContAna.ActiveController.CurrentViewAreaChanged();
            }
        }
        #endregion

        #region Private Method
        private void UpdateCoord2dInfo(FormCoordinateInfo oFormCoordinateInfo)
        {
            // Copies entries 0 through FormDataLinkMax (10), eleven forms in all, so both lists must hold at least
            // eleven entries or indexing throws.
            for (int t = 0; t <= ContAnaFormData.ContAnaData.FormDataManager.FormDataLinkMax; t++)
                ContAnaManager.FormDataManager.FormDataInfoList[t].CoordinateInfo.Copy(oFormCoordinateInfo.CoordinateInfoList[t]);

            // Bounds are recalculated once, after every form has been copied, so they reflect the
            // whole new coordinate set.
            ContAnaManager.FormDataManager.RecalcRectDataBounds(true);
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Reapplies the result coordinates without scrolling or redisplaying, and tCalcCondChange
        /// is not used here.
        /// </summary>
        public override void UpdateProcess(bool tCalcCondChange)
        {
            moTimsLog.Debug("UpdateProcess");
            // 之后记录的信息
            UpdateCoord2dInfo(((BestFitElement)BaseContAnaProcess).ResultFormCoordinateInfo);
        }

        /// <summary>
        /// Nothing is held that needs releasing.
        /// </summary>
        public override void DeleteProcess()
        {
            // none
        }
        #endregion
    }
}
