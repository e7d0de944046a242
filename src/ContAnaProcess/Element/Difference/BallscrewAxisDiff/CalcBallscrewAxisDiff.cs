/*
 * Defines a difference element fixed to the ballscrew axis-spacing parameter type, which only
 * gathers measured points and shows them. Points come in through AddCalcPoint into the inherited
 * CalcPointBuffer, and CalcInfo reads them back as strings for the result area. Execute does
 * nothing and IsExecute is false, and every recalculation, menu and re-entry switch returns false.
 * The form number and data manager are taken from ParentProcess, so the parent must be assigned
 * before those properties are read.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference.BallscrewAxisDiff
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

    /// <summary>
    /// ボールスクリュー軸方向間隔クラス
    /// </summary>
    [Serializable]
    public class CalcBallscrewAxisDiff : DifferenceElement
    {
        #region インスタンス変数

        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcBallscrewAxisDiff), "CalcBallscrewAxisDiff.ico");

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcBallscrewAxisDiff()
            : base(E_DifferenceParameterType.BallscrewAxisDiff)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="obj">親計測解析工程クラス</param> 
        public CalcBallscrewAxisDiff(BaseContAnaProcess obj)
            : base(E_DifferenceParameterType.BallscrewAxisDiff)
        {
            // The parent is the process this element belongs to; FormNumber and ContAnaManager
            // both read through it.
            ParentProcess = obj;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 要素の表示有効性情報
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // Every get builds a new array with all five flags false, so a caller that changes
                // the returned array does not change what later calls return.
                return new DisplayCondArray(false, false, false, false, false);
            }
        }
        /// <summary>
        /// 要素の表示ラベル種別を取得
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                // Uses the coordinate-difference label kind rather than one specific to this
                // element.
                return ElementLabelNameCond.E_Type.CoordDiff;
            }
        }
        /// <summary>
        /// 再計算条件情報の表示可否
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 計測解析工程要素タイプを取得
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                // Reports the general Difference process type, so code that branches on
                // ProcessType treats this the same as other difference elements.
                return E_ContAnaProcessType.Difference;
            }
        }
        /// <summary>
        /// 工程名リソースキーを取得
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                // Shares the coordinate-difference name resource key, matching the label kind
                // returned by LabelType.
                return "Res_CoordDiff";
            }
        }
        /// <summary>
        /// アイコンを取得
        /// </summary>
        public override Icon Icon
        {
            get
            {
                // The icon is a static field loaded once from the embedded resource and shared by
                // every instance.
                return CalcBallscrewAxisDiff.moIcon;
            }
        }

        /// <summary>
        /// 再計算の手動入力可否
        /// </summary>
        internal override bool IsRecalcManualInputAvailable
        {
            get
            {
                // Together with IsRecalcCondVisible and RecalcCondTreeNode, this leaves no way to
                // change recalculation settings by hand.
                return false;
            }
        }

        /// <summary>
        /// 構成要素測定点取得指示があるかどうか
        /// </summary>
        public override bool HasCalcPointInput
        {
            // True, so the element asks for measured points and receives them through
            // AddCalcPoint.
            get { return true; }
        }

        /// <summary>
        /// 測定点入力種類情報クラスを取得する
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            // Builds a new info object on each get, with FormPoint as the input kind and the fixed
            // flag values shown.
            get { return new InputTypeInfo(E_InputType.FormPoint, true, false, false, true, true); }
        }

        ///<summary>
        ///フォーム全選択可否を取得
        ///<remarks>作図下書きでフォームを選択する場合、使用される</remarks>
        ///</summary>
        public override bool IsFormAllSelect
        {
            get
            {
                // False, so a draft drawing that selects forms for this element does not select
                // all of them at once.
                return false;
            }
        }

        ///<summary>
        /// 再入可否取得
        ///<remarks>オーバーライドが必要な場合オーバーライドする</remarks>
        ///</summary>
        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }
        ///<summary>
        /// 計測結果表示前可視化判定
        ///</summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }
        ///<summary>
        /// 起点表示可否判定
        ///<summary>起点を表示する場合はtrue、表示しない場合はfalse</summary>
        ///<remarks>オーバーライドが必要な場合オーバーライドする</remarks>
        /// </summary> 
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 計測解析工程要素の生成
        /// </summary>
        /// <returns>生成した計測解析工程要素</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The copy is made with the parameterless constructor, so ParentProcess is not
            // assigned here and must be set before FormNumber or ContAnaManager is read.
            return new CalcBallscrewAxisDiff();
        }

        /// <summary>
        /// 測定点追加
        /// <remarks>
        /// 測定結果バッファに格納
        /// </remarks>
        /// </summary>
        /// <param name="obj">追加する測定結果バッファ</param> 
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Every incoming result is appended with no check for duplicates, so adding the same
            // point twice keeps both entries in the buffer.
            this.CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 算出要素再算出判定
        /// <remarks>
        ///再算出しない
        /// </remarks>
        /// </summary>
        /// <param name="obj"> 入力された要素</param>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Always false, whatever element is passed in, so a change in another element never
            // makes this one recalculate.
            return false;
        }

        /// <summary>
        /// 算出結果の出力形式を取得
        /// </summary>
        /// <value>
        /// 算出結果の出力形式
        /// </value>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                // Results are laid out in the rectangular-and-polar output format.
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>
        /// 算出結果値を取得するプロパティ
        /// </summary>
        /// <value>算出結果文字列リスト</value>
        [System.Xml.Serialization.XmlIgnore()]
        public override List<string> CalcInfo
        {
            get
            {
                // Built from the buffer on each read rather than stored, so it reflects points
                // added since the last read; it is excluded from XML serialization.
                return this.CalcPointBuffer.CalcPointInfo();
            }
        }

        /// <summary>
        /// 計算条件メニュー変更可否
        /// </summary> 
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                // This and the two menu flags below keep the condition-change,
                // recalculation-display and delete-result menus disabled for this element.
                return false;
            }
        }

        /// <summary>
        /// 再計算結果画面表示メニュー有効性
        /// </summary> 
        public override bool IsRecalcExecuteMenu
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 計算結果削除メニュー有効性
        /// </summary> 
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計測解析工程実行有効性
        /// </summary> 
        public override bool IsExecute
        {
            get
            {
                // False, matching the empty Execute below, so the element's values come only from
                // the point buffer.
                return false;
            }
        }

        /// <summary>
        /// 計測解析工程要素の実行
        /// </summary>
        protected override void Execute()
        {
        }

        /// <summary>
        /// 説明文リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 計測フォーム番号
        /// <remarks>
        /// 該当する計測フォームが無いため、フォーム番号を親要素のものを返す
        /// </remarks>
        /// </summary>
        public override int FormNumber
        {
            get
            {
                // No null check is made here, unlike ContAnaManager, so this requires
                // ParentProcess to be non-null when it is read.
                return ParentProcess.FormNumber;
            }
        }

        /// <summary>
        /// 計測データマネージャー
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public override ContAnaManager ContAnaManager
        {
            get
            {
                // Checking for null lets this be read on an instance made by CreateContAnaProcess
                // before a parent is assigned.
                if (ParentProcess != null)
                {
                    return ParentProcess.ContAnaManager;
                }
                // Without a parent there is no manager to return, so callers must handle null.
                return null;
            }
        }

        /// <summary>
        /// ログへの記録 表示IDを返す
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 対象計測フォーム固定化状態を取得
        /// </summary>
        /// <value>
        /// 対象計測フォーム固定化状態
        /// </value>
        override public bool ProcessFormFixed
        {
            get
            {
                // False, so the target measurement form is not fixed for this element.
                return false;
            }
        }

        /// <summary>
        /// 再計算条件ツリーノードの作成
        /// </summary>
        protected override void RecalcCondTreeNode(TreeNode uRootNode)
        {

        }

        #endregion

        #region HelpMapID 取得

        /// <summary>
        /// 画面表示で使用するHelpのMapID取得
        /// </summary>
        /// <remarks>
        /// 表示不許可を示す-1を返す
        /// </remarks>
        /// <returns>画面表示で使用するHelpのMapID</returns>
        public override int HelpMapId
        {
            // The value is computed here rather than looked up, so this element never gets a help
            // map ID of its own.
            get { return -1; }
        }

        #endregion
    }
}
