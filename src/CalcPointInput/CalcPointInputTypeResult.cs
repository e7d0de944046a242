/*
 * Base type for a calc point input result: it names the form its points come from, holds the
 * manager and owning process it reads through, and declares the drawing and point-set steps each
 * subclass fills in. CalcPoint builds a fresh CalcPointBitArrayInfo, lets the subclass add its
 * points through AddCalcPointResult and converts them in the process's coordinate mode. Clone
 * duplicates a result by constructing its runtime type and calling Copy. Manager and process are
 * not written to XML, so SerializeAfterProcess must reattach them before anything that reads them
 * is used.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// CalcPoint入力タイプ結果の基本クラス
    /// </summary>
    [Serializable]
    public abstract class CalcPointInputTypeResult
    {
        #region private変数
        /// <summary>
        /// Form番号
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckFormNumber = new CheckInt(1, 0, 10, "");
        #region プロパティ
        /// <summary>
        /// ContAnaManager取得設定
        /// </summary>
        [XmlIgnore]
        public ContAnaManager ContAnaManager { get; set; }
        /// <summary>
        /// ContAnaProcess取得設定
        /// </summary>
        [XmlIgnore]
        public BaseContAnaProcess BaseContAnaProcess { get; set; }
        /// <summary>
        /// Form番号チェック取得
        /// </summary>
        public CheckInt CheckFormNumber
        {
            get
            {
                // Hands out the CheckInt object itself, so callers reach the same object that
                // FormNumber reads and writes.
                return moCheckFormNumber;
            }
        }
        /// <summary>
        /// Form番号取得設定
        /// </summary>
        [XmlElement(ElementName = "FormNumber")]
        public int FormNumber
        {
            get
            {
                return moCheckFormNumber.Data;
            }
            set
            {
                moCheckFormNumber.Data = value;
            }
        }
        /// <summary>
        /// Elementリコール種類取得
        /// </summary>
        public virtual E_ElementRecallType ElementRecallType
        {
            get
            {
                return E_ElementRecallType.None;
            }
        }
        /// <summary>
        /// 選択色
        /// </summary>
        protected Color SelectColor
        {
            get
            {
                // Read from the manager's display condition on every access, so ContAnaManager
                // must be set and a color change shows on the next draw; SelectNoneColor works the
                // same way.
                return ContAnaManager.CalcElementDisplayCond.CalcPointInputColorCond.ActiveColor;
            }
        }
        /// <summary>
        /// 非選択色
        /// </summary>
        protected Color SelectNoneColor
        {
            get
            {
                return ContAnaManager.CalcElementDisplayCond.CalcPointInputColorCond.InputColor;
            }
        }
        /// <summary>
        /// 選択時の描画形状
        /// </summary>
        protected E_DotType SelectMark
        {
            get
            {
                return E_DotType.SelectPoint;
            }
        }
        #endregion
        #endregion
        #region ctor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CalcPointInputTypeResult()
        {
            //処理なし
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">ContAna表示フレーム</param>
        protected CalcPointInputTypeResult(FrameContAna oFrameContAna)
        {
            //ContAnaManager
            ContAnaManager = oFrameContAna.ContAnaManager;
            //初期のFormNumber
            FormNumber = oFrameContAna.ContAnaManager.FormDataManager.SelectFormNumber;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oContAnaManager">ContAnaManager</param>
        /// <param name="iFormNumber">使用Form番号</param>
        protected CalcPointInputTypeResult(ContAnaManager oContAnaManager, int iFormNumber)
        {
            //ContAnaManager
            ContAnaManager = oContAnaManager;
            //初期のFormNumber
            FormNumber = iFormNumber;
        }
        #endregion
        #region メソッド
        /// <summary>
        /// CalcPoint長さ取得
        /// </summary>
        /// <returns>CalcPoint長さ</returns>
        public virtual int CalcPointCount()
        {
            // Counts by building the whole CalcPoint array, so each call repeats
            // AddCalcPointResult and the coordinate conversion.
            return CalcPoint.Length();
        }
        /// <summary>
        /// オブジェクトクローン
        /// </summary>
        /// <returns>クローンオブジェクト</returns>
        public CalcPointInputTypeResult Clone()
        {
            //タイプ取得
            Type objType = GetType();
            //コンストラクター取得
            ConstructorInfo constructorInfo = objType.GetConstructor(Type.EmptyTypes);
            //オブジェクト作成
            CalcPointInputTypeResult obj = (CalcPointInputTypeResult)constructorInfo.Invoke(null);
            //オブジェクトコピー
            obj.Copy(this);
            // The clone was built through the public parameterless constructor of the runtime
            // type, found with GetConstructor(Type.EmptyTypes), and filled by that type's Copy.
            // Each subclass must therefore keep such a constructor, or constructorInfo is null and
            // Invoke fails.
            return obj;
        }
        /// <summary>
        /// 値をコピー
        /// </summary>
        /// <param name="obj">コピーするオブジェクト</param>
        public virtual void Copy(CalcPointInputTypeResult obj)
        {
            //値をコピー
            FormNumber = obj.FormNumber;
            // Manager and process are shared by reference, so a copy reads the same data sources
            // as its source.
            ContAnaManager = obj.ContAnaManager;
            BaseContAnaProcess = obj.BaseContAnaProcess;
        }
        /// <summary>
        /// CheckValue値チェック
        /// </summary>
        public virtual void CheckData()
        {
            //処理なし
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// CaclPoint取得
        /// </summary>
        public IRPointArray2d CalcPoint
        {
            get
            {
                // A new collector is made on every read, so repeated reads recompute the points
                // from the subclass's current range.
                CalcPointBitArrayInfo oObj = new CalcPointBitArrayInfo(ContAnaManager);
                AddCalcPointResult(oObj);
                // Conversion uses the owning process's coordinate mode, so BaseContAnaProcess must
                // be set before CalcPoint is read.
                return oObj.CalcPoints(BaseContAnaProcess.CoordinateMode);
            }
        }
        /// <summary>
        /// 三角形面からの抽出時のCalcPointを1点戻す
        /// </summary>
        /// <returns>True=戻った,false=戻れなかった</returns>
        public virtual bool MoveBefore()
        {
            //処理なし
            return false;
        }
        /// <summary>
        /// 三角形面からの抽出時のCalcPointを1点進む
        /// </summary>
        /// <returns>True=進んだ,false=進めなかった</returns>
        public virtual bool MoveBack()
        {
            //処理なし
            return false;
        }
        /// <summary>
        /// 参照Element取得
        /// </summary>
        public virtual BaseContAnaProcess ProcessElement
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// 参照Element間の交点取得(CoordinateModeC2)
        /// </summary>
        public IRPoint2d ElementPoint
        {
            get
            {
                // The as cast yields null for a process that is not a CalcElement, including the
                // base default of null, and reading the point then throws NullReferenceException;
                // this works only when ProcessElement returns a CalcElement.
                return (ProcessElement as CalcElement).Coord2GeometricElementPoint;
            }
        }
        #endregion
        #region シリアライズ補助メソッド
        /// <summary>
        /// シリアライズ時の前処理
        /// </summary>
        public virtual void SerializePreProcess()
        {
            //処理なし
        }
        /// <summary>
        /// シリアライズ時の後処理
        /// </summary>
        /// <param name="oContAnaManager">ContAnaManager</param>
        /// <param name="oContAnaProcess">ContAnaProcesss</param>
        public virtual void SerializeAfterProcess(ContAnaManager oContAnaManager, BaseContAnaProcess oContAnaProcess)
        {
            // Reattaches the two references that XML leaves out; subclasses call this first when
            // their own restoration goes through the manager.
            ContAnaManager = oContAnaManager;
            BaseContAnaProcess = oContAnaProcess;
        }
        #endregion
        #region CalcPointInput用の便利メソッド
        /// <summary>
        /// CalcPointInput画面で、Formの入力が実施されたときに、それ以外の場所で使用されているリストをクリアすべきか
        /// </summary>
        /// <param name="iFormNumber">入力されたFormNumber</param>
        /// <returns>クリアするか</returns>
        public virtual bool ClearListAtInputAllSelect(int iFormNumber)
        {
            //処理なし
            return false;
        }
        #endregion
        #region インスペクション用の便利メソッド
        /// <summary>
        /// CalcPoint情報
        /// </summary>
        internal virtual string CalcPointInfo
        {
            get
            {
                return String.Empty;
            }
        }
        /// <summary>
        /// Calcのアクティブオブジェクトとしての指定座標
        /// </summary>
        internal virtual Point2d GetActivePoint { get; set; }
        /// <summary>
        /// 削除Form参照情報の包含情報
        /// </summary>
        /// <param name="oProcessList">Process一覧</param>
        /// <param name="oRemoveFormInfo">削除可能Form情報</param>
        /// <returns>true=包含、false=包含不可</returns>
        public virtual bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo)
        {
            // True when the removal info covers this result's form under the owning process's
            // coordinate mode.
            if (oRemoveFormInfo.IsContains(BaseContAnaProcess.CoordinateMode, FormNumber))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 所属するFormの最後のインデックス番号取得
        /// </summary>
        public int BelongFormLastIndexNumber
        {
            get
            {
                // Point count minus one: a form with 300 points gives 299, and an empty form gives
                // -1, so upward loops bounded by it do not run.
                return ContAnaManager.FormDataManager.FormPointLength(BaseContAnaProcess.CoordinateMode, FormNumber) - 1;
            }
        }
        /// <summary>
        /// インポート値条件取得(FormNumberから取得)
        /// </summary>
        public CylinderDataImportCond CylinderDataImportCond
        {
            get
            {
                if (FormNumber != 0)//Form0は、MatrixFormAverageの可能性が高いので、対象外にする。
                {
                    // ConnectData is cast with as, so when the data is not a FormDataContAna the
                    // cast gives null and the following call throws.
                    FormDataContAna obj = ContAnaManager.ConnectData(FormNumber) as FormDataContAna;
                    return obj.OriginalCylinderDataImportCond();
                }
                return null;
            }
        }
        /// <summary>
        /// 使用フォームのみ表示にするリスト作成
        /// </summary>
        internal virtual void MakeUseFormList()
        {
            //CordinateMode取得
            UseFormDisplay(BaseContAnaProcess.CoordinateMode, FormNumber);
        }
        /// <summary>
        /// 使用フォームのみ表示
        /// </summary>
        /// <param name="eCoordinateMode">Coordinate番号</param>
        /// <param name="iFormNumber">参照Form番号</param>
        protected void UseFormDisplay(E_ContAnaCoordinateMode eCoordinateMode, int iFormNumber)
        {
            // Raises the display flag of the matching coordinate view for the given form;
            // Collation sets no flag, and nothing here clears a flag.
            switch (eCoordinateMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    ContAnaManager.FormDataManager.FormDataInfoList[iFormNumber].RectDisplayFlag = true;
                    break;
                case E_ContAnaCoordinateMode.PolarCoord:
                    ContAnaManager.FormDataManager.FormDataInfoList[iFormNumber].PolarDisplayFlag = true;
                    break;
                case E_ContAnaCoordinateMode.Collation:
                    break;
            }
        }
        /// <summary>
        /// 不連続リスト作成
        /// </summary>
        /// <returns>不連続リスト</returns>
        internal virtual List<int> MakeDiscontinuityList()
        {
            //処理なし
            return null;
        }
        /// <summary>
        /// 不連続リスト作成
        /// </summary>
        /// <param name="iMinIndex">開始位置</param>
        /// <param name="iMaxIndex">終了位置</param>
        /// <returns>不連続リスト</returns>
        protected List<int> MakeDiscontinuityList(int iMinIndex, int iMaxIndex)
        {
            // Form 0 yields an empty list rather than the null returned by the virtual overload.
            if (FormNumber != 0)
            {
                // Delegates to the discontinuity data of the given form for the index range passed
                // in.
                return ContAnaManager.ConnectDataDiscontinuityPoint(FormNumber).MakeDiscontinuityList(iMinIndex, iMaxIndex);
            }
            return new List<int>();
        }
        #endregion
        #region インスペクション用の便利メソッド
        /// <summary>
        /// 移動かどうか
        /// </summary>
        public abstract bool IsMove { get; }
        /// <summary>
        /// AutoExpandかどうか
        /// </summary>
        public abstract bool IsAutoExpand { get; }
        /// <summary>
        /// 描画情報取得
        /// </summary>
        /// <param name="obj">描画対象</param>
        /// <param name="eLayer">描画対象レイヤ</param>
        /// <param name="oColor">色</param>
        public abstract void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor);
        /// <summary>
        /// 選択中描画情報取得
        /// </summary>
        /// <param name="obj">描画対象</param>
        /// <param name="eLayer">描画対象レイヤ</param>
        public abstract void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer);
        /// <summary>
        /// アクティブ項目描画情報取得
        /// </summary>
        /// <param name="obj">描画対象</param>
        /// <param name="eLayer">描画対象レイヤ</param>
        public abstract void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer);
        /// <summary>
        /// CalcPoint結果情報追加
        /// </summary>
        /// <param name="oObj">CalcPoint結果一時情報</param>
        public abstract void AddCalcPointResult(CalcPointBitArrayInfo oObj);
        /// <summary>
        /// 範囲外データ除外
        /// </summary>
        /// <param name="oSigmaObj">シグマ結果情報</param>
        /// <param name="oObj">CalcPoint結果情報</param>
        public abstract void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj);
        /// <summary>
        /// 範囲拡大
        /// </summary>
        /// <param name="oSigmaObj">シグマ結果情報</param>
        /// <param name="oObj">CalcPoint結果情報</param>
        public abstract void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj);
        /// <summary>
        /// CalcPoint更新
        /// </summary>
        public abstract void UpdateCalcPoint();
        /// <summary>
        /// 描画のみ更新
        /// </summary>
        public abstract void UpdataDrawCalcPoint();
        #endregion

    }
}
