/*
 * Keeps eleven form-data slots for contact analysis: slot 0 holds the nominal (design) data and
 * slots 1 to 10 hold measured data. For each coordinate mode (rectangular, polar, comparison) it
 * tracks which slot is selected and the overall drawing range. Linking or removing data updates
 * the slot, the pool in ContAnaManager where used, the selection and the range totals, then raises
 * ChangeFormDataLinkEvent. Point queries turn a slot and a mode into points, and comparison mode
 * always reads the nominal slot through the manager's comparison coordinate frame. Comparison
 * results are copied into FormCollationInfo and passed to two draw items, whose ranges come from
 * the nominal bounds or from the deviation extremes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Vector;
using Brasanor.Selrazo.Calc2d.Calc.Common.Constant;
using Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;
using PFEval = Brasanor.Selrazo.Calc2d.PFEval;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
    /// <summary>
    /// データ選択のフォームデータ管理クラス
    /// </summary>
    [Serializable]
    public class FormDataManager
    {
        #region 公開定数

        /// <summary>定義値のデータ番号</summary>
        public const int NominalIndex = 0;

        /// <summary>リンクするデータの最大数</summary>
        public const int FormDataLinkMax = 10;

        #endregion

        #region 公開プロパティ

        /// <summary>コンタクト解析データ管理（プロジェクトファイルなしの場合はnull）オブジェクトを返す</summary>
        [XmlIgnore]
        public ContAnaManager ContAnaManager
        {
            // Null when there is no project file, yet pool linking, removal and the
            // comparison-mode conversions dereference it without a check, so those calls need it
            // set first.
            get { return moContAnaManager; }
            set { moContAnaManager = value; }
        }

        [XmlIgnore]
        public List<FormDataInfo> FormDataInfoList
        {
            // The list index is the slot number: 0 is the nominal, 1 to 10 are measured. Most
            // loops run 0..FormDataLinkMax and so need all eleven entries, which the
            // ContAnaManager constructor adds.
            get { return moFormDataInfoList; }
            set { moFormDataInfoList = value; }
        }

        /// <summary>現在アクティブになっている加工処理の座標モードを返す</summary>
        [XmlIgnore]
        public E_ContAnaCoordinateMode ActiveProcessCoordinateMode
        {
            get { return moActiveProcessCoordinateMode; }
            set
            {
                moActiveProcessCoordinateMode = value;
                // Rebinds SelectFormNumber to one of the three per-mode selection objects, so
                // later reads and writes of SelectFormNumber go to that mode; any mode other than
                // rectangular or polar falls to the comparison selection.
                switch (moActiveProcessCoordinateMode)
                {
                    case E_ContAnaCoordinateMode.RectCoord:
                        CheckSelectFormNumber = CheckRectSelectFormNumber;
                        break;
                    case E_ContAnaCoordinateMode.PolarCoord:
                        CheckSelectFormNumber = CheckPolarSelectFormNumber;
                        break;
                    default:
                        CheckSelectFormNumber = CheckCollationSelectFormNumber;
                        break;
                }
            }
        }

        /// <summary>選択数値を有しているオブジェクトを設定する</summary>
        private CheckInt CheckSelectFormNumber
        {
            // Write-only: in this class only the ActiveProcessCoordinateMode setter and the
            // parameterless constructor choose which object backs SelectFormNumber.
            set { moCheckSelectFormNumber = value; }
        }

        /// <summary>現在の座標モードで選択しているフォームのインデックス</summary>
        [XmlIgnore]
        public int SelectFormNumber
        {
            // The selection field is bound by the constructors (rectangular) and by
            // ActiveProcessCoordinateMode.
            get { return moCheckSelectFormNumber.Data; }
            set { moCheckSelectFormNumber.Data = value; }
        }

        /// <summary>直交座標系で選択しているフォームのインデックス（CheckValueを返す）</summary>
        [NonSerialized]
        private readonly CheckInt moCheckRectSelectFormNumber = new CheckInt(-1, -1, FormDataLinkMax, "");
        /// <summary>
        /// The three per-mode selections are kept apart, so switching modes brings back the slot
        /// last chosen in that mode; a selection is set to -1 when its slot is unlinked.
        /// </summary>
        public CheckInt CheckRectSelectFormNumber
        {
            get { return moCheckRectSelectFormNumber; }
        }

        /// <summary>
        /// XmlSerializer does not write the private CheckInt field, so the selection is saved and
        /// restored as a plain integer through this property; the polar and comparison numbers
        /// follow the same pattern.
        /// </summary>
        [XmlElement(ElementName = "RectSelectFormNumber")]
        public int RectSelectFormNumber
        {
            get { return moCheckRectSelectFormNumber.Data; }
            set { moCheckRectSelectFormNumber.Data = value; }
        }

        /// <summary>極座標系で選択しているフォームのインデックス（CheckValueを返す）</summary>
        [NonSerialized]
        private readonly CheckInt moCheckPolarSelectFormNumber = new CheckInt(-1, -1, FormDataLinkMax, "");
        public CheckInt CheckPolarSelectFormNumber
        {
            get { return moCheckPolarSelectFormNumber; }
        }

        [XmlElement(ElementName = "PolarSelectFormNumber")]
        public int PolarSelectFormNumber
        {
            get { return moCheckPolarSelectFormNumber.Data; }
            set { moCheckPolarSelectFormNumber.Data = value; }
        }

        /// <summary>照合座標系で選択しているフォームのインデックス（CheckValueを返す）</summary>
        [NonSerialized]
        private readonly CheckInt moCheckCollationSelectFormNumber = new CheckInt(-1, -1, FormDataLinkMax, "");
        public CheckInt CheckCollationSelectFormNumber
        {
            get { return moCheckCollationSelectFormNumber; }
        }

        [XmlElement(ElementName = "CollationSelectFormNumber")]
        public int CollationSelectFormNumber
        {
            get { return moCheckCollationSelectFormNumber.Data; }
            set { moCheckCollationSelectFormNumber.Data = value; }
        }

        /// <summary>
        /// 描画するフォームの番号リスト(直交座標系)を返す
        /// </summary>
        /// <returns>描画するフォームの番号リスト</returns>
        public List<int> DisplayFormList()
        {
            // Scans all eleven slots in order, so the result is ascending and may include the
            // nominal slot 0. For example, display flags on for slots 0, 2 and 5, with no point
            // list in 5, give [0, 2].
            List<int> DisplayFormList = new List<int>();

            for (int i = 0; i <= FormDataLinkMax; i++)
            {
                if (FormDataInfoList[i].RectDisplayFlag && FormDataInfoList[i].IsRectPointList)  // 表示フラグがOFFでも全データにリンクされていることがあるため点列の有無も確認する
                {
                    DisplayFormList.Add(i);
                }
            }

            return DisplayFormList;
        }

        /// <summary>
        /// 描画するフォームの番号リスト(極座標系)を返す
        /// </summary>
        /// <returns>描画するフォームの番号リスト</returns>
        public List<int> DisplayPolarList()
        {
            List<int> DisplayPolarList = new List<int>();

            for (int i = 0; i <= FormDataLinkMax; i++)
            {
                // Unlike the rectangular list, presence here is tested with IsPolarFormData
                // instead of a point-list check.
                if (FormDataInfoList[i].PolarDisplayFlag && IsPolarDataPresent(i))
                {
                    DisplayPolarList.Add(i);
                }
            }

            return DisplayPolarList;
        }

        /// <summary>
        /// 描画するフォームの番号リスト(照合座標系)を返す
        /// </summary>
        /// <returns>描画するフォームの番号リスト</returns>
        public List<int> DisplayCollationList()
        {
            List<int> DisplayCollationList = new List<int>();

            // Yields at most one entry: the comparison selection, and only when it is a measured
            // slot (above 0, so -1 and the nominal are left out) and a comparison result is held.
            if (CollationSelectFormNumber > 0 && IsCollationDataPresent())
            {
                DisplayCollationList.Add(CollationSelectFormNumber);
            }

            return DisplayCollationList;
        }

        public bool IsFormDataAvailable(E_ContAnaCoordinateMode eMode)
        {
            // Rectangular and any unlisted mode take the default branch. Rectangular and polar
            // availability depend on the display flags through the display lists, while comparison
            // depends only on a stored result.
            switch (eMode)
            {
                case E_ContAnaCoordinateMode.PolarCoord:
                    return IsPolarFormDataAvailable();

                case E_ContAnaCoordinateMode.Collation:
                    return IsCollationDataPresent();

                default:
                    return IsRectFormDataAvailable();
            }
        }

        /// <summary>現在アクティブな座標モードで選択中のフォームデータの指定インデックスの座標データを返す</summary>
        public IRPoint2d SelectFormPoint(int index)
        {
            return SelectFormPoint(ActiveProcessCoordinateMode, index);
        }

        /// <summary>指定した座標モードで選択中のフォームデータの指定インデックスの座標データを返す</summary>
        public IRPoint2d SelectFormPoint(E_ContAnaCoordinateMode eCoordinateMode, int index)
        {
            // The selection of the given mode, as ActiveProcessCoordinateMode binds it.
            return FormPoint(eCoordinateMode, eCoordinateMode == E_ContAnaCoordinateMode.RectCoord ? RectSelectFormNumber : (eCoordinateMode == E_ContAnaCoordinateMode.PolarCoord ? PolarSelectFormNumber : CollationSelectFormNumber), index);
        }

        /// <summary>現在アクティブな座標モードで指定インデックスのフォームデータの指定インデックスの座標データを返す</summary>
        public IRPoint2d FormPoint(int iFormNumber, int index)
        {
            return FormPoint(ActiveProcessCoordinateMode, iFormNumber, index);
        }

        /// <summary>指定した座標モードで指定インデックスのフォームデータの指定インデックスの座標データを返す</summary>
        public IRPoint2d FormPoint(E_ContAnaCoordinateMode eCoordinateMode, int iFormNumber, int index)
        {
            switch (eCoordinateMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    // Converts the stored Coord1 point into the Coord2 frame on every call, using
                    // that slot's own coordinate info; FormPointList returns the already held
                    // Coord2 list instead.
                    return PointArray_PointArray.CalcCreateC1toC2(FormDataInfoList[iFormNumber].CoordinateInfo.Coord2dInfo(), FormDataInfoList[iFormNumber].Coord1PointList[index]);

                case E_ContAnaCoordinateMode.Collation:
                    // Comparison mode returns the nominal's point in the comparison frame, whatever form
                    // number is passed, matching FormPointList and FormPointLength.
                    return PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.CollationCoordinateInfo.Coord2dInfo(), FormDataInfoList[NominalIndex].Coord1PointList[index]);

                case E_ContAnaCoordinateMode.PolarCoord:
                    // Polar points are returned as stored, with no conversion.
                    return FormDataInfoList[iFormNumber].PolarPointList[index];

                default:
                    // Unknown modes give null, which callers must handle.
                    return null;
            }
        }

        /// <summary>現在アクティブな座標モードで選択中のフォームデータの座標の点列を返す</summary>
        public IRPointArray2d SelectFormPointList()
        {
            return FormPointList(ActiveProcessCoordinateMode, SelectFormNumber);
        }

        /// <summary>現在アクティブな座標モードで指定インデックスのフォームデータの座標の点列を返す</summary>
        public IRPointArray2d FormPointList(int iFormNumber)
        {
            return FormPointList(ActiveProcessCoordinateMode, iFormNumber);
        }

        /// <summary>指定した座標モードで指定インデックスのフォームデータの座標の点列を返す</summary>
        public IRPointArray2d FormPointList(E_ContAnaCoordinateMode eCoordinateMode, int iFormNumber)
        {
            switch (eCoordinateMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    // Returns the slot's held Coord2 list as is; the comparison case below builds
                    // a fresh converted list of nominal points on each call and ignores
                    // iFormNumber.
                    return FormDataInfoList[iFormNumber].Coord2PointList;

                case E_ContAnaCoordinateMode.Collation:
                    return FormDataInfoList[NominalIndex].Coord1ToCoordInfoPointList(ContAnaManager.CollationCoordinateInfo.Coord2dInfo());

                case E_ContAnaCoordinateMode.PolarCoord:
                    return FormDataInfoList[iFormNumber].PolarPointList;

                default:
                    return null;
            }
        }

        /// <summary>指定した座標モードで指定インデックスのフォームデータの座標の点列のサイズを返す</summary>
        public int FormPointLength(E_ContAnaCoordinateMode eCoordinateMode, int iFormNumber)
        {
            switch (eCoordinateMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    // The size comes from the Coord1 list, which is the source of the converted
                    // points FormPoint returns.
                    return FormDataInfoList[iFormNumber].Coord1PointList.Length();

                case E_ContAnaCoordinateMode.Collation:
                    // Index 0 is NominalIndex, so this matches the nominal list used for
                    // comparison points whatever iFormNumber is.
                    return FormDataInfoList[0].Coord1PointList.Length();

                case E_ContAnaCoordinateMode.PolarCoord:
                    return FormDataInfoList[iFormNumber].PolarPointList.Length();

                default:
                    return 0;
            }
        }

        /// <summary>指定した座標モード、インデックスにおける形状データの範囲Rectが返る</summary>
        public RectangleD DataBounds(E_ContAnaCoordinateMode eMode, int index)
        {
            switch (eMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    // Returns the slot's bounds as last stored, with no recalculation; comparison
                    // mode has no per-slot bounds and gets an empty rectangle.
                    return FormDataInfoList[index].RectDataBounds.DataBounds();

                case E_ContAnaCoordinateMode.PolarCoord:
                    return FormDataInfoList[index].PolarDataBounds.DataBounds();

                default:
                    return RectangleD.Empty;
            }
        }

        /// <summary>指定した座標モードにおける全ての形状データの範囲Rectが返る（照合座標系では照合表示モードに従う）</summary>
        public RectangleD DataBounds(E_ContAnaCoordinateMode eMode, E_CollationMode eCollationMode)
        {
            switch (eMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    return RectAllDataBounds.DataBounds();

                case E_ContAnaCoordinateMode.PolarCoord:
                    return PolarAllDataBounds.DataBounds();

                case E_ContAnaCoordinateMode.Collation:
                    // The comparison range depends on the display style: the substantial view uses
                    // the nominal's comparison bounds, and any other style uses the line-view
                    // range built from the deviations.
                    if (eCollationMode == E_CollationMode.SubstantialDraw)
                    {
                        return SubstantialCollationAllDataBounds.DataBounds();
                    }
                    else
                    {
                        return LineCollationAllDataBounds.DataBounds();
                    }

                default:
                    return RectangleD.Empty;
            }
        }

        [XmlElement(ElementName = "RectAllDataBounds")]
        public SerializableDataBounds RectAllDataBounds
        {
            get { return moRectAllDataBounds; }
            set { moRectAllDataBounds = value; }
        }
        /// <summary>フォームデータの直交座標系の全ての形状データの範囲Rectを再計算する</summary>
        public void RecalcRectDataBounds(bool tRecalc)
        {
            // 直交座標系の全ての形状データの範囲Rectを求める
            RectAllDataBounds.Copy(RecalcDataBounds(E_ContAnaCoordinateMode.RectCoord, tRecalc));
            // 描画できるように調整する（小さすぎる値は描画されないため)
            CheckDataBounds(RectAllDataBounds, E_ContAnaCoordinateMode.RectCoord);
            // Listeners are told only after the padding, so they receive a range with nonzero
            // width and height.
            OnDataAreaChange();
        }

        [XmlElement(ElementName = "PolarAllDataBounds")]
        public SerializableDataBounds PolarAllDataBounds
        {
            get { return moPolarAllDataBounds; }
            set { moPolarAllDataBounds = value; }
        }
		/// <summary>フォームデータの極座標系の全ての形状データの範囲Rectを再計算する</summary>
        public void RecalcPolarDataBounds(bool tRecalc)
        {
			// 極座標系の全ての形状データの範囲Rectを求める
			PolarAllDataBounds.Copy(RecalcDataBounds(E_ContAnaCoordinateMode.PolarCoord, tRecalc));
			// 描画できるように調整する（小さすぎる値は描画されないため)
            CheckDataBounds(PolarAllDataBounds, E_ContAnaCoordinateMode.PolarCoord);
            OnDataAreaChange();
        }

        [NonSerialized]
        private readonly SubstantialCollationDrawItem moSubstantialDrawControl = new SubstantialCollationDrawItem();
        /// <summary>照合結果の実質表示の描画管理オブジェクト</summary>
        public SubstantialCollationDrawItem SubstantialDrawControl
        {
            get { return moSubstantialDrawControl; }
        }

        [XmlElement(ElementName = "SubstantialDisplayCond")]
        public CollationDisplayCond SubstantialDisplayCond
        {
            // Only the display conditions of the two draw items are saved through these
            // properties. The draw items come from the field initialisers and are linked to the
            // manager in the constructor and in SerializeAfterProcess.
            get { return moSubstantialDrawControl.DisplayCond; }
            set { moSubstantialDrawControl.DisplayCond = value; }
        }

        [NonSerialized]
        private readonly LineCollationDrawItem moLineDrawControl = new LineCollationDrawItem();
        public LineCollationDrawItem LineDrawControl
        {
            get { return moLineDrawControl; }
        }

        [XmlElement(ElementName = "LineDisplayCond")]
        public CollationDisplayCond LineDisplayCond
        {
            get { return moLineDrawControl.DisplayCond; }
            set { moLineDrawControl.DisplayCond = value; }
        }

        #endregion

        #region イベント定義・発生

        /// <summary>
        /// Raised after every link or unlink in rectangular, polar or comparison mode; it carries
        /// no details, so handlers re-read this object's state.
        /// </summary>
        public event EventHandler<EventArgs> ChangeFormDataLinkEvent;
        private void OnChangeFormDataLink()
        {
            if(ChangeFormDataLinkEvent != null)
            {
                ChangeFormDataLinkEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Public, unlike the other raisers; nothing in this class raises it, so callers signal
        /// visibility changes themselves.
        /// </summary>
        public event EventHandler<EventArgs> ChangeFormVisibleEvent;
        public void OnChangeFormVisible()
        {
            if (ChangeFormVisibleEvent != null)
            {
                ChangeFormVisibleEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised at the end of each of the four total-range recalculations.
        /// </summary>
        public event EventHandler FormDataAreaChanged;
        private void OnDataAreaChange()
        {
            if (FormDataAreaChanged != null)
            {
                FormDataAreaChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region 公開メソッド

        /// <summary>フォームデータのデータリンクを追加(図面フォルダ内の定義値用)する</summary>
        public void AddFormParentDataLink(IFormData oFormData)
        {
            int index;

            // Nominal data always takes slot 0; any other data takes the first free measured slot,
            // and -1 comes back when all ten are in use: then nothing is linked.
            if(oFormData is AbstractNominalData)
            {
                index = NominalIndex;
            }
            else
            {    
                index = EmptyInfoIndexNumber();
            }

            if (index < 0)
            {
                return;
            }

            AddFormParentDataLink(index, oFormData);
        }

        /// <summary>フォームデータのデータリンクを追加(図面フォルダ内のデータ作成用)する</summary>
        public void AddFormParentDataLink(int iIndex, IFormData oFormData)
        {
            // The slot is not checked for being free here; the single-argument overload is the one
            // that picks a free slot. The given slot becomes the rectangular selection.
            RectSelectFormNumber = iIndex;

            // プールスペースへのデータリンクとインデックスを登録（プールスペースへ無い場合は登録される）
            int moLinkFormIndex = ContAnaManager.AddFormData(oFormData);

            // コネクション変数をinfoにリンク
            FormDataInfoList[iIndex].AddConnectionFormData(new PoolFormData(ContAnaManager, moLinkFormIndex));

            // False means each slot's stored bounds are reused and only the overall total is
            // rebuilt.
            RecalcRectDataBounds(false);

            //　Coord2dInfoを利用できないオブジェクトの場合は極座標系を初期化しない。
            if (ContAnaManager.HasPolarCoordInfo(oFormData) == true)
            {
                // Polar linking moves the polar selection to this slot, rebuilds the polar total
                // and raises the link event itself, so that event fires again below.
                AddPolarTransferDataLink(iIndex, ((IPolarCoordInfo)oFormData).PolarCoordinateInfo);
            }

            // アサイン変更を通知
            OnChangeFormDataLink();
            // Unlike the no-pool path, the process list is refreshed here and UpdateFormDataNo is
            // not called, because pool entries are never renumbered.
            ContAnaManager.OnChangeProcessList();

            moTimsLog.Debug("AddFormParentDataLink Index=[" + iIndex + "] Name=(" + oFormData.DisplayNameForTree + ")");
        }

        /// <summary>行トレース用フォームデータのデータリンクを追加(プールスペースにリンクしない)する</summary>
        public void AddFormNoPoolDataLink(FormDataContAna oFormData)
        {
            // With all ten measured slots in use nothing is linked; otherwise the slot is chosen and
            // stored as the selection first, and the later steps index through that selection.
            if (EmptyInfoIndexNumber() < 0)
            {
                return;
            }

            // This is the second call; nothing has changed since the check above, so it returns
            // the same slot.
            RectSelectFormNumber = EmptyInfoIndexNumber();

            // データリンクをinfoにリンク
            FormDataInfoList[RectSelectFormNumber].AddConnectionFormData(new NoPoolFormData(oFormData));

            // No polar link is made on this path, unlike pool linking.
            RecalcRectDataBounds(false);

            // フォームデータの連番を更新
            UpdateFormDataNo();

            // アサイン変更を通知
            OnChangeFormDataLink();

            moTimsLog.Debug("AddFormNoPoolDataLink Index=[" + RectSelectFormNumber + "] Name=(" + oFormData.DisplayNameForTree + ")");
        }

        /// <summary>フォームデータリストの連番を更新</summary>
        private void UpdateFormDataNo()
        {
            // Numbers only no-pool entries, counting from 1 in slot order and skipping pool
            // entries and empty slots. For example, no-pool data in slots 2 and 4 with pool data
            // in slot 3 get numbers 1 and 2.
            int formDataNo = 0;
            foreach (FormDataInfo formDataInfo in FormDataInfoList)
            {
                ConnectionFormDataInfo obj = formDataInfo.ConnectionFormDataInfo;
                if (obj != null)
                {
                    NoPoolFormData formData = obj as NoPoolFormData;
                    if (formData != null)
                    {
                        formDataNo++;
                        ((AbstractFormData)formData.ConnectFormData).FormDataNo = formDataNo;
                    }
                }
            }
        }

        /// <summary>フォームデータのデータリンクを削除</summary>
        public void RemoveFormData(int index)
        {
            // The slot must have a connection. Removal then goes by equality, clearing the first
            // slot in order whose linked object equals this one.
            IFormData oFormData = FormDataInfoList[index].ConnectionFormDataInfo.ConnectFormData;
            RemoveFormData(oFormData);
        }

        /// <summary>フォームデータのデータリンクを削除</summary>
        public void RemoveFormData(IFormData oFormData)
        {
            int iInfoIndex = -1;
            int iParentIndex = -1;

            // IFormDataから削除するInfoIndexを取得
            for (int i = 0; i <= FormDataLinkMax; i++)
            {
                // Only slots with rectangular data are compared, and the loop stops at the first
                // match, so at most one slot is cleared per call.
                if (FormDataInfoList[i].IsRectFormData)
                {
                    if (FormDataInfoList[i].ConnectionFormDataInfo.ConnectFormData.Equals(oFormData))
                    {
                        if (FormDataInfoList[i].ConnectionFormDataInfo is PoolFormData)
                        {
                            // プールスペースデータの親Indexを取得
                            iParentIndex = ((PoolFormData)FormDataInfoList[i].ConnectionFormDataInfo).ParentIndex;
                        }

                        FormDataInfoList[i].RectClear();
                        iInfoIndex = i;

                        moTimsLog.Debug("RemoveFormData Index=[" + iInfoIndex + "] Name=(" + oFormData.DisplayNameForTree + ")");

                        break;
                    }
                }
            }

            // Pool parent indexes above the removed one move down by one. For example, removing
            // parent 2 turns parents 3 and 5 into 2 and 4, while 0 and 1 stay.
            if (iParentIndex != -1)
            {
                //　プールスペースの親Indexを１つスライドする
                for (int i = 0; i <= FormDataLinkMax; i++)
                {
                    if (FormDataInfoList[i].IsRectFormData)
                    {
                        if (FormDataInfoList[i].ConnectionFormDataInfo is PoolFormData)
                        {
                            if (iParentIndex < ((PoolFormData)FormDataInfoList[i].ConnectionFormDataInfo).ParentIndex)
                            {
                                ((PoolFormData)FormDataInfoList[i].ConnectionFormDataInfo).ParentIndex--;
                            }
                        }
                    }
                }
            }

            // When no slot matched, iInfoIndex is -1, which equals the selection only when it is
            // already empty.
            if (iInfoIndex == RectSelectFormNumber)
            {
                RectSelectFormNumber = -1;
            }

            // Delete後に抄きが残っている場合は、位置調整を行う
            ContAnaManager.AngleBasePointManager.FormDeleteCheck();

            RecalcRectDataBounds(false);
            // The polar total is rebuilt too, because RecalcDataBounds skips any slot without
            // rectangular data in both modes, so the cleared slot drops out of the polar range as
            // well.
            RecalcPolarDataBounds(false);

            // フォームデータの連番を更新
            UpdateFormDataNo();

            // アサイン変更を通知
            OnChangeFormDataLink();
        }

        /// <summary>定義値の設計プロファイル情報を返す</summary>
        public PFEval.Element.DesignProfileInfo DesignProfileInfo()
        {
            PFEval.Element.DesignProfileInfo info = null;
            // Slot 0 needs a connection. When its object is not nominal-type data, no profile is
            // built and null is returned.
            AbstractNominalData obj = FormDataInfoList[NominalIndex].ConnectionFormDataInfo.ConnectFormData as AbstractNominalData;
            if (obj != null)
            {
                //　セグメント情報
                PFEval.Element.PFEvalSegmentInfo[] seg = new PFEval.Element.PFEvalSegmentInfo[obj.Segments.Count];
                for (int i = 0; i < obj.Segments.Count; i++)
                {
                    PFEval.Element.ComparisonType cType = PFEval.Element.ComparisonType.Normal;
                    // Direction types not listed here keep the Normal default set above.
                    switch (obj.Segments[i].CollationCond.CollationDirCond.Type)
                    {
                        case CollationDirCond.E_CollationDirType.NormalDir:
                            cType = PFEval.Element.ComparisonType.Normal;
                            break;
                        case CollationDirCond.E_CollationDirType.XaxisDir:
                            cType = PFEval.Element.ComparisonType.XAxis;
                            break;
                        case CollationDirCond.E_CollationDirType.ZaxisDir:
                            cType = PFEval.Element.ComparisonType.ZAxis;
                            break;
                        case CollationDirCond.E_CollationDirType.VectorDir:
                            cType = PFEval.Element.ComparisonType.Vector;
                            break;
                    }

                    seg[i] = new PFEval.Element.PFEvalSegmentInfo(obj.Segments[i].IsContinuous,
                                                                      obj.Segments[i].StartIndex,
                                                                      obj.Segments[i].EndIndex,
                                                                      cType,
                                                                      obj.Segments[i].CollationCond.CollationDirCond.Upper,
                                                                      obj.Segments[i].CollationCond.CollationDirCond.Lower,
                                                                      obj.Segments[i].CollationCond.CollationDirCond.EffectRange);
                }

                // Creates one evaluation point per nominal point. Each point and its evaluation
                // direction are converted with the nominal slot's coordinate info, and PointData
                // is indexed alongside PointList, so it must be at least as long.
                PFEval.Element.PFEvalPointArray2d eval = new PFEval.Element.PFEvalPointArray2d(obj.PointList.Length());

                for (int i = 0; i < obj.PointList.Length(); i++)
                {
                    eval.Point(i).Set(PointArray_PointArray.CalcCreateC1toC2(FormDataInfoList[NominalIndex].CoordinateInfo.Coord2dInfo(), obj.PointList[i]));
                    eval.Point(i).RWEvalDirection.Set(Vector_Vector.CalcCreateC1toC2(FormDataInfoList[NominalIndex].CoordinateInfo.Coord2dInfo(), obj.PointData[i].EvalDirection));
                }
                info = new PFEval.Element.DesignProfileInfo(eval, seg);
            }

            return info;
        }

        /// <summary>現在保持している座標情報リストを画面側で利用できる座標情報リストに変換する</summary>
        public void FormCoordinateInfoToFormDataInfoList(FormCoordinateInfo oFormCoordinateInfo)
        {
            for (int i = 0; i <= FormDataLinkMax; i++)
            {
                // Copies into the existing objects of all eleven slots, so both lists need at
                // least eleven entries.
                FormDataInfoList[i].CoordinateInfo.Copy(oFormCoordinateInfo.CoordinateInfoList[i]);
            }
        }

        /// <summary>画面側で利用できる座標情報リストを現在保持している座標情報のリストに変換する</summary>
        public void FormDataInfoListToFormCoordinateInfo(FormCoordinateInfo oFormCoordinateInfo)
        {
            for (int i = 0; i <= FormDataLinkMax; i++)
            {
                oFormCoordinateInfo.CoordinateInfoList[i].Copy(FormDataInfoList[i].CoordinateInfo);
            }
        }

        /// <summary>もし未使用FormDataInfoIndexがあればその番号を返す（無ければ－１）</summary>
        public int EmptyInfoIndexNumber()
        {
            // リストの0番目は定義値のため、リストの1から開始する
            for (int i = 1; i <= FormDataLinkMax; i++)
            {
                // Returns the lowest free measured slot. For example, with slots 1 and 2 used and
                // 3 free, it returns 3.
                if (FormDataInfoList[i].IsRectFormData == false)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>設計値データがリンクされているかを返す</summary>
        public bool IsDesignDataPresent
        {
            get
            {
                return FormDataInfoList[NominalIndex].IsRectFormData;
            }
        }

        /// <summary>定義値以外の計測値データがリンクされており、表示されているかを返す</summary>
        public bool IsRectMeasDataAvailable
        {
            get
            {
                // Needs the display flag but, unlike DisplayFormList, not a point list, so a
                // visible linked slot without points still counts.
                for (int i = 1; i <= FormDataLinkMax; i++)
                {
                    if (FormDataInfoList[i].IsRectFormData && FormDataInfoList[i].RectDisplayFlag)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        #endregion

        #region 非公開メソッド・プロパティ

        private bool IsRectFormDataAvailable()
        {
            // Builds the whole display list only to test for at least one entry.
            return DisplayFormList().Count > 0;
        }

        /// <summary>指定した座標モードで表示中の全ての形状データの範囲を求める</summary>
        private SerializableDataBounds RecalcDataBounds(E_ContAnaCoordinateMode eMode, bool tRecalc)
        {
            // Collects the X and Z of both corners of each included slot, and min and max give
            // their union. For example, slots spanning X 0..10, Z -1..2 and X 5..20, Z 0..4 give X
            // 0..20, Z -1..4.
            MaxMinAverage oXRange = new MaxMinAverage();
            MaxMinAverage oZRange = new MaxMinAverage();

            foreach (FormDataInfo info in FormDataInfoList)
            {
                // Slots without rectangular data are skipped in both modes, so polar data on its
                // own never adds to the range.
                if (!info.IsRectFormData)
                {
                    continue;
                }

                SerializableDataBounds oBounds;
                switch (eMode)
                {
                    case E_ContAnaCoordinateMode.RectCoord:
                        if (!info.RectDisplayFlag)
                        {
                            continue;
                        }
                        // With tRecalc the slot's own bounds are recomputed first; otherwise the
                        // stored bounds are used.
                        if (tRecalc)
                        {
                            info.RecalcRectDataBounds();
                        }
                        oBounds = info.RectDataBounds;
                        break;

                    case E_ContAnaCoordinateMode.PolarCoord:
                        if (!info.PolarDisplayFlag)
                        {
                            continue;
                        }
                        if (tRecalc)
                        {
                            info.RecalcPolarDataBounds();
                        }
                        oBounds = info.PolarDataBounds;
                        break;

                    default:
                        // Comparison and other modes add nothing, which leaves the result at its
                        // initial state.
                        continue;
                }

                // A linked slot with no extent is left out so it does not widen the range.
                if (oBounds.DataBounds().IsEmpty)
                {
                    continue;
                }

                oXRange.SetData(oBounds.StartPoint.X);
                oXRange.SetData(oBounds.EndPoint.X);
                oZRange.SetData(oBounds.StartPoint.Z);
                oZRange.SetData(oBounds.EndPoint.Z);
            }

            SerializableDataBounds result = new SerializableDataBounds();
            // With nothing collected, the freshly constructed bounds are returned unchanged, and
            // the caller then pads them through CheckDataBounds.
            if (oXRange.Counter > 0 && oZRange.Counter > 0)
            {
                result.StartPoint.X = oXRange.Min();
                result.StartPoint.Z = oZRange.Min();
                result.EndPoint.X = oXRange.Max();
                result.EndPoint.Z = oZRange.Max();
            }

            return result;
        }

        /// <summary>極座標データリンクを追加する</summary>
        public void AddPolarDataLink(int iInfoIndex, PolarCoordinateInfo oPolarCoordinateInfo)
        {
            // Uses PolarAddData, while the transfer variant uses PolarLinkData. Otherwise both
            // follow the same steps: select the slot, rebuild the polar total from stored per-slot
            // bounds, notify and log.
            FormDataInfoList[iInfoIndex].PolarAddData(oPolarCoordinateInfo);
            PolarSelectFormNumber = iInfoIndex;

            // フォームデータの範囲を再計算する
            RecalcPolarDataBounds(false);

            // アサイン変更を通知
            OnChangeFormDataLink();

            moTimsLog.Debug("AddPolarDataLink Index=[" + iInfoIndex + "]");
        }

        /// <summary>極座標データリンクを追加する（アサイン追加時は呼び出さない）</summary>
        public void AddPolarTransferDataLink(int iInfoIndex, PolarCoordinateInfo oPolarCoordinateInfo)
        {
            // AddFormParentDataLink calls this variant when the linked data carries polar
            // coordinate info.
            FormDataInfoList[iInfoIndex].PolarLinkData(oPolarCoordinateInfo);
            PolarSelectFormNumber = iInfoIndex;

            // フォームデータの範囲を再計算する
            RecalcPolarDataBounds(false);

            // アサイン変更を通知
            OnChangeFormDataLink();

            moTimsLog.Debug("AddPolarTransferDataLink Index=[" + iInfoIndex + "]");
        }

        /// <summary>極座標データリンクを削除</summary>
        public void RemovePolarDataLink(int iInfoIndex)
        {
            // 極座標系の場合は、極座標系リンクデータを消したのみで、直交座標系リンクデータ等はそのまま
            FormDataInfoList[iInfoIndex].PolarClear();
            if (iInfoIndex == PolarSelectFormNumber)
            {
                PolarSelectFormNumber = -1;
            }

            RecalcPolarDataBounds(false);

            // アサイン変更を通知
            OnChangeFormDataLink();

            moTimsLog.Debug("RemovePolarDataLink Index=[" + iInfoIndex + "]");
        }

        public bool IsPolarDataPresent(int iInfoIndex)
        {
            return FormDataInfoList[iInfoIndex].IsPolarFormData;
        }

        private bool IsPolarFormDataAvailable()
        {
            return DisplayPolarList().Count > 0;
        }

        /// <summary>照合結果の形状データリンクを追加する</summary>
        public void AddCollationDataLink(int iInfoIndex, FormCollationInfo oFormCollationInfo)
        {
            // UpdateCollationData raises no link event, so only adding a result notifies
            // listeners, not updating it.
            UpdateCollationData(iInfoIndex, oFormCollationInfo);

            // アサイン変更を通知
            OnChangeFormDataLink();
        }

        /// <summary>照合結果の形状データリンクを更新</summary>
        public void UpdateCollationData(int iInfoIndex, FormCollationInfo oFormCollationInfo)
        {
            // The slot is only recorded as the comparison selection; the result itself is kept
            // once in FormCollationInfo, not per slot.
            CollationSelectFormNumber = iInfoIndex;

            // 照合結果情報をフォームデータの情報リストに登録
            FormCollationInfo.Copy(oFormCollationInfo);
            // Both draw items receive the result as it stands in FormCollationInfo after the copy,
            // not the argument's object.
            SubstantialDrawControl.ResultData = FormCollationInfo.ComparisonResult;
            LineDrawControl.ResultData = FormCollationInfo.ComparisonResult;
            
            // フォームデータの範囲を再計算する
            RecalcSubstantialCollationDataBounds(true);
            // Both ranges recompute the nominal's comparison bounds when their conditions hold,
            // with the substantial view first.
            RecalcLineCollationDataBounds(true);
        }

        /// <summary>照合結果の形状データリンクを削除する</summary>
        public void RemoveCollationDataLink()
        {
            // Clears the data before resetting the selection; the range rebuild inside
            // ClearCollationData passes false, so no per-slot bounds are recomputed.
            ClearCollationData();
            CollationSelectFormNumber = -1;

            // アサイン変更を通知
            OnChangeFormDataLink();
        }

        /// <summary>照合結果の形状データをクリアする</summary>
        public void ClearCollationData()
        {
            // 照合結果情報を初期化
            FormCollationInfo.Clear();
            // Draw data is deleted before the ranges are rebuilt, so once the draw items hold no
            // result, both ranges fall back to padded default bounds.
            SubstantialDrawControl.DeleteData();
            LineDrawControl.DeleteData();

            // フォームデータの範囲を再計算する
            RecalcSubstantialCollationDataBounds(false);
            RecalcLineCollationDataBounds(false);
        }

        /// <summary>照合結果の表示用の形状データがリンクされているかを返す</summary>
        /// <returns>表示用の形状データがリンクされているフラグ</returns>
        public bool IsCollationDataPresent()
        {
            if (FormCollationInfo.ComparisonResult != null)
            {
                return true;
            }

            return false;
        }

        [XmlElement(ElementName = "SubstantialCollationAllDataBounds")]
        public SerializableDataBounds SubstantialCollationAllDataBounds
        {
            get { return moSubstantialCollationAllDataBounds; }
            set { moSubstantialCollationAllDataBounds = value; }
        }

        /// <summary>照合結果の実質表示の一連のデータの範囲Rectを再計算する</summary>
        public void RecalcSubstantialCollationDataBounds(bool tRecalc)
        {
            SerializableDataBounds temp = new SerializableDataBounds();
            // Needs both a linked nominal and a result in the draw item; otherwise the new default
            // bounds are stored and then padded.
            if (IsDesignDataPresent && SubstantialDrawControl.ResultData != null)
            {
                if (tRecalc)
                {
                    // The nominal's comparison bounds are computed in the manager's comparison
                    // frame, the same frame FormPoint uses for comparison points.
                    FormDataInfoList[NominalIndex].RecalcCollationDataBounds(ContAnaManager.CollationCoordinateInfo.Coord2dInfo());
                }
                temp.Copy(FormDataInfoList[NominalIndex].CollationDataBounds);
            }

            SubstantialCollationAllDataBounds.Copy(temp);

            // 直交座標や極座標同様CheckDataBoundsを行い描画できるようにする
            CheckDataBounds(SubstantialCollationAllDataBounds, E_ContAnaCoordinateMode.Collation);
            OnDataAreaChange();
        }

        [XmlElement(ElementName = "LineCollationAllDataBounds")]
        public SerializableDataBounds LineCollationAllDataBounds
        {
            get { return moLineCollationAllDataBounds; }
            set { moLineCollationAllDataBounds = value; }
        }

        /// <summary>照合結果の線表示の一連のデータの範囲Rectを再計算する</summary>
        public void RecalcLineCollationDataBounds(bool tRecalc)
        {
            SerializableDataBounds temp = new SerializableDataBounds();
            if (IsDesignDataPresent && LineDrawControl.ResultData != null)
            {
                if (tRecalc)
                {
                    FormDataInfoList[NominalIndex].RecalcCollationDataBounds(ContAnaManager.CollationCoordinateInfo.Coord2dInfo());
                }
                
                // The line view plots deviation along the nominal. X spans the point count times
                // the draw pitch, and Z spans plus and minus the largest deviation magnitude.
                SerializableDataBounds oDataBounds = new SerializableDataBounds();
                // 偏差の最小値と最大値を取得。
                double DeviationPositiveMax = Math.Abs(FormCollationInfo.MaxDeviation);
                double DeviationNegativeMax = Math.Abs(FormCollationInfo.MinDeviation);
                // Z方向の偏差の大きさを表示範囲に追加
                int formDataLength = 
                    FormPointLength(E_ContAnaCoordinateMode.RectCoord, NominalIndex);
                // For example, 200 nominal points with a pitch of 0.5 give EndPoint.X = 100. The
                // pitch comes from the display condition and receives the count as its argument.
                oDataBounds.EndPoint.X = formDataLength
                    * ContAnaManager.FormDisplayCollationCond.GetRecalcDrawLinePitch(
                    formDataLength);
                // 偏差が0の場合も描画領域を作り、パス描画を行う。0の場合、Y方向に0.1([mm])だけずらしたパスを描画する

                if(JudgeConstant.IsZero(Math.Abs(DeviationPositiveMax)) && JudgeConstant.IsZero(Math.Abs(DeviationNegativeMax)))
                {
                    // When both deviations are zero, a band of 0.1 each way is still made so the
                    // path has an area to draw in.
                    oDataBounds.StartPoint.Z += 0.1;
                    oDataBounds.EndPoint.Z -= 0.1;
                }
                else if(DeviationPositiveMax > DeviationNegativeMax)
                {
                    // The larger magnitude sets a symmetric band. For example, a maximum of 0.03
                    // and a minimum of -0.05 give 0.05, so StartPoint.Z rises by 0.05 and
                    // EndPoint.Z falls by 0.05.
                    oDataBounds.StartPoint.Z += DeviationPositiveMax;
                    oDataBounds.EndPoint.Z -= DeviationPositiveMax;
                }
                else
                {
                    oDataBounds.StartPoint.Z += DeviationNegativeMax;
                    oDataBounds.EndPoint.Z -= DeviationNegativeMax;
                }

                temp.Copy(oDataBounds);
            }

            LineCollationAllDataBounds.Copy(temp);

            // 直交座標や極座標同様CheckDataBoundsを行い描画できるようにする
            CheckDataBounds(LineCollationAllDataBounds, E_ContAnaCoordinateMode.Collation);
            OnDataAreaChange();
        }

        /// <summary>データの範囲が小さい時の補完（描画の不具合を防ぐ）</summary>
        private void CheckDataBounds(SerializableDataBounds oRect, E_ContAnaCoordinateMode eCoordinateMode)
        {
            // Y方向で2点が同じ値になっていると、枠を描けないので、補完する
            RectangleD tmp = oRect.DataBounds();
            // The comparison is exact: only a fully flat range is padded, and any nonzero height,
            // however small, is kept.
            if (tmp.Height == 0.0)
            {
                oRect.StartPoint.Z -= 0.1;
                oRect.EndPoint.Z += 0.1;
            }

            // X方向で2点が同じ値になっていると、枠を描けないので、補完する
            if (oRect.DataBounds().Width == 0.0)
            {
                // 極座標系の場合は補正値に単位に角度[度]で使用し、途中でラジアンに変換する
                if (eCoordinateMode == E_ContAnaCoordinateMode.PolarCoord)
                {
                    // Polar X is held in radians, so the pad of 0.1 is given in degrees and
                    // converted. For example, a single angle a becomes a-0.1° to a+0.1°, expressed
                    // in radians.
                    oRect.StartPoint.X -= UnitChange.DegreeToRadian(0.1);
                    oRect.EndPoint.X += UnitChange.DegreeToRadian(0.1);    
                }
                else
                {
                    // For example, when every point is at X = 5, the width becomes 4.9 to 5.1.
                    oRect.StartPoint.X -= 0.1;
                    oRect.EndPoint.X += 0.1;
                }                
            }
        }

        #endregion
        
        #region private変数/プロパティ

        /// <summary>
        /// XmlSerializer writes these totals through the public XmlElement properties above;
        /// [NonSerialized] affects only binary serialization.
        /// </summary>
        [NonSerialized]
        private SerializableDataBounds moRectAllDataBounds = new SerializableDataBounds();

        [NonSerialized]
        private SerializableDataBounds moPolarAllDataBounds = new SerializableDataBounds();

        [NonSerialized]
        private SerializableDataBounds moSubstantialCollationAllDataBounds = new SerializableDataBounds();

        [NonSerialized]
        private SerializableDataBounds moLineCollationAllDataBounds = new SerializableDataBounds();

        #endregion

        #region 公開変数/プロパティ

        /// <summary>
        /// The ContAnaManager constructor fills this with eleven slots; the parameterless
        /// constructor leaves it empty.
        /// </summary>
        private List<FormDataInfo> moFormDataInfoList = new List<FormDataInfo>();

        /// <summary>加工処理で現在選択されている処理が利用している座標モードを保持</summary>
        private E_ContAnaCoordinateMode moActiveProcessCoordinateMode;

        /// <summary>現在の座標モードの選択数値を有しているオブジェクト</summary>
        [NonSerialized]
        private CheckInt moCheckSelectFormNumber;
    
        /// <summary>照合結果の形状データの情報を保持</summary>
        private FormCollationInfo moFormCollationInfo = new FormCollationInfo();
        /// <summary>
        /// Marked XmlIgnore, so XmlSerializer does not write the comparison result;
        /// SerializeAfterProcess reattaches it to the draw items only when a result is present.
        /// </summary>
        [XmlIgnore]
        public FormCollationInfo FormCollationInfo
        {
            get { return moFormCollationInfo; }
            set { moFormCollationInfo = value; }
        }

        /// <summary>コンタクト解析データ管理オブジェクト</summary>
        private ContAnaManager moContAnaManager;

        #endregion

        #region インスタンス初期化
        /// <summary>通常のインスタンスの初期化時に使用する</summary>
        public FormDataManager()
        {
            // Binds the rectangular selection by default. The ActiveProcessCoordinateMode setter
            // does not run here, so the field's default mode value does not change the binding.
            CheckSelectFormNumber = CheckRectSelectFormNumber;
        }

        /// <summary> INSTANCE GENERATION PROCESSING </summary>
        public FormDataManager(ContAnaManager oContAnaManager)
            : this()
        {
            // Both draw items need the manager as well; then the eleven slots, 0 to
            // FormDataLinkMax, are created empty.
            ContAnaManager = oContAnaManager;

            SubstantialDrawControl.Manager = oContAnaManager;
            LineDrawControl.Manager = oContAnaManager;
            for (int i = 0; i <= FormDataLinkMax; i++)
            {
                FormDataInfoList.Add(new FormDataInfo());
            }
        }
        #endregion

        #region 外部ファイルIN/OUT

        /// <summary>コンタクト解析データ入出力時に実行</summary>
        public void CheckData()
        {
            // Runs CheckData on all eleven slots, then on the four totals, the comparison info and
            // both draw items.
            for (int i = 0; i <= FormDataLinkMax; i++)
            {
                FormDataInfoList[i].CheckData();
            }

            RectAllDataBounds.CheckData();
            PolarAllDataBounds.CheckData();
            SubstantialCollationAllDataBounds.CheckData();
            LineCollationAllDataBounds.CheckData();

            FormCollationInfo.CheckData();

            SubstantialDrawControl.CheckData();
            LineDrawControl.CheckData();
        }
        #endregion

        #region コンタクト解析データのSerialize/Deserialize処理

        public void SerializePreProcess()
        {
            foreach (FormDataInfo info in FormDataInfoList)
            {
                info.SerializePreProcess();
            }
        }

        public void SerializeAfterProcess(ContAnaManager oContAnaManager)
        {
            // Restores the links that are not stored: the manager, each draw item's manager and
            // each slot's manager-dependent state.
            ContAnaManager = oContAnaManager;

            SubstantialDrawControl.Manager = oContAnaManager;
            LineDrawControl.Manager = oContAnaManager;

            foreach (FormDataInfo info in FormDataInfoList)
            {
                info.SerializeAfterProcess(oContAnaManager);
            }

            // FormCollationInfoのSerializeAfterProcessの代わり
            if (FormCollationInfo.ComparisonResult != null)
            {
                // Draw-item result data is not saved, so it is reattached from FormCollationInfo
                // when a result exists.
                SubstantialDrawControl.ResultData = FormCollationInfo.ComparisonResult;
                LineDrawControl.ResultData = FormCollationInfo.ComparisonResult;
            }

            // フォームデータの連番を更新
            UpdateFormDataNo();
        }

        #endregion

        #region システム共通処理変数退避領域
        /// <summary>
        /// A single logger shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly TimsLogger moTimsLog
            = TimsLogger.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion
    }
}
