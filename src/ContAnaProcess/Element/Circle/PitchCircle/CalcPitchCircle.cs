/*
 * Describes a pitch-circle element process by fixing its process type, label type, icon, resource
 * key and a set of menu and display flags, and otherwise defers to CircleElement, built here with
 * the Average circle parameter type. Points from CalcPoint input pile up in CalcPointBuffer
 * without limit. IsExecute is false and Execute is empty, so this class itself computes nothing
 * from those points. The form count and ContAnaManager come from ParentProcess, which only the
 * one-argument constructor sets. UpdateVersion runs the base upgrade first and then forces the
 * profile-line parameter and its dimension line hidden.
 */
using System;
using System.Drawing;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.PitchCircle
{
    /// <summary>
    /// Marked serializable so instances can be stored by binary serialization; the static icon
    /// field is not part of that instance state.
    /// </summary>
    [Serializable]
    public class CalcPitchCircle : CircleElement 
    {
        #region callback property

        /// <summary>
        /// Get the E_Type type of label to assign a name.
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                // Uses the dedicated PitchCircle label type, whereas CalcVirtualCircle uses the
                // general Circle label type.
                return ElementLabelNameCond.E_Type.PitchCircle;
            }
        }

        /// <summary>
        /// Loaded once per type from the embedded resource named CalcPitchCircle.ico in this type's
        /// namespace, and the Icon property hands the same object to every instance; if the
        /// resource is absent, type initialization fails.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcPitchCircle), "CalcPitchCircle.ico");
        #endregion

        #region constructor
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ(ﾏｼﾝ状態確認用)
        /// </summary>
        public CalcPitchCircle()
            : base(E_CircleParameterType.Average)
        {
            // Starts with all five display switches off; ElementDisplayEnabled separately reports
            // which of them may be switched on.
            this.DisplayCondArray.Copy(new DisplayCondArray(false, false, false, false, false));
        }

        /// <summary>
        /// 上位ﾌﾟﾛｾｽを持つｺﾝｽﾄﾗｸﾀ
        /// </summary>
        /// <param name="obj"></param>
        public CalcPitchCircle(BaseContAnaProcess obj)
            : base(E_CircleParameterType.Average)
        {
            // Only this constructor links a parent, and FormNumber and ContAnaManager both read
            // from it.
            this.ParentProcess = obj;
            this.DisplayCondArray.Copy(new DisplayCondArray(false, false, false, false, false));          
        }
        #endregion

        #region Method
        /// <summary>
        /// Element ﾌﾟﾛｾｽ固有の表示切替え条件を取得
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // The first four display conditions may be enabled and the fifth may not, the same
                // pattern CalcVirtualCircle uses.
                return new DisplayCondArray(true, true, true, true, false);
            }
        }

        /// <summary>
        /// 再計算条件ﾒﾆｭｰの可視性ﾌﾗｸﾞを取得
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// ContAna Process Type の設定
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.PitchCircle;
            }
        }

        /// <summary>
        /// ﾌﾟﾛｾｽ名を参照するﾘｿｰｽﾞのｷｰを取得
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_PitchCircle";
            }
        }

        /// <summary>
        /// ﾌﾟﾛｾｽｱｲｺﾝを取得
        /// </summary>
        public override Icon Icon
        {
            get
            { return CalcPitchCircle.moIcon; }
        }

        /// <summary>
        /// ContAnaProcess生成
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns an instance from the parameterless constructor, so it has no ParentProcess
            // until one is assigned.
            return new CalcPitchCircle();
        }

        /// <summary>
        /// ﾌﾟﾛｾｽでのCalcPointに対する入力有無を取得
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 使用可能な突合せ形態を取得
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // Form-scope input with all five options passed as true, unlike
                // CalcVirtualCircle's element-recall input with only the last option on.
                return new InputTypeInfo(E_InputType.FormScope, true, true, true, true, true);
            }
        }

        /// <summary>
        /// 現在ﾌﾟﾛｾｽがFormの範囲を全選択する指定か取得
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }

        /// <summary>
        /// ﾌﾟﾛｾｽが再突合を許可するかを取得
        /// </summary>
        public override bool EnabledReentry
        {
            get { return true; }
        }

        /// <summary>
        /// 算出結果ｴﾘｱに表示されているかを取得
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 原点ﾁｪｯｸﾎﾞｯｸｽが表示されているかを取得
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// CalcPoint入力
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Appends every point with no count limit or clearing, while CalcVirtualCircle keeps
            // only the latest point.
            this.CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// ElementﾌﾟﾛｾｽからのElementReCallの可能性を確認する
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Always refuses, so no element process can be recalled into this one.
            return false;
        }

        /// <summary>
        /// 算出結果表示形式
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }
        #endregion

        #region 操作制御
        /// <summary>
        /// 算出条件変更メニューの実行可否
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return false; }
        }

        /// <summary>
        /// 再計算実行メニューの実行可否
        /// </summary>
        public override bool IsRecalcExecuteMenu
        {
            get { return false; }
        }

        /// <summary>
        /// 算出データ削除メニューの実行可否を取得
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return false; }
        }

        /// <summary>
        /// 演算実行の可否
        /// </summary>
        public override bool IsExecute
        {
            // Execution is never allowed and Execute below is empty, so buffered points are not
            // turned into a circle here.
            get { return false; }
        }

        /// <summary>
        /// ﾌﾟﾛｾｽの演算を行う
        /// </summary>
        protected override void Execute()
        {
        }

        /// <summary>
        /// 説明ﾘｿｰｽD､筌tD取得
        /// </summary>
        public override string ExplanationResKey
        {
            get { return ""; }
        }

        #endregion

        /// <summary>
        /// 加工個数
        /// </summary>
        public override int FormNumber
        {
            // Reads ParentProcess with no null check, so an instance from the parameterless
            // constructor or CreateContAnaProcess needs a parent assigned before this is read, or
            // a NullReferenceException results.
            get { return ParentProcess.FormNumber; }
        }

        /// <summary>
        /// Excluded from XML serialization because the value is taken from ParentProcess on each
        /// read; it is null when there is no parent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override ContAnaManager ContAnaManager
        {
            get { return ParentProcess != null ? ParentProcess.ContAnaManager : null; }
        }

        /// <summary>
        /// ログに出力するコメントリソースID取得
        /// </summary>
        public override string InfoLogId
        {
            get { return ""; }
        }

        /// <summary>
        /// プロセス追加直後のFormを固定するかどうかを取得
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary>
        /// 再計算条件ﾒﾆｭにﾂﾘｰﾉｰﾄﾞを追加
        /// </summary>
        /// <param name="uRootNode">再計算条件ノード</param>
        protected override void RecalcCondTreeNode(System.Windows.Forms.TreeNode uRootNode)
        {
        }

        /// <summary>
        /// 再計算で手入力が有効かどうか
        /// </summary>
        /// <returns>true:有効, false:無効</returns>
        internal override bool IsRecalcManualInputAvailable
        {
            get { return false; }
        }

        /// <summary>
        /// ヘルプのマップIDを取得
        /// </summary>
        public override int HelpMapId
        {
            get { return -1; }
        }

        /// <summary>
        /// Versionアップ対応
        /// </summary>
        /// <param name="oVersionInfo"></param>
        public override void UpdateVersion(SysCond.FileVersion.VersionInfo oVersionInfo)
        {
            // The base upgrade runs first, so the ProfileLine settings below are applied after it
            // and override whatever it left there.
            base.UpdateVersion(oVersionInfo);
            // 投影図対応 Pitch円の投影直線は必ずOFF
            this.ParameterList[E_ParameterType.ProfileLine].Visible = false;
            this.ParameterList[E_ParameterType.ProfileLine].DimensionLineVisibled = false;
            // Copies drawing info from a new profile-line drawing built from Coord1Circle, this
            // element's circle.
            this.ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw.DrawInfoCopy(
                                                                     new DimensionLineDrawProfileLine(this.Coord1Circle));
            ((DimensionLineDrawProfileLine)this.ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw).LinePosiCalcFlg = true;
        }
    }
}
