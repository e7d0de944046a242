/*
 * Applies a new set of automatic coordinate system settings to a contour-analysis form as an
 * undoable command. The constructor clones the form's current settings as the undo snapshot but
 * keeps the new settings by reference. Execute and Undo mirror each other. Each one copies a set
 * of settings into the form's existing settings object and calls SaveDefault on that set. When the
 * recalculation flag was given, each then marks the settings calculated, recalculates the form and
 * raises a refresh on the active document.
 */
using System;using System.Collections.Generic;
using System.Reflection;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl
{
    /// <summary>
    /// 自動座標系制御をコマンド管理するクラス
    /// </summary>
    internal class CommandAutoCoordSysControl : AbstractUndoCommand
    {
        #region フィールド変数
        /// <summary>ログ</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // 自動座標系制御情報（新）
        private AutoCoordSysInfo moNewAutoCoordSysInfo;
        // 自動座標系制御情報(元)
        private AutoCoordSysInfo moOldAutoCoordSysInfo;
        // 参照帳票
        private FormDataContAna moReferenceFormDataContAna;
        // 再計算フラグ
        private bool mtRecalculation;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFormData">帳票データ</param>
        /// <param name="oAutoCoordSysInfo">自動座標系制御情報</param>
        /// <param name="tRecalculation">再計算フラグ</param>
        internal CommandAutoCoordSysControl(FormDataContAna oFormData, AutoCoordSysInfo oAutoCoordSysInfo, bool tRecalculation)
        {
            // 変更後
            moNewAutoCoordSysInfo = oAutoCoordSysInfo;
            
            // 変更前
            moOldAutoCoordSysInfo = oFormData.AutoCoordSysInfo.Clone();

            // 参照帳票
            moReferenceFormDataContAna = oFormData;

            // 再計算フラグ
            mtRecalculation = tRecalculation;
        }

        /// <summary>
        /// 実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute CommandAutoCoordSysControl");

            // The snapshot was taken when the command was built, so Undo restores the settings as
            // they were then, not as they were just before Execute. Copying into the existing
            // object means other references to the form's settings see the change.
            moReferenceFormDataContAna.AutoCoordSysInfo.Copy(moNewAutoCoordSysInfo, true);
            moNewAutoCoordSysInfo.SaveDefault();

            // 再計算
            if (mtRecalculation)
            {
                moReferenceFormDataContAna.AutoCoordSysInfo.IsCalced = true;
                moReferenceFormDataContAna.UpdateCalc(false);

                // The refresh goes to whichever document is currently active, not to one taken
                // from the referenced form.
                DocumentManager.ActiveDocument.DropFormDataRefreshEvent();
            }        
        }

        /// <summary>
        /// 編集状態にあるか？
        /// </summary>
        /// <returns></returns>
        public override bool IsEdit()
        {
            // Returns true for every instance, even when the new settings equal the old ones.
            return true;
        }

        /// <summary>
        /// 選択枠クリア
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get { return false; }
        }

        /// <summary>
        /// 影響帳票が存在
        /// </summary>
        public override Frame TargetFrame
        {
            // Returns null, so no single frame is named as affected by this command.
            get { return null; }
        }

        /// <summary>
        /// 実行元に戻す
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo CommandAutoCoordSysControl");

            moReferenceFormDataContAna.AutoCoordSysInfo.Copy(moOldAutoCoordSysInfo, true);
            moOldAutoCoordSysInfo.SaveDefault();

            if (mtRecalculation)
            {
                moReferenceFormDataContAna.AutoCoordSysInfo.IsCalced = true;
                moReferenceFormDataContAna.UpdateCalc(false);

                DocumentManager.ActiveDocument.DropFormDataRefreshEvent();
            }
        }
    }
}
