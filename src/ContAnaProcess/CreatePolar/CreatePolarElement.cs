/*
 * Creates polar-coordinate data for a contour-analysis form: it turns input points into
 * angle/radius pairs, shifts their angles according to an angle-range setting, and can work out
 * index ranges to highlight. CalcARData converts the points, adds an angle offset, and in auto
 * mode asks CalcPhaseShiftValue for a shift of 0 or ±2π judged against the angle bounds of the
 * other polar forms. ProcessExecute runs Execute and then, when the highlighting option is on,
 * calls StartEndPoint. StartEndPoint validates the calc-point buffer, clips the scope index lists
 * to the polar range, splits them at discontinuities and merges overlaps. The conditions live in
 * wrapper objects behind XML-tagged properties and are kept in step with the stored defaults by
 * the constructor, Copy and SaveDefault.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange;
using Brasanor.Selrazo.Tims.ContAna.CalcProcess.CalcPolarPoint;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar
{
    /// <summary>
    /// The backing fields are marked NonSerialized, so binary serialization skips them. The public
    /// properties tagged with XmlElement carry the conditions when serialized as XML.
    /// </summary>
    [Serializable()]
    public abstract class CreatePolarElement : CalcParameterElement
    {

        /// <summary>
        /// 位相ずれタイプのチェッククラス
        /// </summary>
        public CheckEnum<E_PhaseShiftType> CheckPhaseShiftType { get { return moCheckPhaseShiftType; } }

        /// <summary>
        /// 位相ずれタイプ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "PhaseShiftType")]
        public E_PhaseShiftType PhaseShiftType
        {
            get
            {
                // The value lives in a CheckEnum wrapper, which starts at None (0); the other
                // members are Angle1 = 360 and Angle2 = -360.
                return moCheckPhaseShiftType.Data;
            }

            set
            {
                moCheckPhaseShiftType.Data = value;
            }
        }

        /// <summary>
        /// 極座標情報
        /// </summary>
        public PolarCoordinateInfo ResultPolarCoordinateInfo
        {
            // There is no setter, so Copy and CheckData always work on the same instance, which
            // the field initializer creates.
            get { return moResultPolarCoordinateInfo; }
        }

        /// <summary>
        /// 角度レンジ条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "AngleRangeCond")]
        public AngleRangeCond AngleRangeCond
        {
            get { return moAngleRangeCond; }

            // Replaces the whole condition object; Copy, by contrast, copies values into the
            // existing instance.
            set { moAngleRangeCond = value; }
        }

        /// <summary>
        /// 極座標原点オフセット_オプションフラグ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "PolarCoordOffSetOptionFlag")]
        public bool PolarCoordOffSetOptionFlag
        {
            // CalcARData writes this flag on every run: true only for AngleRangeOption.
            // CheckContOption reads it to decide whether the offset option is required.
            get { return moCheckPolarCoordOffSetOption.Data; }

            set { moCheckPolarCoordOffSetOption.Data = value; }
        }

        /// <summary>
        /// 極座標新規作成処理_計算条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CreatePolarCond")]
        public CreatePolarCond CreatePolarCond
        {
            get { return moCreatePolarCond; }

            set { moCreatePolarCond = value; }
        }


        /// <summary>
        /// 極座標計算範囲ハイライトオプションフラグ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "PolarCalcRangeHighlightingOptionFlag")]
        public bool PolarCalcRangeHighlightingOptionFlag
        {
            // StartEndPoint sets this flag from whether any highlight range was found;
            // CheckContOption reads it.
            get { return moCheckPolarCalcRangeHighlightingOptionFlag.Data; }

            set { moCheckPolarCalcRangeHighlightingOptionFlag.Data = value; }
        }

        /// <summary>
        /// 極座標計算範囲スタート・エンドポイント取得するのデータチェック
        /// </summary>
        /// <returns></returns>
        private bool PolarHighlightingDateChack()
        {
            // Returns true only for CreatePolarDetail or TransferPolar processes whose slot 0 has
            // a process element and whose slot 1 implements IFormScopeAllResult. For those types
            // the calc-point list must hold at least two entries.
            bool ReultType = true;

            if (ProcessType == E_ContAnaProcessType.CreatePolarDetail ||
                ProcessType == E_ContAnaProcessType.TransferPolar)
            {
                // StartEndPoint and GetElementBuffer dereference this element, so a null here must
                // stop the highlight calculation.
                if (CalcPointBuffer.CalcPointList[0].ProcessElement == null)
                {
                    ReultType = false;
                }

                // Slot 1 supplies MinIndex/MaxIndex for the polar range, so it must be a scope-all
                // result.
                if (!(CalcPointBuffer.CalcPointList[1] is IFormScopeAllResult))
                {
                    ReultType = false;
                }
            }
            else
            {
                ReultType = false;
            }

            return ReultType;
        }

        /// <summary>
        /// StartIndex。EndIndex Sort
        /// </summary>
        /// <param name="oInList"></param>
        /// <returns></returns>
        private List<PolarHighlightingCond> SortStartEndPointList(List<PolarHighlightingCond> oInList)
        {
            // The list is copied, so the caller's ordering is untouched. The entries are still the
            // same objects, though, because MergeStartEndPointList assigns to their EndIndex
            // through the list indexer, which only compiles for reference types.
            List<PolarHighlightingCond> oResultList = new List<PolarHighlightingCond>(oInList);
            PolarHighlightingCond temp;

            // Exchange sort on StartIndex, ascending and not stable. Example: starts 5,2,8 → i=0
            // swaps 5 and 2 giving 2,5,8; no later comparison swaps.
            for (int i = 0; i < oResultList.Count - 1; i++)
            {
                for (int j = i + 1; j < oResultList.Count; j++)
                {
                    if (oResultList[i].StartIndex > oResultList[j].StartIndex)
                    {
                        temp = oResultList[i];
                        oResultList[i] = oResultList[j];
                        oResultList[j] = temp;
                    }
                }
            }

            return oResultList;
        }

        /// <summary>
        /// StartIndex EndIndex Mergeする
        /// </summary>
        /// <param name="oInList"></param>
        /// <returns></returns>
        private List<PolarHighlightingCond> MergeStartEndPointList(List<PolarHighlightingCond> oInList)
        {
            // Sorting first guarantees that any range overlapping entry i appears after it, so one
            // forward pass can absorb overlaps.
            List<PolarHighlightingCond> oResultList = SortStartEndPointList(oInList);
            // oFlagList[j] becomes true once entry j has been absorbed into an earlier entry;
            // absorbed entries are removed at the end.
            List<bool> oFlagList = new List<bool>();

            for (int i = 0; i < oResultList.Count; i++)
            {
                oFlagList.Add(false);
            }

            for (int i = 0; i < oResultList.Count - 1; i++)
            {
                for (int j = i + 1; j < oResultList.Count; j++)
                {
                    // Ranges merge only when the later start is at or before the current end, so
                    // 0..3 and 4..6 stay separate while 0..3 and 3..6 merge.
                    if (!oFlagList[j] &&
                        oResultList[j].StartIndex <= oResultList[i].EndIndex)
                    {
                        if (oResultList[j].EndIndex <= oResultList[i].EndIndex)
                        {
                            oFlagList[j] = true;
                        }
                        else
                        {
                            // The current end grows during the inner loop, so later entries are
                            // compared against the widened end and chains collapse. Example: 0..3,
                            // 2..6, 5..9, 12..14 → entry 0 grows to 0..6, then 0..9, and 12..14
                            // stays separate.
                            oResultList[i].EndIndex = oResultList[j].EndIndex;
                            oFlagList[j] = true;
                        }
                    }
                }
            }

            // Removes from the back so that earlier indices stay valid. Index 0 is never flagged
            // because j starts at i+1, so the loop stops at 1.
            for (int i = oFlagList.Count - 1; i >= 1; i--)
            {
                if (oFlagList[i])
                {
                    oResultList.RemoveAt(i);
                }
            }

            return oResultList;
        }

        /// <summary>
        /// 極座標スタート・エンドインデックスを計算する(Discontinuity計算)
        /// </summary>
        /// <param name="iStartIndex"></param>
        /// <param name="iEndIndex"></param>
        /// <returns></returns>
        private PolarHighlightingCond DiscontinuitySplit(int iStartIndex, int iEndIndex)
        {
            // Builds a single range; all splitting decisions are made by
            // HighlightingDiscontinuitySplit.
            return new PolarHighlightingCond()
            {
                StartIndex = iStartIndex,
                EndIndex = iEndIndex
            };
        }

        /// <summary>
        /// 極座標スタート・エンドインデックスを計算する(Discontinuity処理)
        /// </summary>
        /// <param name="oPolarHighlightingCond"></param>
        /// <param name="oDisList"></param>
        /// <returns></returns>
        private List<PolarHighlightingCond> HighlightingDiscontinuitySplit(PolarHighlightingCond oPolarHighlightingCond, List<int> oDisList)
        {
            // Splits one range at every discontinuity index that lies strictly inside it; a
            // discontinuity equal to the start or end causes no split.
            List<PolarHighlightingCond> oRe = new List<PolarHighlightingCond>();

            if (oDisList.Count == 0)
            {
                oRe.Add(oPolarHighlightingCond);
            }
            else
            {
                // irec is the start of the piece still open; BFalg records that at least one split
                // has happened and the tail piece is still unclosed.
                int irec = oPolarHighlightingCond.StartIndex;
                bool BFalg = false;
                for (int i = 0; i < oDisList.Count; i++)
                {
                    if (oDisList[i] > oPolarHighlightingCond.StartIndex
                        && oDisList[i] < oPolarHighlightingCond.EndIndex)
                    {
                        // The piece before the discontinuity ends one index earlier, and the next
                        // piece starts at the discontinuity itself. Example: range 0..10 with
                        // discontinuities 4,7 → 0..3, 4..6, and after the loop 7..10.
                        oRe.Add(DiscontinuitySplit(irec, oDisList[i] - 1));
                        BFalg = true;
                        irec = oDisList[i];
                    }
                    else if (BFalg)
                    {
                        // A discontinuity outside the range that follows a split closes the open
                        // tail at the range end right away.
                        oRe.Add(DiscontinuitySplit(irec, oPolarHighlightingCond.EndIndex));
                        BFalg = false;
                    }
                }

                if (BFalg)
                {
                    // Closes the last piece when the list ran out while a split piece was still
                    // open.
                    oRe.Add(DiscontinuitySplit(irec, oPolarHighlightingCond.EndIndex));
                }

                if (oRe.Count == 0)
                { // Nothing Process and Add OriginalData
                    // No discontinuity fell inside, so the range comes back unchanged.
                    oRe.Add(oPolarHighlightingCond);
                }
            }

            return oRe;
        }

        /// <summary>
        /// 極座標スタート・エンドインデックスを計算する
        /// </summary>
        /// <param name="oStartEndIndexList">データベーススタート・エンドインデックスリスト</param>
        /// <param name="iPolarStartIndex">極座標計算スタートインデックス</param>
        /// <param name="iPolarEndIndex">極座標計算エンドインデックス</param>
        /// <returns></returns>
        private List<PolarHighlightingCond> StartEndPointCalc(List<int[]> oStartEndIndexList, int iPolarStartIndex, int iPolarEndIndex)
        {
            // Each entry is an absolute start/end pair; entries without exactly two values are
            // ignored. Overlapping pairs are clipped to the polar range and shifted so that index
            // 0 is iPolarStartIndex.
            List<PolarHighlightingCond> oOutList = new List<PolarHighlightingCond>();
            int iStart = 0;
            int iEnd = 0;

            for (int i = 0; i < oStartEndIndexList.Count; i++)
            {
                PolarHighlightingCond oTemp = new PolarHighlightingCond();

                if (oStartEndIndexList[i].Length == 2)
                {
                    iStart = oStartEndIndexList[i][0];
                    iEnd = oStartEndIndexList[i][1];
                    // Keeps only pairs that overlap the polar range, touching ends included. With
                    // a polar range of 100..200, the pair 210..300 is skipped.
                    if (iPolarStartIndex <= iEnd &&
                        iPolarEndIndex >= iStart)
                    {
                        // Example with a polar range of 100..200: 80..150 gives a start of 0,
                        // since it clips to the polar start, and an end of 50.
                        if (iStart > iPolarStartIndex)
                        {
                            oTemp.StartIndex = iStart - iPolarStartIndex;
                        }
                        else
                        {
                            oTemp.StartIndex = 0;
                        }

                        // Example with a polar range of 100..200: 150..250 gives a start of 50 and
                        // an end clipped to 200-100 = 100.
                        if (iEnd < iPolarEndIndex)
                        {
                            oTemp.EndIndex = iEnd - iPolarStartIndex;
                        }
                        else
                        {
                            oTemp.EndIndex = iPolarEndIndex - iPolarStartIndex;
                        }

                        // The discontinuity list is passed without shifting, so it is compared
                        // with indices already relative to the polar start.
                        oOutList.AddRange(HighlightingDiscontinuitySplit(oTemp, ResultPolarCoordinateInfo.DiscontinuityPointData.DiscontinuityList));
                    }
                }
            }

            return oOutList;
        }

        /// <summary>
        /// 極座標計算範囲のスタート・エンドポイントを取得します
        /// </summary>
        private List<PolarHighlightingCond> StartEndPoint()
        {
            List<PolarHighlightingCond> oOutList = new List<PolarHighlightingCond>();

            // When the data check fails, an empty list is returned and
            // PolarCalcRangeHighlightingOptionFlag is left as it was.
            if (!PolarHighlightingDateChack())
            {
                return oOutList;
            }

            // Reads the scope index lists from the parent process's buffer when there is one; see
            // GetElementBuffer.
            CalcPointBuffer oParentBuf = GetElementBuffer();
            IFormScopeAllResult FormScopeAllResult = CalcPointBuffer.CalcPointList[1] as IFormScopeAllResult;
            // MinIndex..MaxIndex of the slot-1 scope result is the absolute index range that the
            // polar calculation covers.
            int iPolarStartIndex = FormScopeAllResult.MinIndex;
            int iPolarEndIndex = FormScopeAllResult.MaxIndex;

            for (int i = 0; i < oParentBuf.CalcPointList.Count; i++)
            {
                // Only buffer entries for the same form as slot 1 contribute ranges, and several
                // matching entries add up before merging.
                if (CalcPointBuffer.CalcPointList[1].FormNumber == oParentBuf.CalcPointList[i].FormNumber)
                {
                    // Matching entries that do not expose an index list are skipped by the null
                    // check below.
                    IFormScopeIndexListResult oFormScopeIndexListResult = oParentBuf.CalcPointList[i] as IFormScopeIndexListResult;

                    if (oFormScopeIndexListResult != null)
                    { // Polar INDEX
                        List<int[]> objBufStartEndIndexList = oFormScopeIndexListResult.StartEndIndexList;
                        oOutList.AddRange(StartEndPointCalc(objBufStartEndIndexList, iPolarStartIndex, iPolarEndIndex));
                    }
                }
            }

            // The flag is taken from the unmerged count; merging never empties a non-empty list,
            // so the result is the same.
            if (oOutList.Count > 0)
            {
                this.PolarCalcRangeHighlightingOptionFlag = true;
            }
            else
            {
                this.PolarCalcRangeHighlightingOptionFlag = false;
            }

            // Sorting and merging happen once over the collected pieces from all matching entries.
            return MergeStartEndPointList(oOutList);
        }

        /// <summary>
        /// 取得エレメントBuffer(集計親Process処理の場合、集計対象のBufferを返す)
        /// </summary>
        /// <returns></returns>
        private CalcPointBuffer GetElementBuffer()
        {
            // Expects the slot-0 process element to be non-null, which PolarHighlightingDateChack
            // checks before StartEndPoint gets here.
            if (CalcPointBuffer.CalcPointList[0].ProcessElement.ParentProcess != null)
            {
                return CalcPointBuffer.CalcPointList[0].ProcessElement.ParentProcess.CalcPointBuffer;
            }
            else
            {
                return CalcPointBuffer.CalcPointList[0].ProcessElement.CalcPointBuffer;
            }
        }

        /// <summary>
        /// 結果キー名称
        /// </summary>
        public override string ReskeyContAnaGroupName { get { return "Res_PolarData"; } }

        /// <summary>
        /// ElementRecallType
        /// </summary>
        public override E_ElementRecallType ElementRecallType { get { return E_ElementRecallType.None; } }

        /// <summary>
        /// 再計算ボタンの有無
        /// </summary>
        protected override bool IsRecalcCondVisible { get { return true; } }

        /// <summary>
        /// 表示設定ボタンの有無
        /// </summary>
        protected override bool IsDisplayCondVisible { get { return false; } }

        /// <summary>
        /// コンディションツリーノードを設定する
        /// </summary>
        /// <param name="oList">コンディションツリーノードリスト</param>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            // The element-display node becomes the root, and the calculation-condition node is
            // then added beneath it as a child. After that the same root is passed to
            // RecalcCondTreeNode, and only the root is put into the list.
            CondTreeNode uCondTreeNode = ElementDisplayCondTreeNode();

            CalcCondTreeNode(uCondTreeNode);

            RecalcCondTreeNode(uCondTreeNode);

            oList.Add(uCondTreeNode);
        }

        /// <summary>
        /// コンディションビューのプロパティ
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new panel is built on every property access and initialised with the live
                // AngleRangeCond, so edits in the panel act on this element's condition.
                CtlCreatePolarAngleRangeCondview oCtlCreatePolarAngleRangeCondview = new CtlCreatePolarAngleRangeCondview();
                oCtlCreatePolarAngleRangeCondview.InitData(AngleRangeCond, IsVisibleAngleRangeAuto);

                return oCtlCreatePolarAngleRangeCondview;
            }
        }

        /// <summary>
        /// 角度レンジ条件の自動ボタンの有無
        /// </summary>
        protected virtual bool IsVisibleAngleRangeAuto
        {
            get
            {
                // Derived elements can override this to hide the auto button in the angle-range
                // panel.
                return true;
            }
        }

        /// <summary>
        /// エレメントを指定レイヤにプレビュー表示する
        /// </summary>
        /// <param name="oResultDrawControl">プレビュー表示を行うRegion</param>
        /// <param name="eLayer">レイヤ</param>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            CalcElementDisplayCond elementDisplayCond = ContAnaManager.CalcElementDisplayCond;
            ContAnaPointStyle oPointStyle = elementDisplayCond.ElementStyleCond.ElementPointStyle;

            // The preview draws only the polar origin, as a single point in the preview colour at
            // the configured point size.
            oResultDrawControl.DrawFigurePoint(eLayer, ResultPolarCoordinateInfo.OriginPoint.Point2d(), elementDisplayCond.ElementCommonCond.PreviewColor, (float)oPointStyle.PointSize);

        }

        /// <summary>
        /// エレメントの演算を実行する
        /// </summary>
        public override void ProcessExecute()
        {
            //演算
            this.Execute();

            // Highlighting runs after Execute so that the result info and the buffer results it
            // reads are already filled; without the contour option no ranges are set.
            if (OptionManager.IsContour(E_Option_ContAna.PolarCalcRangeHighlighting))
            {
                // The merged, relative highlight ranges are stored in the result info, and
                // StartEndPoint also updates the highlight flag.
                ResultPolarCoordinateInfo.SetPolarHighlightingCondList(StartEndPoint());
            }

            //演算完了
            this.Status = E_ProcessCondition.Ok;
        }

        /// <summary>
        /// プレ演算を行う
        /// </summary>
        public override void PreCalc()
        {
            // PreCalc calls the overridable hook and then Execute; unlike ProcessExecute it
            // computes no highlight ranges and leaves Status unchanged.
            PreCalcOriginal();

            //演算
            this.Execute();
        }

        /// <summary>
        /// プレ演算オリジナル処理
        /// </summary>
        protected virtual void PreCalcOriginal()
        {
        }

        /// <summary>
        /// 演算前のメッセージ出力
        /// </summary>
        /// <returns>true:Process継続,false:Processキャンセル</returns>
        public override bool ExecuteMessageOutput()
        {
            // 指定したフォーム番号に対し、PolarCoordinateInfoが作成可能か確認
            CheckEnableCreatePolar(FormNumber);

            // CheckEnableCreatePolar can throw before this point. When the form already holds
            // polar data, the user's Yes/No answer decides whether processing goes on.
            if (ContAnaManager.FormDataManager.IsPolarDataPresent(this.FormNumber))
            {
                //極座標は作成済みです。
                //再計算を行いますか。
                return TimsMessageBox.ShowYesNoDialog("Res_ContAna", "Q0122100");
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 再計算条件にて比較した結果、再計算の必要有無を返す
        /// </summary>
        /// <param name="obj">比較対象のエレメント</param>
        /// <returns>false:再計算の必要あり、true:再計算の必要なし</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // A true result means that no recalculation is needed; the base check comes first, and
            // this class adds only the CreatePolarCond comparison.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }
            // The cast throws InvalidCastException when obj is not a CreatePolarElement.
            // PhaseShiftType and AngleRangeCond take no part in this comparison.
            CreatePolarElement oCreatePolarElement = (CreatePolarElement)obj;

            if (this.CreatePolarCond.RecalcCondCheck(oCreatePolarElement.CreatePolarCond))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 表示設定コンディションの利用フラグ
        /// </summary>
        protected override bool ElementDisplayCondDisplaySettingFlg
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// エレメント表示設定コンディションツリーノードを作成する
        /// </summary>
        /// <returns></returns>
        private CondTreeNode ElementDisplayCondTreeNode()
        {
            // 表示条件パラメータの表示・非表示を整形する
            ElementDisplayCondDisplaySetting();

            // エレメント表示設定
            CondTreeNode oCondTreeNode = new CondAsyncTreeNode()
            {
                MakePanel = new CreateCondPanel(() =>
                {
                    // The panel is created lazily inside the delegate, so it reads CheckLabel,
                    // DisplayCondArray and ErrorBandCond as they are when the node is opened.
                    CtlElementDisplayCond oCtlElementDisplayCond = new CtlElementDisplayCond();
                    oCtlElementDisplayCond.InitData(CheckLabel, DisplayCondArray, ErrorBandCond);

                    return oCtlElementDisplayCond;
                }),
                ResKey = ResKeyContAnaProcessName
            };

            return oCondTreeNode;
        }

        /// <summary>
        /// 計算条件ツリーノードを作成する
        /// </summary>
        /// <param name="uRootNode"></param>
        private void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            CondTreeNode oCondTreeNode = new CondAsyncTreeNode()
            {
                MakePanel = new CreateCondPanel(() =>
                {
                    CtlCreatePolarCond oCtlCreatePolarCond = new CtlCreatePolarCond();
                    // The panel is bound to the live CreatePolarCond, the same object that
                    // RecalcCondCheck compares and SaveDefault saves.
                    oCtlCreatePolarCond.InitData(CreatePolarCond);

                    return oCtlCreatePolarCond;
                }),
                ResKey = "Res_CalculationCond"
            };

            // ルートノードに格納
            uRootNode.Nodes.Add(oCondTreeNode);
        }

        /// <summary>
        /// 計算結果を加算するプロセスか
        /// </summary>
        public override bool IsAddCalcResult
        {
            get { return true; }
        }

        /// <summary>
        /// 巻き戻し可能プロセスか
        /// </summary>
        public override bool IsUndo
        {
            get { return false; }
        }

        /// <summary>
        /// 巻き戻し用のコマンドを作成する
        /// </summary>
        /// <param name="oFrameContAna">FrameContAna</param>
        /// <returns>巻き戻し用のコマンド</returns>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            return new CommandCreatePolar(oFrameContAna, this);
        }

        /// <summary>
        /// プロパティをチェックする
        /// </summary>
        public override void CheckData()
        {
            // Runs the base display-condition check first and then checks each owned condition
            // object in turn.
            base.CheckData(); // エレメント表示条件のCheck
            ResultPolarCoordinateInfo.CheckData();
            CreatePolarCond.CheckData();
            AngleRangeCond.CheckData();
        }

        /// <summary>
        /// 基底クラスのエレメントの内容を自身にコピーする
        /// </summary>
        /// <param name="oBaseContAnaProcess">基底エレメント</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The base part is copied first, and the cast then requires oBaseContAnaProcess to be
            // a CreatePolarElement.
            base.Copy(oBaseContAnaProcess);

            CreatePolarElement oData = (CreatePolarElement)oBaseContAnaProcess;
            this.PhaseShiftType = oData.PhaseShiftType;
            // Nested objects are copied into this element's existing instances rather than shared,
            // so later edits on either element stay separate.
            this.ResultPolarCoordinateInfo.Copy(oData.ResultPolarCoordinateInfo);
            this.CreatePolarCond.Copy(oData.CreatePolarCond);
            this.AngleRangeCond.Copy(oData.AngleRangeCond);
            this.PolarCoordOffSetOptionFlag = oData.PolarCoordOffSetOptionFlag;
            this.PolarCalcRangeHighlightingOptionFlag = oData.PolarCalcRangeHighlightingOptionFlag;
        }

        /// <summary>
        /// 各エレメント別のデフォルトコンディションへの保存の実装
        /// </summary>
        public override void SaveDefault()
        {
            // A fresh default object is filled from this element's current conditions and then
            // saved. AngleRangeCond saves its own defaults separately, just as the constructor
            // takes them from AngleRangeCond.NewDefault.
            base.SaveDefault();

            CreatePolarDefaultCond createPolarDefaultCond = CreatePolarDefaultCond.NewDefault();
            createPolarDefaultCond.ErrorBandCond.Copy(ErrorBandCond);
            createPolarDefaultCond.RecalcCond.Copy(RecalcCond);
            createPolarDefaultCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            createPolarDefaultCond.DisplayCondArray.Copy(DisplayCondArray);
            createPolarDefaultCond.CreatePolarCond.Copy(CreatePolarCond);

            AngleRangeCond.SaveDefault();
            createPolarDefaultCond.SaveDefault();
        }

        #region フィールド

        /// <summary>
        /// 位相ずれタイプのチェッククラス
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_PhaseShiftType> moCheckPhaseShiftType = new CheckEnum<E_PhaseShiftType>(E_PhaseShiftType.None);

        /// <summary>
        /// 極座標情報
        /// </summary>
        [NonSerialized]
        private PolarCoordinateInfo moResultPolarCoordinateInfo = new PolarCoordinateInfo();

        /// <summary>
        /// 角度レンジ条件
        /// </summary>
        [NonSerialized]
        private AngleRangeCond moAngleRangeCond = AngleRangeCond.NewDefault();

        /// <summary>
        /// 極座標原点オフセット_オプションフラグ
        /// </summary>
        [NonSerialized]
        private readonly CheckBool moCheckPolarCoordOffSetOption = new CheckBool(false);

        /// <summary>
        /// 極座標新規作成処理
        /// </summary>
        [NonSerialized]
        private CreatePolarCond moCreatePolarCond = new CreatePolarCond();

        /// <summary>
        /// 極座標計算範囲ハイライトオプションフラグ
        /// </summary>
        [NonSerialized]
        private readonly CheckBool moCheckPolarCalcRangeHighlightingOptionFlag = new CheckBool(false);

        #endregion

        #region 列挙型
        /// <summary>
        /// 位相ずれのタイプ
        /// </summary>
        public enum E_PhaseShiftType
        {
            /// <summary>
            /// 自由
            /// </summary>
            None = 0,
            /// <summary>
            /// 360°
            /// </summary>
            Angle1 = 360,
            /// <summary>
            /// -360°
            /// </summary>
            Angle2 = -360,
        }
        #endregion

        #region 構築
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CreatePolarElement()
        {
            // Mirrors SaveDefault, so the conditions it saved become the starting values of each
            // new element.
            CreatePolarDefaultCond createPolarDefaultCond = CreatePolarDefaultCond.NewDefault();
            // 変化量表示設定条件
            ErrorBandCond.Copy(createPolarDefaultCond.ErrorBandCond);

            RecalcCond.Copy(createPolarDefaultCond.RecalcCond);

            DisplayCondFrmElementCond.Copy(createPolarDefaultCond.DisplayCondFrmElementCond);

            // 表示条件パラメータ_配列
            DisplayCondArray.Copy(createPolarDefaultCond.DisplayCondArray);

            CreatePolarCond.Copy(createPolarDefaultCond.CreatePolarCond);

            // The angle-range condition gets its defaults from its own NewDefault rather than from
            // CreatePolarDefaultCond.
            AngleRangeCond = AngleRangeCond.NewDefault();
        }
        #endregion

        #region 計算

        /// <summary>
        /// 入力点から極座標の複素数平面ベクトルを計算する
        /// </summary>
        /// <param name="oOriginPoint">原点</param>
        /// <param name="oPoints">入力点</param>
        /// <returns>計算結果</returns>
        protected PointArray2dMaker CalcARData(IRPoint2d oOriginPoint, IRPointArray2d oPoints)
        {
            // Converts each point to an angle (A) and radius (R) about the origin; the shifts used
            // below are in radians, so the angle is too.
            PointARArray2d oPointARArray = PolarPoint_PointArray.CalcPolarPoint(oOriginPoint, oPoints);
            double dOffset = 0;

            // Picks the angle offset and records, as a side effect, whether the user-specified
            // option angle is in use. Example: AngleRangeMinus360 turns A = 0.5 into 0.5 − 6.283 =
            // −5.783.
            switch (AngleRangeCond.Type)
            {
                case AngleRangeCond.E_AngleRangeType.AngleRangeAuto:
                    dOffset = CalcPhaseShiftValue(oPointARArray);
                    this.PolarCoordOffSetOptionFlag = false;
                    break;
                case AngleRangeCond.E_AngleRangeType.AngleRangeMinus360:
                    dOffset = -(Math.PI * 2);
                    this.PolarCoordOffSetOptionFlag = false;
                    break;
                case AngleRangeCond.E_AngleRangeType.AngleRangePlus:
                    dOffset = (Math.PI * 2);
                    this.PolarCoordOffSetOptionFlag = false;
                    break;
                case AngleRangeCond.E_AngleRangeType.AngleRangeNone:
                    dOffset = 0;
                    this.PolarCoordOffSetOptionFlag = false;
                    break;
                case AngleRangeCond.E_AngleRangeType.AngleRangeOption:
                    // The option angle is added to A exactly as stored, with no conversion.
                    dOffset = AngleRangeCond.OptionAngle;
                    this.PolarCoordOffSetOptionFlag = true;
                    break;
                default:
                    // Any AngleRangeType value not listed above stops the calculation with
                    // ArgumentException.
                    throw new ArgumentException("AngleRangeCond is illegal.");
            }

            PointArray2dMaker oOutPutArray = new PointArray2dMaker();
            for (int i = 0; i < oPointARArray.Length(); i++)
            {
                IRPointAR2d oARPoint = oPointARArray.Point(i);
                // The output puts the shifted angle in X and the radius in Y. The other forms'
                // bounds are read as angle ranges through Left/Right for the same reason.
                oOutPutArray.Add(new Point2d(oARPoint.A + dOffset, oARPoint.R));
            }

            return oOutPutArray;
        }

        /// <summary>
        /// 位相ずれ量計算
        /// </summary>
        /// <param name="oPointArray">極座標角度半径配列</param>
        /// <returns></returns>
        protected double CalcPhaseShiftValue(PointARArray2d oPointArray)
        {
            // Chooses a phase shift of 0, +2π or −2π for this form's angles: it keeps the one
            // whose angle span, combined with the other polar forms' bounds, is narrowest, but
            // only while the shifted range stays inside −2π..4π.
            double dPhaseShiftValue = 0;

            // With no points the maximum stays at double.MinValue and the minimum at
            // double.MaxValue, and those sentinels flow into the comparisons below.
            double dNowAMax = double.MinValue;
            double dNowAMin = double.MaxValue;

            for (int i = 0; i < oPointArray.Length(); i++)
            {
                double dTempA = oPointArray.Point(i).A;

                if (dTempA < dNowAMin)
                {
                    dNowAMin = dTempA;
                }

                if (dTempA > dNowAMax)
                {
                    dNowAMax = dTempA;
                }
            }

            double dNConAMax = dNowAMax;
            double dNConAMin = dNowAMin;
            // Candidate ranges: unshifted (dNCon*), shifted by +2π (dAP*) and shifted by −2π
            // (dAM*).
            double dAPmax = dNowAMax + (Math.PI * 2);
            double dAPmin = dNowAMin + (Math.PI * 2);
            double dAMmax = dNowAMax - (Math.PI * 2);
            double dAMmin = dNowAMin - (Math.PI * 2);

            double dMemMax = double.MinValue;
            double dMemMin = double.MaxValue;

            // Scans form numbers 1 to 10 and skips this form, so FormDataInfoList must hold an
            // entry at index 10.
            for (int i = 1; i <= 10; i++)
            {
                if (i != FormNumber)
                {
                    FormDataInfo oFormDataInfo = ContAnaManager.FormDataManager.FormDataInfoList[i];

                    if (oFormDataInfo.IsPolarFormData)
                    {
                        // Right and Left of the polar data bounds serve as the other forms'
                        // largest and smallest angles.
                        RectangleD oRotateBoundsRec = oFormDataInfo.PolarDataBounds.DataBounds();

                        double dTempMax = oRotateBoundsRec.Right;
                        double dTempMin = oFormDataInfo.PolarDataBounds.DataBounds().Left;

                        // The combined bounds of all other polar forms build up here; with none,
                        // dMemMax stays double.MinValue and dMemMin stays double.MaxValue, so the
                        // candidate's own range decides.
                        if (JudgeConstant.IsGreaterEqual(dTempMax, dMemMax))
                        {
                            dMemMax = dTempMax;
                        }

                        if (JudgeConstant.IsLessEqual(dTempMin, dMemMin))
                        {
                            dMemMin = dTempMin;
                        }
                    }
                }
            }

            double dLAmax;
            double dLAmin;
            double dL2Amax;
            double dLAPmax;
            double dLAMmax;

            // Width of the union of the unshifted range with the other forms' range, in dL2Amax.
            if (JudgeConstant.IsGreaterThan(dNConAMax, dMemMax))
            {
                dLAmax = dNConAMax;
            }
            else
            {
                dLAmax = dMemMax;
            }

            if (JudgeConstant.IsLessThan(dNConAMin, dMemMin))
            {
                dLAmin = dNConAMin;
            }
            else
            {
                dLAmin = dMemMin;
            }

            dL2Amax = dLAmax - dLAmin;

            // The same union width for the +2π candidate, in dLAPmax.
            if (JudgeConstant.IsGreaterThan(dAPmax, dMemMax))
            {
                dLAmax = dAPmax;
            }
            else
            {
                dLAmax = dMemMax;
            }

            if (JudgeConstant.IsLessThan(dAPmin, dMemMin))
            {
                dLAmin = dAPmin;
            }
            else
            {
                dLAmin = dMemMin;
            }

            dLAPmax = dLAmax - dLAmin;

            // The same union width for the −2π candidate, in dLAMmax.
            if (JudgeConstant.IsGreaterThan(dAMmax, dMemMax))
            {
                dLAmax = dAMmax;
            }
            else
            {
                dLAmax = dMemMax;
            }

            if (JudgeConstant.IsLessThan(dAMmin, dMemMin))
            {
                dLAmin = dAMmin;
            }
            else
            {
                dLAmin = dMemMin;
            }

            dLAMmax = dLAmax - dLAmin;

            // Keeps the narrowest union; ties favour 0 first and then +2π. Example: own angles
            // −3..−1 and other forms 1..3 give spans 6.0, 4.283 for +2π and 12.283 for −2π, so +2π
            // is chosen.
            if (JudgeConstant.IsLessEqual(dL2Amax, dLAPmax))
            {
                if (JudgeConstant.IsLessEqual(dL2Amax, dLAMmax))
                {
                    dPhaseShiftValue = 0d;
                }
                else if (JudgeConstant.IsLessEqual(dAMmax, 4 * Math.PI) && JudgeConstant.IsGreaterEqual(dAMmin, -(2 * Math.PI)))
                {
                    dPhaseShiftValue = -2 * Math.PI;
                }
                else
                {
                    dPhaseShiftValue = 0d;
                }
            }
            else if (JudgeConstant.IsLessEqual(dLAPmax, dLAMmax))
            {
                // The same −2π..4π limit guards the +2π shift.
                if (JudgeConstant.IsLessEqual(dAPmax, 4 * Math.PI) && JudgeConstant.IsGreaterEqual(dAPmin, -(2 * Math.PI)))
                {
                    dPhaseShiftValue = 2 * Math.PI;
                }
                else
                {
                    dPhaseShiftValue = 0d;
                }
            }
            else
            {
                if (JudgeConstant.IsLessEqual(dAMmax, 4 * Math.PI) && JudgeConstant.IsGreaterEqual(dAMmin, -(2 * Math.PI)))
                {
                    dPhaseShiftValue = -2 * Math.PI;
                }
                else
                {
                    dPhaseShiftValue = 0d;
                }
            }

            return dPhaseShiftValue;
        }
        #endregion

        /// <summary>
        /// エレメントのデータを全てクリア
        /// </summary>
        public override void DataClear()
        {
            // Clears this form's polar data by copying an empty PolarCoordinateInfo into the
            // existing instance, so holders of that instance see the cleared values.
            ContAnaManager.FormDataManager.FormDataInfoList[this.FormNumber].PolarCoordinateInfo.Copy(new PolarCoordinateInfo());
            // The combined polar bounds change once this form's data is cleared, and
            // CalcPhaseShiftValue reads those bounds for the other forms.
            ContAnaManager.FormDataManager.RecalcPolarDataBounds(true);
        }

        /// <summary>
        /// 結果が画面に表示されるかのフラグ
        /// </summary>
        public override bool IsFrameResultVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// オプションチェック
        /// </summary>
        /// <param name="oDocumentOption"></param>
        internal override void CheckContOption(CheckDocumentOption oDocumentOption)
        {
            // The base requirements are added first. Each polar feature then adds its option only
            // when the element's flag is set and the option is not already available.
            base.CheckContOption(oDocumentOption);

            if (this.PolarCoordOffSetOptionFlag &&
                !OptionManager.IsContour(E_Option_ContAna.PolarCoordOffSet))
            {
                oDocumentOption.Add(E_Option_ContAna.PolarCoordOffSet);
            }

            if (PolarCalcRangeHighlightingOptionFlag &&
                !OptionManager.IsContour(E_Option_ContAna.PolarCalcRangeHighlighting))
            {
                oDocumentOption.Add(E_Option_ContAna.PolarCalcRangeHighlighting);
            }
        }

        /// <summary>
        /// 極座標作成時処理可能かチェックする（すでに対象FormNumberのPolarCoordInfoが作成済みの場合にエラー）
        /// </summary>
        /// <param name="iFormNumber"></param>
        protected void CheckEnableCreatePolar(int iFormNumber)
        {
            // Throws TimsErrorException when the data connected to the given form already holds
            // polar coordinate info; ExecuteMessageOutput calls this before it asks about
            // recalculating.
            if (ContAnaManager.HasPolarCoordInfo(ContAnaManager.ConnectData(iFormNumber)))
            {
                throw new TimsErrorException("E0115630");
            }
        }
    }
}
