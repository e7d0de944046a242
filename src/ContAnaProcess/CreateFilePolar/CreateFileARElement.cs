/*
 * Abstract base for file-output elements that use polar interpolation conditions. The constructor
 * fills the recalculation, error-band, display and CreateFileCondPolar settings from a copy of the
 * shared defaults, and SaveDefault writes them back. CondTreeNode builds the condition tree: a
 * display-settings root, plus a calculation-condition child only when a subclass supplies a panel.
 * Helpers map the polar mode to an interpolation type, order buffered scope areas by start index,
 * and collect their min/max indexes. Fixed overrides turn off reentry, recall, undo and the
 * result-area view, and allow execution once at least one area is buffered.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar
{
    /// <summary>
    /// [機　能] ファイル出力処理基底クラス
    /// </summary>
    [Serializable]
    public abstract class CreateFileARElement : CalcParameterElement
    {
        /// <summary>
        /// ファイル出力条件　
        /// </summary>
        [NonSerialized]
        CreateFileCondPolar moCreateFileCond = new CreateFileCondPolar();

        /// <summary>
        /// ファイル名
        /// </summary>
        [XmlElement(ElementName = "FileName")]
        public string FileName
        {
            get { return msFileName; }
            set { msFileName = value; }
        }
        [NonSerialized]
        private string msFileName;

        /// <summary>
        /// ファイル出力条件情報
        /// </summary>
        [XmlElement(ElementName = "CreateFileCondPolar")]
        public CreateFileCondPolar CreateFileCondPolar
        {
            get { return moCreateFileCond; }
            set { moCreateFileCond = value; }
        }

        /// <summary>
        /// ファイル出力条件メニューの項目群リソースキーを返す
        /// </summary>
        public override string ReskeyContAnaGroupName { get { return "Res_FileOutput"; } }

        /// <summary>
        ///  記述画面が再計算条件を変更できるか判断する。
        /// </summary>
        /// <returns>記述画面が再計算条件を変更できるか判断する[True：できる　False：できない]</returns>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 記述画面の計算結果を削除できるか判断する。
        /// </summary>
        /// <returns>記述画面の計算結果を削除できるか判断する[True：できる　False：できない]</returns>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 再入可能か判断する。
        /// </summary>
        /// <returns>再入可能か判断する[True：可能　False：不可能]</returns>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// AdjustSheet記載前の結果表示マップ設定を行うか判断する。
        /// </summary>
        /// <returns>AdjustSheet記載前の結果表示マップ設定を行うか判断する[True：行う　False：行わない]</returns>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 座標系の設定を行うか判断する。
        /// </summary>
        /// <returns>座標系の設定を行うか判断する[True：行う　False：行わない]</returns>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 処理の計測機能を持つか判断する。
        /// </summary>
        /// <returns>処理の計測機能を持つか判断する[True：持つ　False：持たない]</returns>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 計算実行可能か判断する。計測点が1つ以上あれば実行可能
        /// </summary>
        public override bool IsExecute
        {
            // One buffered area is enough, e.g. a Count of 1 returns true and 0 returns false.
            get { return CalcPointBuffer.Count >= 1; }
        }

        /// <summary>
        /// 再計算種別を返す
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            get { return E_ElementRecallType.None; }
        }

        /// <summary>
        /// 再計算条件を表示するか判断する。
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get { return true; }
        }

        /// <summary>
        /// 表示条件を表示するか判断する。
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            get { return false; }
        }

        /// <summary>
        /// 計算実行条件に変更があったかを返す[True：可能　False：不可能]
        /// </summary>
        /// <param name="obj">コンテクスト計測単体処理基底クラス</param>
        /// <returns>計算実行条件に変更があったかを返す[True：変更あり　.False：変更なし]</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Base conditions are checked first. When they report a change, the file conditions
            // are not compared.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }
            // The cast throws InvalidCastException if obj is not of this element family.
            CreateFileARElement oOne = (CreateFileARElement)obj;
            // Only the interpolation and CAD file type conditions are compared here; see
            // CreateFileCondPolar.RecalcCondCheck.
            if (this.CreateFileCondPolar.RecalcCondCheck(oOne.CreateFileCondPolar))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 座標系構築を変更できるか判断する。
        /// </summary>
        /// <returns>座標系構築を変更できるか判断する[True：できる　False：できない]</returns>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }

        /// <summary>
        /// 単体記述画面表示設定可能判断する。
        /// [True： 可能][False：不可能]
        /// </summary>
        protected override bool ElementDisplayCondDisplaySettingFlg { get { return true; } }

        #region CondTreeNode（条件木作成)
        /// <summary>
        /// 条件木を作成し、引数のリストに追加する
        /// </summary>
        /// <param name="oList">条件木を追加するリスト</param>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            // The root node is built from the display settings, then the calculation and
            // recalculation children are added to it, and only then is the root put into the list.
            CondTreeNode oRootNode = this.ElementDisplayCondTreeNode();
            this.CalcCondTreeNode(oRootNode);
            this.RecalcCondTreeNode(oRootNode);
            oList.Add(oRootNode);
        }

        /// <summary>
        /// 【最終】単体記述画面の設定値を格納する条件木ノードを作成します。
        /// </summary>
        /// <returns>単体記述画面の設定値を格納する条件木ノード</returns>
        private CondTreeNode ElementDisplayCondTreeNode()
        {
            //単体記述画面表示設定可能判断処理
            this.ElementDisplayCondDisplaySetting();
            //非同期条件木ノードの作成
            return new CondAsyncTreeNode()
            {
                MakePanel = new CreateCondPanel(() =>
                {
                    // Runs only when the tree node asks for its panel. At that point the control
                    // binds to this element's current label, display and error-band conditions.
                    CtlElementDisplayCond ctl = new CtlElementDisplayCond();
                    // CheckLabel must implement ICheckString, or this cast throws.
                    ctl.InitData((ICheckString)CheckLabel, DisplayCondArray, ErrorBandCond);
                    return ctl;
                }),
                ResKey = this.ResKeyContAnaProcessName
            };
        }

        /// <summary>
        /// 単体計算クラス別の条件木を作成し、引数の条件木ノードに追加する
        /// </summary>
        /// <param name="uRootNode">算計算クラス別の条件木を追加するノード</param>
        private void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            //ファイル出力条件作成パネルを取得
            CreateCondPanel oCreateCondPanel = this.CreateFileCondPanel;
            // The base property returns null, so a subclass that does not override
            // CreateFileCondPanel gets no calculation-condition node.
            if (oCreateCondPanel != null)
            {
                CondAsyncTreeNode oCondAsyncTreeNode = new CondAsyncTreeNode();
                oCondAsyncTreeNode.MakePanel = oCreateCondPanel;
                oCondAsyncTreeNode.ResKey = "Res_CalculationCond";
                uRootNode.Nodes.Add(oCondAsyncTreeNode);
            }
        }

        /// <summary>
        /// ファイル出力条件作成パネルを返す
        /// </summary>
        protected virtual CreateCondPanel CreateFileCondPanel
        {
            get { return null; }
        }

        #endregion

        /// <summary>
        /// 単体記述画面表示可能判断する。[False:表示不可][True：表示可能]
        /// </summary>
        public override bool IsDisplayCondEditAlwaysVisible
        {
            get { return true; }
        }

        /// <summary>
        /// 計測結果一覧に追加するか　※Executeで追加してはいけないため、
        /// 全ての処理で計測結果追加可能なプロパティを用意
        /// </summary>
        public override bool IsAddCalcResult
        {
            get { return true; }
        }

        /// <summary>
        /// Undo／Redo実行可能か判断してかえす。
        /// 初回のCreateFileCommnadなどを考慮して、falseを返す形にしている。
        /// </summary>
        public override bool IsUndo { get { return false; } }

        /// <summary>
        /// Undo／Redo作成
        /// </summary>
        /// <param name="oFrameContAna">コンテクスト計測画面</param>
        /// <returns>Undo／Redoインスタンス</returns>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            // Returns a CommandCreateFile wrapping this element, even though IsUndo reports false.
            return new CommandCreateFile(oFrameContAna, this);
        }

        /// <summary>
        /// 再計算の対象となるか判断する。
        /// </summary>
        /// <param name="obj">再計算実施の単体処理</param>
        /// <returns>常にFalse（再計算の対象外）</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // File-output elements are never recalculated by another process.
            return false;
        }

        /// <summary>
        /// 計算にあたり、改めて計算できない無効な状態にあるかを調べる。
        /// </summary>
        public override void CheckData()
        {
            // Base data is validated first, then the file conditions. The first check that throws
            // stops the rest.
            base.CheckData();
            this.CreateFileCondPolar.CheckData();
        }

        /// <summary>
        /// 項目のコピー
        /// </summary>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // Base copy comes first. The cast then throws if the source is another element type,
            // before any file condition is copied.
            base.Copy(oBaseContAnaProcess);
            CreateFileARElement oElement = (CreateFileARElement)oBaseContAnaProcess;
            this.CreateFileCondPolar.Copy(oElement.CreateFileCondPolar);
            this.FileName = oElement.FileName;
        }

        /// <summary>
        /// 記述画面の初期値設定
        /// </summary>
        public override void SaveDefault()
        {
            // Copies this element's current settings into a copy of the defaults and saves it as
            // the new shared default. Elements created afterwards start from these values.
            base.SaveDefault();
            CreateFileDefaultCondPolar oCreateFileDefaultCond = CreateFileDefaultCondPolar.NewDefault();
            oCreateFileDefaultCond.RecalcCond.Copy(this.RecalcCond);
            oCreateFileDefaultCond.ErrorBandCond.Copy(this.ErrorBandCond);
            oCreateFileDefaultCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            oCreateFileDefaultCond.DisplayCondArray.Copy(this.DisplayCondArray);
            oCreateFileDefaultCond.CreateFileCondPolar.Copy(this.CreateFileCondPolar);
            oCreateFileDefaultCond.SaveDefault();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CreateFileARElement() : base()
        {
            // Takes initial values from the shared default by copying each part into this
            // element's own members.
            CreateFileDefaultCondPolar oCreateFileDefaultCond = CreateFileDefaultCondPolar.NewDefault();
            this.RecalcCond.Copy(oCreateFileDefaultCond.RecalcCond);
            this.ErrorBandCond.Copy(oCreateFileDefaultCond.ErrorBandCond);
            this.DisplayCondFrmElementCond.Copy(oCreateFileDefaultCond.DisplayCondFrmElementCond);
            this.DisplayCondArray.Copy(oCreateFileDefaultCond.DisplayCondArray);
            this.CreateFileCondPolar.Copy(oCreateFileDefaultCond.CreateFileCondPolar);
        }

        /// <summary>
        /// 補間情報のEnum値を変換処理を行い、クラス別の補間設定情報へ変換する
        /// </summary>
        /// <param name="eValue"> 変換処理を行うEnum型</param>
        /// <returns>変換後のEnum値</returns>
        protected  E_InterpolationType ConvertInterpolationEnumValues(InterpolationFileOutputPolarCond.E_PolarType eValue)
        {
            // Example: Rfixed gives Polar_Rdec and Uninterpolated gives None, whatever the angle A
            // is.
            switch (eValue)
            {
                case InterpolationFileOutputPolarCond.E_PolarType.Afixed:
                    // Interpolation direction comes from the sign of the configured angle A
                    // (stored in radians). A positive value gives the increasing-angle type, and
                    // any other value gives the reversed type.
                    double curAngle = this.CreateFileCondPolar.InterpolationFileOutputPolarCond.A;
                    if (curAngle > 0)
                    {
                        return E_InterpolationType.Polar_Aing;
                    }
                    else
                    {
                        return E_InterpolationType.Polar_Aing_Rev;
                    }
                case InterpolationFileOutputPolarCond.E_PolarType.Rfixed:
                    //極座標にする。
                    return E_InterpolationType.Polar_Rdec;
                case InterpolationFileOutputPolarCond.E_PolarType.Uninterpolated:
                    // 無補間を呼び出す。
                    return E_InterpolationType.None;
                default:
                    // An unknown polar type returns the enum's zero value.
                    return default(E_InterpolationType);
            }
        }

        /// <summary>
        /// 計算点バッファ内の計算点リストをスタート点順にソートしたリストを返す
        /// </summary>
        protected List<CalcPointInputTypeResult> SortCalcPointList()
        {
            //返却用のリスト
            List<CalcPointInputTypeResult> MakeCalcPointList = new List<CalcPointInputTypeResult>();
            
            //データがひとつならソートせず、そのリストを返す
            if (CalcPointBuffer.Count == 1)
            {
                // With exactly one entry, it is returned whatever its type. With two or more,
                // entries that are not IFormScopeResult are left out of the result, and an empty
                // buffer gives an empty list.
                MakeCalcPointList.Add(CalcPointBuffer.CalcPointList[0]);
                return MakeCalcPointList;
            }
            //ソート対象となるスタートインデックスをもつリスト
            List<int> StartIndex = new List<int>();

            //連続情報のスタートインデックスを取り出してリストに加算
            for (int ncalcPointCnt = 0; ncalcPointCnt < CalcPointBuffer.Count; ncalcPointCnt++)
            {
                if (CalcPointBuffer.CalcPointList[ncalcPointCnt] is IFormScopeResult)
                {
                    IFormScopeResult oFormResullt = (IFormScopeResult)CalcPointBuffer.CalcPointList[ncalcPointCnt];
                    int nStartIndex = oFormResullt.StartIndex;

                    // Duplicates are kept, so two areas that share a start index each get their
                    // own pass below.
                    StartIndex.Add(nStartIndex);

                }
            }
            //スタートインデックスを昇順でソート
            StartIndex.Sort();
            //スタートインデックスの数だけ繰り返し
            for (int nIndex = 0; nIndex < StartIndex.Count; nIndex++)
            {
                //格納してある計測点の数だけ繰り返し
                for (int nCalcPointCnt = 0; nCalcPointCnt < CalcPointBuffer.Count; nCalcPointCnt++)
                {
                    //格納してある計測点が連続情報ならば
                    if (CalcPointBuffer.CalcPointList[nCalcPointCnt] is IFormScopeResult)
                    {
                        IFormScopeResult calcResult = (IFormScopeResult)CalcPointBuffer.CalcPointList[nCalcPointCnt];
                        // Example: start indexes 30, 10, 10 sort to 10, 10, 30. The first pass for
                        // 10 picks the first area starting at 10, the second pass skips it through
                        // Contains and picks the other one, and the last pass picks the area
                        // starting at 30.
                        if (calcResult.StartIndex == StartIndex[nIndex] && !MakeCalcPointList.Contains(CalcPointBuffer.CalcPointList[nCalcPointCnt]))
                        {
                            MakeCalcPointList.Add(CalcPointBuffer.CalcPointList[nCalcPointCnt]);
                            // Stops at the first area with a matching start index that has not
                            // already been returned, so areas sharing a start index each appear once.
                            break;
                        }
                    }
                }
            }

            return MakeCalcPointList;
        }

        #region メソッド
        /// <summary>
        /// 全入力始点終点のインデックス情報
        /// </summary>
        public List<int> InputPointsIndex
        {
            get { return moInputPointsIndex; }
        }
        /// <summary>
        /// The property returns this same list, so callers see, and can change, the contents that
        /// CreateStartEndPointIndex rebuilds.
        /// </summary>
        List<int> moInputPointsIndex = new List<int>();

        /// <summary>
        /// 計測点のスタート・エンドインデックスをわりあてる
        /// </summary>
        public void CreateStartEndPointIndex()
        {
            //格納されている点の数だけ繰り返し
            moInputPointsIndex.Clear();
            for (int nCalcPointCnt = 0; nCalcPointCnt < this.CalcPointBuffer.Count; nCalcPointCnt++)
            {
                // Every buffered entry must implement IRangeIndex. Otherwise the cast gives null
                // and the next line throws NullReferenceException.
                IRangeIndex oRangeIndex = CalcPointBuffer.CalcPointList[nCalcPointCnt] as IRangeIndex;
                moInputPointsIndex.Add(oRangeIndex.MinIndex);
                moInputPointsIndex.Add(oRangeIndex.MaxIndex);
            }
            // Min and max indexes are sorted together. Example: areas 5..9 and 1..3 add 5, 9, 1,
            // 3, which sort to 1, 3, 5, 9. Overlapping areas would interleave their bounds.
            moInputPointsIndex.Sort();
        }
        #endregion

        /// <summary>
        /// ファイル出力処理実行　計算実行後、呼び出される
        /// </summary>
        public virtual void ExecuteAndOutputFile()
        { 
        }


        /// <summary>
        /// 計算データのクリア
        /// </summary>
        public override void DataClear()
        { 
        }
        /// <summary>
        /// 計測結果エリアに表示するか
        /// </summary>
        public override bool IsFrameResultVisible { get { return false; } }
    }
}
