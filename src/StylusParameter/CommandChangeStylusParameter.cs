/*
 * Records a change to the stylus radius information held by a FormDataContAna as an undoable edit.
 * The constructor clones the current radius info as the undo snapshot and keeps the new info by
 * reference. Execute and Undo each copy one of these into the live MeasStylusRadiusInfo, then call
 * UpdateCalc(false) to recalculate.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;


namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter
{
    /// <summary>
    /// 測定条件（スタイラス情報）ウィンドウにて
    /// スタイラス情報（先端半径、モジュラス）に設定された値を
    /// FormDataContAnaに反映、及び履歴（Undo）登録を行うためのコマンド
    /// </summary>
    public class CommandChangeStylusParameter : AbstractUndoCommand 
    {
        /// <summary>
        /// 新しいスタイラス情報
        /// </summary>
        private MeasStylusRadiusInfo moNewMeasStylusRadiusInfo;

        /// <summary>
        /// 古いスタイラス情報
        /// </summary>
        private MeasStylusRadiusInfo moOldMeasStylusRadiusInfo;

        /// <summary>
        /// 操作中のデータ（FormData)
        /// </summary>
        private FormDataContAna moReferenceFormDataContAna;

		/// <summary>
		/// ロガー
		/// </summary>
		private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oData">操作中のデータ</param>
        /// <param name="oNewStylus">新しいスタイラス情報</param>
        public CommandChangeStylusParameter(FormDataContAna oData,
                                                MeasStylusRadiusInfo oNewStylus)
        {
            //新しい情報
            moNewMeasStylusRadiusInfo = oNewStylus;


            //古い情報。
            moOldMeasStylusRadiusInfo = oData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.Clone();


            //操作中のFormData
            moReferenceFormDataContAna = oData;
        }

        /// <summary>
        /// The new values are written into the existing radius info object through Copy, rather
        /// than by replacing that object's reference.
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            //設定された新しいデータを反映させる。            
            moReferenceFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.Copy(moNewMeasStylusRadiusInfo);

            //計算を行う
            moReferenceFormDataContAna.UpdateCalc(false);
        }

        /// <summary>
        /// Restores from the clone taken in the constructor, so undo returns to the values present
        /// when the command was created.
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            //元のデータを反映させる。
            moReferenceFormDataContAna.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.Copy(moOldMeasStylusRadiusInfo);

            //計算を行う
            moReferenceFormDataContAna.UpdateCalc(false);
        }

        /// <summary>
        /// Always reports this command as an edit.
        /// </summary>
        public override bool IsEdit()
        {
            return true;
        }

        public override bool IsSelectFrameClear
        {
            get { return false; }
        }

        /// <summary>
        /// No target frame is named; the command works only on the FormDataContAna passed to the
        /// constructor.
        /// </summary>
        public override Frame TargetFrame
        {
            get { return null; }
        }
    }
}
