using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.LstData;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation.Information
{
    /// <summary>
    /// テキストデータ出力（照合データChildList）
    /// </summary>
    [Serializable]
    public class CollationInformation : CreateFileCollationElement
    {
        #region フィールド

        /// <summary>
        /// アイコン
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CollationInformation), "CollationInformation.ico");

        /// <summary>
        /// 目標フォーム番号
        /// </summary>
        [NonSerialized]
        private CheckInt moCheckTargetFormNumber = new CheckInt(1, 1, 10, "");

        [OnDeserialized]
        private void OnDeserializedTargetFormNumber(StreamingContext oContext)
        {
            moCheckTargetFormNumber = new CheckInt(1, 1, 10, "");
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 作成画面ラベルの名称種別
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ElementLabelNameCond.E_Type.FileOutput;
            }
        }

        /// <summary>
        /// 要素の処理種別
        /// </summary>
        /// <value>測定　：MeasProcess
        /// 解析　：AnalysisProcess
        /// 外形　：DemandedDimensionProcess
        /// 作成　：CreateProcess
        /// 描画　：DrawProcess
        /// 削除　：DeleteProcess
        /// 詳細　：DetailProcess
        /// 計算　：CalcProcess
        /// 展開計算　：DevelopmentMeasProcess
        /// 計算通知ファイル出力計算 : PolarStablePointCalcProcess
        /// 抽出 : ExtractionProcess
        /// 集合：CompositeProcess
        /// 比較：ComparisonProcess
        /// 線取得解析　：GetLineAnalysisProcess
        /// 異物形状解析　：ForeignObjectShapeAnalysisProcess
        /// ファイル出力  : CreateFileCalc
        /// ファイル出力  : CreateFile
        /// 全幅座標解析 : FullWidthCoordinateAnalysis
        /// 照合データ出力 : CreateFileCollation 
        /// </value>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.Information; }
        }

        /// <summary>
        /// 能動部品パネル表示要素名称
        /// </summary>
        /// <value>
        /// 能動部品パネル表示要素名称
        /// </value>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_InfomationOutput"; }
        }
        /// <summary>
        /// アイコン
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get
            {
                return moIcon;
            }
        }
        /// <summary>
        /// 目標フォーム番号チェック値
        /// </summary>
        public CheckInt CheckTargetFormNumber
        {
            get
            {
                return moCheckTargetFormNumber;
            }
        }
        /// <summary>
        /// 目標値フォーム番号
        /// </summary>
        /// <value>
        /// 目標値フォーム番号
        /// </value>
        [System.Xml.Serialization.XmlElement(ElementName = "TargetFormNumber")]
        public int TargetFormNumber
        {
            get
            {
                // The value lives inside the CheckInt (initial 1, range 1 to 10 by its arguments),
                // so XML load and the UI share one store. The field is NonSerialized, so
                // binary serialization does not carry it; it is re-created after deserialization.
                return moCheckTargetFormNumber.Data;
            }
            set
            {
                moCheckTargetFormNumber.Data = value;
            }
        }
        /// <summary>
        /// 計算対象フォームの番号
        /// LinkRevision等が判定に使用しています
        /// </summary>
        public override int FormNumber
        {
            get
            {
                // The form this step depends on is the target form number saved at execution, not
                // the current selection.
                return TargetFormNumber;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CollationInformation()
            : base(false)
        {
            // This step always writes the information list type. CollationNGPoints uses the same
            // LstFilter with the NG list type instead.
            CreateFileCollationCond.InitFileFileter(new LstFilter(), E_CreateFileType.ExtInfolst);
        }

        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// 条件クラスのコピー
        /// フィールド値を別の条件クラスにコピー
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元の条件</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
        }

        /// <summary>
        /// 計算要素インスタンス作成
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CollationInformation();
        }

        /// <value>
        /// ファイル作成条件パネル(本パネルの条件を更新したいのであれば、参照ではなくインスタンス作成してください)
        /// </value>
        protected override CreateCondPanel CreateFileCondPanel
        {
            get
            {
                // A new control is built each time the panel is requested and is bound to the live
                // condition object.
                return new CreateCondPanel(delegate
                {
                    CtlCreateFileCollation oCtlCreateFileCollation = new CtlCreateFileCollation();
                    oCtlCreateFileCollation.InitData(CreateFileCollationCond);
                    return oCtlCreateFileCollation;
                });
            }
        }
        #endregion

        #region 要素の表示に関わるメソッドやプロパティ

        /// <summary>
        /// 計算条件ツリーノードを設定
        /// </summary>
        /// <param name="uRootNode">設定対象のノード</param>
        protected override void RecalcCondTreeNode(TreeNode uRootNode)
        { }
        /// <summary>
        /// 再計算用処理実行可否
        /// </summary>
        /// <value>True:実行可能</value>
        internal override bool IsRecalcManualInputAvailable
        {
            get { return false; }
        }
        /// <summary>
        /// 計算点記録
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 点入力方式の構成情報
        /// </summary>
        /// <value>
        /// 点入力方式の構成情報
        /// </value>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                return new InputTypeInfo(E_InputType.None, false, false, false, false, false, false, false, false);
            }
        }

        /// <summary>
        /// 全切片計算する
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計算結果表示 詳細
        /// </summary>
        /// <value>計算結果表示 詳細</value>
        public override bool IsDetail
        {
            get { return false; }
        }
        /// <summary>
        /// 一行ずつの値の表示切替　true:一行ずつの値表示、false：１行の値だけ表示
        /// </summary>
        /// <value>計算結果表示 一行ずつの値の表示切替　true:一行ずつの値表示、false：１行の値だけ表示</value>
        public override bool DetailOnOff
        {
            get { return false; }
        }

        /// <summary>
        /// 計算点格納領域へ計算点追加
        /// </summary>
        /// <param name="obj">計算結果オブジェクト</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        { }
        /// <summary>
        /// 計算結果表示種別
        /// </summary>
        /// <value>計算 計算結果表示種別</value>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.Collation;
            }
        }
        /// <summary>
        /// 要素をリスト終了予定か
        /// </summary>
        /// <value>true:リスト終了確定/false:継続の可能性があり</value>
        public override bool IsExecute
        {
            get { return true; }
        }
        /// <summary>
        /// データ作成（ログ出力込み)
        /// </summary>
        public override void ExecuteAndOutputFile()
        {
            // Directory and file name are joined without a separator, so DirectoryName must
            // already end with one.
            string sFileName = CreateFileCollationCond.FileOutputSelectCond.InfoLstFileDesignation.DirectoryName +
                      CreateFileCollationCond.FileOutputSelectCond.InfoLstFileDesignation.FileName;

            // Calc_Execute runs before the file is written, so the list is built from this run's
            // results.
            List<int> oResult = Calc_Execute();

            // The two false flags are what set this apart from the NG points step, which passes
            // true for the first flag.
            MakeLstFile(oResult, sFileName, false, false);
        }

        /// <summary>
        /// 説明書き欄登録されているキー
        /// </summary>
        /// <value>説明書き欄登録されているキー</value>
        public override string ExplanationResKey
        {
            get { return "Res_CalcPointInput"; }
        }

        /// <summary>
        /// ログ出力キー
        /// </summary>
        /// <value>ログ出力キー</value>
        public override string InfoLogId
        {
            get { return "I0120700"; }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 実行時の情報を保存
        /// </summary>
        public override void SaveExecuteInfo()
        {
            base.SaveExecuteInfo();
            // The form selected at execution is recorded after the base has saved its own info.
            // DependenceCheck and FormNumber then refer to that form.
            TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
        }

        /// <summary>
        /// 目標切片データ参照を検査
        /// </summary>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList
                                                    , RemoveFormInfo oRemoveFormInfo
                                                    , RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            // If the base already found a dependency, the base result stands. Otherwise, removing
            // collation data makes this step dependent, and it adds itself to the list.
            bool bRet = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);
            if ((!bRet)
                && (oRemoveFormInfo.Collation))
            {
                oProcessList.Add(this);
                bRet = true;
            }

            return bRet;
        }
        #endregion

        #region IMethodForm

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1611060300; }
        }
        #endregion
    }
}
