/*
 * Defines a deviation output step that takes a single form-scope calculation point and turns the
 * form's comparison result into three parameter values. AddCalcPoint keeps the point buffer at one
 * entry, which IsExecute requires. Execute reads that entry: a scope point gives a comparison over
 * its index range, and any other point type gives the form's whole existing comparison result.
 * Either result goes to the base class SetParameter, which fills the peak-to-peak, deviation
 * average and standard deviation values. Two version hooks adjust documents saved before a given
 * document version, first resetting display conditions and then, after calculation, adding a calc
 * point and recomputing the parameters.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Calc2d.PFEval.Eval;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Output.DeviationInfo {
    /// <summary>
    /// 偏差算出方法：オンドに基づく、形状データの配置です。
    /// </summary>
    [Serializable]
    public class DeviationInfoOutput : DeviationOutputElement {

        /// <summary>
        /// All setup happens in the protected base constructor, which loads saved default
        /// conditions and creates the three parameter entries.
        /// </summary>
        public DeviationInfoOutput() : base() {
        }

        public override E_ContAnaProcessType ProcessType {
            get { return E_ContAnaProcessType.DeviationOutput; }
        }

        public override string ResKeyContAnaProcessName {
            get { return "Res_DiffInfo"; }
        }

        private static Icon moIcon = new Icon(typeof(DeviationInfoOutput), "DeviationOutput.ico");
        public override Icon Icon {
            get { return moIcon; }
        }

        public override BaseContAnaProcess CreateContAnaProcess() {
            // Returns a fresh instance with only the constructor defaults; nothing from this
            // instance is carried over.
            return new DeviationInfoOutput();
        }

        /// <summary>
        /// 演算対象ポイント入力が必要か設定する
        /// </summary>
        public override bool HasCalcPointInput {
			get { return true; }
		}

        /// <summary>
        /// A new InputTypeInfo is built on every access, with the form-scope input type.
        /// </summary>
        public override InputTypeInfo InputTypeInfo { get { return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false, false, false, false); } }


        /// <summary>
        /// 全選択可能か
        /// JavaDoc:"演算対象ポイントの入力設定(全選択２)。設定項目に全選択２のみがa_bool_YESに初期化設定される。
        /// 上記以外はa_bool_NOに初期化設定される。"
        /// </summary>
        public override bool IsFormAllSelect {
			get { return true; }
		}

        public override bool EnabledReentry {
			get { return true;}
		}

        public override bool VisibleBeforeCalcResult {
			get { return false; }
		}

		public override bool VisibleOrigin {
			get { return false; }
		}

        /// <summary>
        /// 演算点入力
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj) {
            // Clearing before adding keeps exactly one point in the buffer, so a re-entered point
            // replaces the previous one instead of being rejected by IsExecute.
            CalcPointBuffer.Clear();
            CalcPointBuffer.Add(obj);
        }

        /// <summary>デビエーションにエレメントリコールは無効</summary>
        public override bool IsElementRecall(BaseContAnaProcess obj) {
            return false;
        }

        /// <summary>
        /// 処理を実行できるか。
        /// 
        /// 「演算対象ポイント」エレメントがあればtrue、なければfalse。
        /// </summary>
        public override bool IsExecute {
            get {
                // Only a count of exactly one passes; an empty buffer or a buffer with several
                // points cannot execute.
                if (this.CalcPointBuffer.Count == 1) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 即演算処理実行
        /// </summary>
        protected override void  Execute() {
            ComparisonResult oResult = null;
            //演算対象ポイントが一つの時 処理を実行する
            InputFormScopeCollationResult oScope = this.CalcPointBuffer[0] as InputFormScopeCollationResult;
            if (oScope != null) {
                // The scope's upper index is passed plus one, so a scope with MinIndex 3 and
                // MaxIndex 7 is passed as 3 and 8 over the form's full point list.
                oResult = DesignedDataComparison.MakeComparisonResult(oScope.MinIndex, oScope.MaxIndex + 1, this.ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList);
            } else {
                // For a non-scope point, such as the all-select point added during a version
                // upgrade, the form's complete comparison result is used unchanged.
                oResult = this.ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult;
            }
            SetParameter(oResult);
        }

        public override string ExplanationResKey {
            get { return "Res_CalcPointInput"; }
        }

        public override string InfoLogId {
            get { return "I0120400"; }
        }

        /// <summary>処理要素フォームが確定しているかどうか</summary>
        public override bool ProcessFormFixed {
            get { return true; }
        }

        /// <summary>再計算条件を表示するかどうか</summary>
        protected override bool IsRecalcCondVisible {
            get { return true; }
        }
		/// <summary>
		/// インテリヘルプのMapID取得
		/// </summary>
        public override int HelpMapId {
			get {
				return 1611060200;
			}
		}

        /// <summary>
        /// バージョンアップ時のプロセスの修正
        /// </summary>
        public override void UpdateVersion(VersionInfo oVersionInfo) {
            base.UpdateVersion(oVersionInfo);
            // For documents older than the checked version, every display condition flag is reset
            // to false, overriding the defaults the constructor loaded.
            if (oVersionInfo.IsOld(E_DocumentVersion.v1_08_Release_20_26)) {
                DisplayCondArray.Copy(new DisplayCondArray(false, false, false, false, false));
            }
        }

        /// <summary>
        /// 演算した後、バージョンアップ時のプロセスの修正
        /// </summary>
        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo) {
            base.UpdateVersionAfterUpdateCalc(oVersionInfo);
            if (oVersionInfo.IsOld(E_DocumentVersion.v1_08_Release_20_26)) {
                ComparisonResult oCalcResult = ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult;
                // Old documents get an all-select calc point bound to this element's target form.
                InputFormAllSelectLineDrawResult oData = new InputFormAllSelectLineDrawResult();
                oData.ContAnaManager = this.ContAnaManager;
                oData.FormNumber = this.TargetFormNumber;
                // The point is added to CalcPointList directly rather than through AddCalcPoint,
                // so existing entries are not cleared first.
                CalcPointBuffer.CalcPointList.Add(oData);
                // With no comparison result yet, the added point is kept but the calc point update
                // and parameter refresh are skipped.
                if (oCalcResult == null) {
                	return;
                }
                // The calc point is updated before the parameters are recomputed from the whole
                // comparison result.
                CalcPointBuffer.UpdateCalcPoint();
                this.SetParameter(oCalcResult);
            }
		}

	}
}
