/*
 * Outputs NG points from the collation data as an LST file. Its constructor sets the file filter
 * to the NG list type. It collects calculation points across all forms into CalcPointBuffer
 * through AddCalcPoint. ExecuteAndOutputFile builds the target path from the NG list file
 * designation, runs Calc_Execute and writes the result with MakeLstFile. When a document from
 * before version 10.00.00 B is updated, it refreshes the buffered points, but only if a comparison
 * result exists. The condition panel is created fresh each time its delegate runs.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.LstData;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation.NGPoints
{
    /// <summary>
    /// テキストデータ出力（ＮＧポイント）
    /// </summary>
    [Serializable]
    public class CollationNGPoints : CreateFileCollationElement
    {
        #region フィールド

        /// <summary>
        /// アイコン
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CollationNGPoints), "CollationNGPoints.ico");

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
        /// 照合データ出力（ＮＧポイント）: NGPoints
        /// </value>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.NGPoints; }
        }

        /// <summary>
        /// 能動部品パネル表示要素名称
        /// </summary>
        /// <value>
        /// 能動部品パネル表示要素名称
        /// </value>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_NgPointsOutput"; }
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
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CollationNGPoints()
            : base(true)
        {
            // Picks the NG list file type, so the file dialog and the NG list designation used in
            // ExecuteAndOutputFile refer to the same kind of file.
            CreateFileCollationCond.InitFileFileter(new LstFilter(), E_CreateFileType.ExtNglst);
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
            // Copies nothing beyond the base class; the collation file condition is handled there.
            base.Copy(oBaseContAnaProcess);
        }

        /// <summary>
        /// 計算要素インスタンス作成
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new element. Its constructor sets up the NG list filter again, so copies
            // made this way start configured.
            return new CollationNGPoints();
        }

        /// <value>
        /// ファイル作成条件パネル
        /// </value>
        protected override CreateCondPanel CreateFileCondPanel
        {
            get
            {
                // The delegate runs only when the panel is needed, and each run builds a new
                // control bound to this element's CreateFileCollationCond. Edits in the panel
                // therefore change this element's condition directly.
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
        /// 点入力方式の構成情報
        /// </summary>
        /// <value>
        /// 点入力方式の構成情報
        /// </value>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // Points are entered per form scope. Only the third flag is set; the others stay
                // false.
                return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false, false, false, false);
            }
        }
        /// <summary>
        /// 全切片計算する
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                // Returning true makes the element calculate over every form rather than one
                // selected form.
                return true;
            }
        }

        /// <summary>
        /// 計算点格納領域へ計算点追加
        /// </summary>
        /// <param name="obj">計算結果オブジェクト</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Each incoming result is appended to the buffer, and nothing is filtered here.
            CalcPointBuffer.Add(obj);
        }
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
        /// データ作成（ログ出力込み)
        /// </summary>
        public override void ExecuteAndOutputFile()
        {
            // The path is made by plain string concatenation with no separator added, so
            // DirectoryName must already end with one for the name to join correctly.
            string sFileName = CreateFileCollationCond.FileOutputSelectCond.NGLstFileDesignation.DirectoryName +
                      CreateFileCollationCond.FileOutputSelectCond.NGLstFileDesignation.FileName;

            var oResult = Calc_Execute();

            // This passes true as the first flag, where the information output element passes
            // false, with the same file-writing routine.
            MakeLstFile(oResult, sFileName, true, false);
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
            get { return "I0120500"; }
        }
        /// <summary>
        /// 計算バージョン更新時の処理
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        {
            // The base update always runs first. The extra step below applies only to documents
            // older than ver10_00_00_B.
            base.UpdateVersionAfterUpdateCalc(oVersionInfo);

            if (oVersionInfo.IsOld(E_DocumentVersion.ver10_00_00_B))
            {
                // With no comparison result there is nothing for the buffered points to be
                // refreshed from, so the method returns and leaves the buffer as it is.
                if (ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult == null)
                {
                    return;
                }
                CalcPointBuffer.UpdateCalcPoint();
            }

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
