/*
 * Provides the menu action that opens the dimension-line display settings dialog and turns its
 * result into an undoable command. GetCommand loads the current defaults of a fixed set of
 * analysis element kinds plus the calc-result application condition and shows them in the dialog.
 * On OK it reads the edited values into separate new objects, builds a
 * CommandDimensionLineDisplaySetting from both sets, executes it at once and returns it. Any other
 * dialog result returns null, and the dialog is disposed when the using block ends in either case.
 */
using System.Collections.Generic;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Area;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarDifference;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.StepDiff;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.ProfileLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.DimensionLineDisplaySetting
{
    /// <summary>
    /// 寸法線表示設定メニュー
    /// </summary>
    public class MenuItemDimensionLineDisplaySetting 
        : ContAnaMenuItemBase, IMenuItemCmdFrame
    {
        #region フィールド

        /// <summary>
        /// ロギング用インスタンス
        /// </summary>
        private static readonly TimsLogger moTimsLog
            = TimsLogger.GetLogger(
                MethodBase.GetCurrentMethod().DeclaringType);

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemDimensionLineDisplaySetting()
            : base("Res_DimensionLineDisplaySetting", "", true, "I0108550")
        {
        }

        #endregion コンストラクタ

        #region IMenuItemCmdFrameの実装

        /// <summary>
        /// 寸法線表示設定画面を表示し、設定を反映するCommandを取得する。
        /// </summary>
        /// <returns>Command</returns>
        public IUndoCommand GetCommand(
            FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("GetCommand");

            // The using block disposes the form both when a command is returned from inside it and
            // when the dialog is not confirmed.
            using (FrmDimensionLineDisplaySetting frmDimensionLineDisplaySetting
                = new FrmDimensionLineDisplaySetting())
            {
                // Holds the defaults loaded before editing; the same objects go to the dialog and
                // then to the command as the state Undo saves back.
                List<ContAnaProcessDefaultCond> defaultCondListOld =
                    new List<ContAnaProcessDefaultCond>();

                // Left empty here and filled by GetData only after the dialog returns OK.
                List<ContAnaProcessDefaultCond> defaultCondListNew =
                    new List<ContAnaProcessDefaultCond>();


                // Loaded twice as separate instances: the old one is handed to InitData and the
                // new one is passed to GetData to receive the edits.
                ApplyCalcResultCond ApplyCalcResultCond_old =
                    ApplyCalcResultCond.NewDefault();

                ApplyCalcResultCond ApplyCalcResultCond_new =
                    ApplyCalcResultCond.NewDefault();




                // 21 element kinds are loaded in this fixed order, and this list is what the
                // dialog receives through InitData.
                defaultCondListOld.Add(PointDefaultCond.NewDefault());
                defaultCondListOld.Add(PointARDefaultCond.NewDefault());
                defaultCondListOld.Add(LineDefaultCond.NewDefault());
                defaultCondListOld.Add(CircleDefaultCond.NewDefault());
                defaultCondListOld.Add(EllipseDefaultCond.NewDefault());
                defaultCondListOld.Add(LinePitchDefaultCond.NewDefault());
                defaultCondListOld.Add(CircleCenterPitchDefaultCond.NewDefault());
                defaultCondListOld.Add(XAxisPitchDefaultCond.NewDefault());
                defaultCondListOld.Add(DistanceDefaultCond.NewDefault());
                defaultCondListOld.Add(CrossAngleDefaultCond.NewDefault());
                defaultCondListOld.Add(DifferenceDefaultCond.NewDefault());
                defaultCondListOld.Add(DifferenceARDefaultCond.NewDefault());
                defaultCondListOld.Add(StepDiffDefaultCond.NewDefault());
                defaultCondListOld.Add(AreaDefaultCond.NewDefault());
                defaultCondListOld.Add(DistanceAndRatioDefaultCond.NewDefault());
                defaultCondListOld.Add(ScrewDiameterDefaultCond.NewDefault());
                defaultCondListOld.Add(BallscrewDefaultCond.NewDefault());
                defaultCondListOld.Add(CalcSurfDefaultCond.NewDefault());
                defaultCondListOld.Add(DualSurfDataDefaultCond.NewDefault());
                defaultCondListOld.Add(ProfileLineDefaultCond.NewDefault());
                defaultCondListOld.Add(DeviationPointDefaultCond.NewDefault());

                // The old list and old apply condition are handed to the dialog before it is
                // shown.
                frmDimensionLineDisplaySetting.InitData(defaultCondListOld, ApplyCalcResultCond_old);

                // Any result other than OK, including closing the window, skips the command and
                // falls through to return null.
                if (frmDimensionLineDisplaySetting.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    frmDimensionLineDisplaySetting.GetData(defaultCondListNew,
                        ApplyCalcResultCond_new);

                    // The command is built before Execute so that its constructor can snapshot the
                    // current result display info, when ApplyCalcResult is set, before the new
                    // defaults are applied.
                    IUndoCommand oCmd = new CommandDimensionLineDisplaySetting(oFrameContAna,
                        defaultCondListOld, defaultCondListNew, ApplyCalcResultCond_old, ApplyCalcResultCond_new);

                    // Executed here, so the caller receives a command that has already been
                    // applied.
                    oCmd.Execute();

                    return oCmd;
                }
            }

            // Reached only when the dialog was not confirmed with OK.
            return null;
        }

        #endregion IMenuItemCmdFrameの実装
    }
}
