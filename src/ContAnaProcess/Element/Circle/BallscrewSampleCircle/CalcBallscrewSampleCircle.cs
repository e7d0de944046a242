/*
 * Describes a sample circle element that gathers calculation points but never calculates. It
 * derives from CircleElement with absolute circle parameters, and many overrides return fixed
 * values that turn off execution, recalc menus, recall, origin display and help. Points arrive
 * through AddCalcPoint, which appends them to the inherited CalcPointBuffer. Form number and data
 * manager are not stored here: both are read through ParentProcess, which only the one-argument
 * constructor sets. CreateContAnaProcess builds a fresh instance through the parameterless
 * constructor, so ParentProcess must be assigned before FormNumber is read.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.BallscrewSampleCircle
{
    /// <summary>
    /// 円弧サンプル用演算
    /// </summary>
    [Serializable]
    public class CalcBallscrewSampleCircle : CircleElement
    {
        #region プロパティ開始

        #region publicプロパティ

        /// <summary>
        /// 解析画面に表示する要素のラベルを取得する（例：「A」）。
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.SampleCircle; }
        }

        #endregion

        #region protectedプロパティ

        /// <summary>
        /// 要素の表示条件（データ表示条件画面用）
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // A new array is built on every read with five flags, the first four on and the
                // last off. No instance state is involved, so every instance reports the same
                // display conditions.
                return new DisplayCondArray(true, true, true, true, false);
            }
        }

        /// <summary>
        /// 再演算条件設定メニューの表示可否を取得する
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get
            {
                // With this false, and the menu, execute and manual-input properties further down
                // also false, the element offers no recalculation path at all.
                return false;
            }
        }

        #endregion

        #region publicプロパティ

        /// <summary>
        /// 輪郭解析処理タイプを取得する
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.SampleCircle;
            }
        }

        /// <summary>
        /// 輪郭解析処理名のリソースキー名を取得する
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_SampleCircle";
            }
        }

        /// <summary>
        /// 輪郭解析処理メニュー及びツリー用のアイコンを取得する
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get
            {
                // Returns the single static icon shared by every instance rather than a copy, so
                // disposing it would affect all of them.
                return moIcon;
            }
        }

        /// <summary>
        /// 輪郭解析の演算要素を取得する
        /// </summary>
        /// <returns>輪郭解析処理のインスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Uses the parameterless constructor, so the returned element has no ParentProcess
            // until a caller assigns one.
            return new CalcBallscrewSampleCircle();
        }

        /// <summary>
        /// 演算用座標の入力に関して取得する
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        public override InputTypeInfo InputTypeInfo
        {
            // A new InputTypeInfo is created on each read: form-scope input with all five
            // following flags set to true.
            get { return new InputTypeInfo(E_InputType.FormScope, true, true, true, true, true); }
        }

        /// <summary>
        /// フォーム全面指定が有効か
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 再入力が有効かを取得する。（有効な場合は、優先的に再入力を行う）
        /// </summary>
        public override bool EnabledReentry
        {
            get { return true; }
        }

        #endregion

        #region publicプロパティ

        /// <summary>
        /// 演算結果領域への表示が演算済みか否かに係らず必須か
        /// （falseの場合は、演算結果を演算済みの場合にのみ、演算結果領域に表示する）
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 起点処理か否か
        /// </summary>
        /// <value><c>true</c> 起点処理の場合; <c>false</c> 起点処理ではない場合.</value>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 座標登録
        /// </summary>
        /// <param name="obj">演算用座標入力の演算結果</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // No filtering happens here; whatever CalcPointBuffer.Add does with duplicate or null
            // results decides what is kept. The points are stored only, since Execute below does
            // nothing with them.
            CalcPointBuffer.Add(obj);
        }
        #endregion

        #region publicメソッド

        /// <summary>
        /// 輪郭解析処理が測定済みか否かを調べる
        /// </summary>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The argument is ignored, so the element is never treated as already measured.
            return false;
        }

        /// <summary>
        /// 演算結果の出力方式を取得する
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 再演算条件設定メニューの表示可否を取得する
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 再演算実行メニューの表示可否を取得する
        /// </summary>
        public override bool IsRecalcExecuteMenu
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 演算結果削除メニューの表示可否を取得する
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 演算を実行するか
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Paired with the empty Execute below, the element accepts points but produces no
                // calculation result of its own.
                return false;
            }
        }

        /// <summary>
        /// 演算する
        /// </summary>
        protected override void Execute()
        {
        }
        #endregion

        #region publicプロパティ

        /// <summary>
        /// 説明のリソースキーを取得する
        /// </summary>
        public override string ExplanationResKey
        {
            get { return ""; }
        }

        /// <summary>
        /// フォーム番号を取得する
        /// </summary>
        public override int FormNumber
        {
            // Read straight from ParentProcess with no null check, unlike ContAnaManager below. An
            // instance made by the parameterless constructor or by CreateContAnaProcess throws
            // NullReferenceException here until ParentProcess is set.
            get { return ParentProcess.FormNumber; }
        }

        /// <summary>
        /// データ管理クラスを参照する。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override ContAnaManager ContAnaManager
        {
            get
            {
                // Returns null when no parent is attached, so callers must handle a missing
                // manager. XmlIgnore keeps this borrowed reference out of XML output.
                if (ParentProcess != null)
                    return ParentProcess.ContAnaManager;
                return null;
            }
        }

        /// <summary>
        /// 情報ログIDのリソースキーを取得する
        /// </summary>
        public override string InfoLogId
        {
            get { return ""; }
        }

        /// <summary>
        /// 当該処理のフォーム番号が固定で設定されているか
        /// </summary>
        /// <value><c>true</c> 固定で設定されている; <c>false</c> 固定で設定されていない.</value>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary>
        /// 要素の情報を表示する再演算条件ツリーを作成する
        /// </summary>
        /// <param name="uRootNode">要素情報ノードを格納するルートノード</param>
        protected override void RecalcCondTreeNode(System.Windows.Forms.TreeNode uRootNode)
        {
        }

        /// <summary>
        /// 要素の再演算条件手動入力欄が適用可能か否か
        /// </summary>
        internal override bool IsRecalcManualInputAvailable
        {
            get { return false; }
        }

        /// <summary>
        /// 入力支援画面のHTMLタグ情報を取得する。　非表示の場合は-1を返却する
        /// </summary>
        public override int HelpMapId
        {
            get { return -1; }
        }
        #endregion

        #endregion

        #region フィールドメソッド開始

        #region privateフィールド

        /// <summary>
        /// アイコン
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcBallscrewSampleCircle), @"CalcBallscrewSampleCircle.ico");
        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcBallscrewSampleCircle()
            : base(E_CircleParameterType.Absoluteness)
        {
        }

        /// <summary>
        /// Creates an element owned by obj; that parent then supplies the form number and data
        /// manager read by FormNumber and ContAnaManager.
        /// </summary>
        public CalcBallscrewSampleCircle(BaseContAnaProcess obj)
            : base(E_CircleParameterType.Absoluteness)
        {
            ParentProcess = obj;
        }
        #endregion
    }
}
