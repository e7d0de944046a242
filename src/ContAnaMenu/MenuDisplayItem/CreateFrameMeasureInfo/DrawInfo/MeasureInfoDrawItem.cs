/*
 * Fills a shared list of 98 measurement-information records and draws the active, displayable ones
 * as a two-column item/content table. Draw creates or derives a DrawParamTable, sizes it, sets two
 * column positions and draws a header row. DrawData then refreshes the records and copies them
 * into table rows. The refresh goes through UpdateDisplayNominalData when the selected form number
 * is 0, otherwise through UpdateDisplayData, which hands off to measurement, speed, stylus,
 * surface-filter and Optscope helpers chosen by detector type and data flags. Each filled record
 * adds its DisplayData result to DisplayRecordCount, which later sizes the row buffer, and the ID
 * constants fix each record's slot and therefore its drawn order.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo.DrawInfo
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Attributes;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
    using Brasanor.Selrazo.Tims.Document;
    using Brasanor.Selrazo.Tims.Document.Control;
    using Brasanor.Selrazo.Tims.Document.Elements;
    using Brasanor.Selrazo.Tims.Drawing.Param;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;
    using Brasanor.Selrazo.Tims.SysCond.DateTime;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
    using Brasanor.Selrazo.Tims.SysCond.UnitChange;
    using MeasureFormData = Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;

    /// <summary>
    /// 測定情報描画クラス
    /// </summary>
    public class MeasureInfoDrawItem : IDisposable
    {
        /// <summary>
        /// 測定データ最大表示数
        /// </summary>
        [NonSerialized]
        public const int Cnt_DataInfo = 98;

        #region フィールド

        /// <summary>解析データ</summary>  
        [NonSerialized]
        const int ID_AnalysisData = 0;

        /// <summary>ラベル</summary>  
        [NonSerialized]
        const int ID_Label = 1;

        /// <summary>参照データ名</summary>  
        [NonSerialized]
        const int ID_ReferenceDataName = 2;

        /// <summary>コメント</summary>
        [NonSerialized]
        public const int ID_Comment1 = 3;

        /// <summary>コメント項目数</summary>
        [NonSerialized]
        internal const int Comment_Cnt = 30;

        /// <summary>ロット番号</summary>
        [NonSerialized]
        const int ID_LotNumber = ID_Comment1 + Comment_Cnt;

        /// <summary>試料番号</summary>
        [NonSerialized]
        const int ID_SampleNumber = ID_LotNumber + 1;

        /// <summary>ロンコム軸軸回転カウンタ</summary>
        [NonSerialized]
        internal const int ID_MeasRondcomAxisTCounter = ID_SampleNumber + 1;

        /// <summary>測定日</summary>
        [NonSerialized]
        const int ID_MeasureDate = ID_MeasRondcomAxisTCounter + 1;

        /// <summary>測定時刻</summary>
        [NonSerialized]
        const int ID_MeasureTime = ID_MeasureDate + 1;

        /// <summary>機種名</summary>  
        [NonSerialized]
        const int ID_MachineName = ID_MeasureTime + 1;

        /// <summary>測定レンジ</summary>
        [NonSerialized]
        const int ID_MeasureRange = ID_MachineName + 1;

        /// <summary>取込方向※</summary>
        [NonSerialized]
        const int ID_PickupDirection = ID_MeasureRange + 1;

        /// <summary>測定力</summary>
        [NonSerialized]
        internal const int ID_MeasureForceCount = ID_PickupDirection + 1;

        /// <summary>基準</summary> 
        [NonSerialized]
        internal const int ID_Standard = ID_MeasureForceCount + 1;

        /// <summary>測定タイプ</summary>
        [NonSerialized]
        internal const int ID_MeasureType = ID_Standard + 1;

        /// <summary>測定長さ</summary>
        [NonSerialized]
        const int ID_MeasureLength = ID_MeasureType + 1;

        /// <summary>捜しかたによる</summary>
        [NonSerialized]
        internal const int ID_ScanMethod = ID_MeasureLength + 1;

        /// <summary>測定点比率</summary>
        [NonSerialized]
        internal const int ID_PointRate = ID_ScanMethod + 1;

        /// <summary>測定ピッチ</summary>
        [NonSerialized]
        const int ID_MeasurePitch = ID_PointRate + 1;

        /// <summary>測定速度</summary>
        [NonSerialized]
        const int ID_MeasureSpeed = ID_MeasurePitch + 1;

        /// <summary>測定方向</summary>
        [NonSerialized]
        const int ID_MeasureDirection = ID_MeasureSpeed + 1;

        /// <summary>サンプリング方式</summary>
        [NonSerialized]
        const int ID_SamplingMethod = ID_MeasureDirection + 1;

        /// <summary>平均演算</summary>
        [NonSerialized]
        const int ID_AverageCalculation = ID_SamplingMethod + 1;

        /// <summary>次に進める距離は</summary>
        [NonSerialized]
        internal const int ID_MoveMethod = ID_AverageCalculation + 1;

        /// <summary>アーム退避量</summary>
        [NonSerialized]
        internal const int ID_ReserveLen = ID_MoveMethod + 1;

        /// <summary>測定開始位置</summary>
        [NonSerialized]
        const int ID_MeasStartPosition = ID_ReserveLen + 1;

        /// <summary>測定終位置</summary>
        [NonSerialized]
        const int ID_MeasEndPosition = ID_MeasStartPosition + 1;

        /// <summary>以前の退避</summary>
        [NonSerialized]
        const int ID_AutoRetract = ID_MeasEndPosition + 1;

        /// <summary>エッジ測定</summary>
        [NonSerialized]
        const int ID_EdgeStartEndMeas = ID_AutoRetract + 1;

        /// <summary>フォーム除去</summary>
        [NonSerialized]
        internal const int ID_FormRemove = ID_EdgeStartEndMeas + 1;

        /// <summary>λsフィルタ</summary>
        [NonSerialized]
        internal const int ID_RamdaSFilter = ID_FormRemove + 1;

        /// <summary>λs比</summary>
        [NonSerialized]
        internal const int ID_LSCutoffRatio = ID_RamdaSFilter + 1;

        /// <summary>λsカットオフ波長</summary>
        [NonSerialized]
        internal const int ID_LSCutoffWavelength = ID_LSCutoffRatio + 1;

        /// <summary>D-P</summary>
        [NonSerialized]
        internal const int ID_CutoffType = ID_LSCutoffWavelength + 1;

        /// <summary>λcカットオフ波長</summary>
        [NonSerialized]
        internal const int ID_LCCutoffWavelength = ID_CutoffType + 1;

        /// <summary>λfカットオフ波長</summary>
        [NonSerialized]
        internal const int ID_LFCutoffWavelength = ID_LCCutoffWavelength + 1;

        /// <summary>WDSm 上限</summary>
        [NonSerialized]
        const int IdWDSmUpperLimit = ID_LFCutoffWavelength + 1;

        /// <summary>WDSm 下限</summary>
        [NonSerialized]
        const int IdWDSmLowerLimit = IdWDSmUpperLimit + 1;

        /// <summary>スタイラス情報 スタイラス名コメント</summary>
        [NonSerialized]
        const int ID_StylusName = IdWDSmLowerLimit + 1;

        /// <summary>スタイラス情報 スタイラスの種類</summary>
        [NonSerialized]
        const int ID_StylusType = ID_StylusName + 1;

        /// <summary>スタイラス情報 アーム長さ</summary>
        [NonSerialized]
        const int ID_ArmLength = ID_StylusType + 1;

        /// <summary>スタイラス情報 アーム高さ</summary>
        [NonSerialized]
        const int ID_ArmHeight = ID_ArmLength + 1;

        /// <summary>スタイラス情報 Z 軸感度係数K</summary>
        [NonSerialized]
        const int ID_VerticalSensibilityCoefficientK = ID_ArmHeight + 1;

        /// <summary>AFゲイン</summary>
        [NonSerialized]
        internal const int ID_AFGain = ID_VerticalSensibilityCoefficientK + 1;

        /// <summary>AFモード</summary>
        [NonSerialized]
        internal const int ID_AFMode = ID_AFGain + 1;

        /// <summary>平均値</summary>
        [NonSerialized]
        const int ID_MeanValue = ID_AFMode + 1;

        /// <summary>スタイラスの先端半径R1</summary>
        [NonSerialized]
        const int ID_StylusRadiusR1 = ID_MeanValue + 1;

        /// <summary>スタイラスの先端半径R2</summary>
        [NonSerialized]
        const int ID_StylusRadiusR2 = ID_StylusRadiusR1 + 1;

        /// <summary>スタイラスの先端半径R3</summary>
        [NonSerialized]
        const int ID_StylusRadiusR3 = ID_StylusRadiusR2 + 1;

        /// <summary>スタイラスの先端半径R4</summary>
        [NonSerialized]
        const int ID_StylusRadiusR4 = ID_StylusRadiusR3 + 1;

        /// <summary>スタイラスの先端半径R5</summary>
        [NonSerialized]
        const int ID_StylusRadiusR5 = ID_StylusRadiusR4 + 1;

        /// <summary>スタイラスの先端半径R6</summary>
        [NonSerialized]
        const int ID_StylusRadiusR6 = ID_StylusRadiusR5 + 1;

        /// <summary>スタイラスの先端半径R7</summary>
        [NonSerialized]
        const int ID_StylusRadiusR7 = ID_StylusRadiusR6 + 1;

        /// <summary>スタイラスの先端半径R8</summary>
        [NonSerialized]
        const int ID_StylusRadiusR8 = ID_StylusRadiusR7 + 1;

        /// <summary>スタイラスの先端半径R9</summary>
        [NonSerialized]
        const int ID_StylusRadiusR9 = ID_StylusRadiusR8 + 1;

        /// <summary>スタイラスの先端半径R10</summary>
        [NonSerialized]
        const int ID_StylusRadiusR10 = ID_StylusRadiusR9 + 1;

        /// <summary>スタイラスの先端半径R11</summary>
        [NonSerialized]
        const int ID_StylusRadiusR11 = ID_StylusRadiusR10 + 1;

        /// <summary>倍率</summary>
        [NonSerialized]
        const int IDLensMagnification = ID_StylusRadiusR11 + 1;

        /// <summary>露光時間</summary>
        [NonSerialized]
        const int IDExposureTime = IDLensMagnification + 1;

        /// <summary>レンズ登録名</summary>
        [NonSerialized]
        const int IDLensRegistrationName = IDExposureTime + 1;

        /// <summary>レンズシリアルNo</summary>
        [NonSerialized]
        const int IDLensSerialNumber = IDLensRegistrationName + 1;

        /// <summary>測定モード</summary>
        [NonSerialized]
        const int IDMeasurementMode = IDLensSerialNumber + 1;

        /// <summary>異常点除去フィルタ名</summary>
        [NonSerialized]
        const int IDAbnormalPointsRemovalFilterName = IDMeasurementMode + 1;

        /// <summary>異常点除去方法</summary>
        [NonSerialized]
        const int IDAbnormalPointsRemovalMethod = IDAbnormalPointsRemovalFilterName + 1;

        /// <summary>データ採用範囲上限</summary>
        [NonSerialized]
        const int IDMaxValidData = IDAbnormalPointsRemovalMethod + 1;

        /// <summary>データ採用範囲下限</summary>
        [NonSerialized]
        const int IDMinValidData = IDMaxValidData + 1;

        /// <summary>Z軸原点位置</summary>
        [NonSerialized]
        const int IDZAxisOriginPosition = IDMinValidData + 1;

        /// <summary>位相補正有無</summary>
        [NonSerialized]
        const int IDPhaseCorrection = IDZAxisOriginPosition + 1;

        /// <summary>導角投影(溝)</summary>
        [NonSerialized]
        const int ID_LeadAngleProjection = IDPhaseCorrection + 1;

        #endregion フィールド

        #region 内部定数

        /// <summary>
        /// ロンコム軸軸回転カウンタ
        /// </summary>
        [NonSerialized]
        internal const int Insert_MeasRondcomAxisTCounter = ID_Comment1 + 7;

        /// <summary>
        /// コメント
        /// </summary>
        [NonSerialized]
        internal const int Insert_Comment = ID_Comment1 + 5;

        /// <summary>
        /// コメント項目数変化用
        /// </summary>
        [NonSerialized]
        internal const int Insert_CommentIncrement = 25;

        /// <summary>
        /// 測定力(コメント6個分追加前)
        /// </summary>
        [NonSerialized]
        internal const int Insert_MeasureForceCount = 41;

        /// <summary>
        /// 捜しかた
        /// </summary>
        [NonSerialized]
        internal const int Insert_ScanMethod = 42;

        /// <summary>
        /// 基準(測定力＊測定条件(Contの場合),捜しかた＊測定条件(Contの場合))
        /// </summary>
        [NonSerialized]
        internal const int Insert_Standard = 41;

        /// <summary>
        /// 測定タイプ(測定タイプ＊測定条件(Contの場合))
        /// </summary>
        [NonSerialized]
        internal const int Insert_MeasureType = 42;

        /// <summary>
        /// 測定点比率
        /// </summary>
        [NonSerialized]
        internal const int Insert_PointRata = 45;

        /// <summary>
        /// 次に進める距離は
        /// </summary>
        [NonSerialized]
        internal const int Insert_MoveMethod = 50;

        /// <summary>
        /// アーム退避量
        /// </summary>
        [NonSerialized]
        internal const int Insert_ReserveLen = Insert_MoveMethod + 1;

        /// <summary>
        /// フォーム除去
        /// </summary>
        [NonSerialized]
        internal const int Insert_FormRemove = 56;

        /// <summary>
        /// λsフィルタ
        /// </summary>
        [NonSerialized]
        internal const int Insert_RamdaSFilter = Insert_FormRemove + 1;

        /// <summary>
        /// λs比
        /// </summary>
        [NonSerialized]
        internal const int Insert_LSCutoffRatio = Insert_FormRemove + 2;

        /// <summary>
        /// λsカットオフ波長
        /// </summary>
        [NonSerialized]
        internal const int Insert_LSCutoffWavelength = Insert_FormRemove + 3;

        /// <summary>
        /// D-P
        /// </summary>
        [NonSerialized]
        internal const int Insert_CutoffType = Insert_FormRemove + 4;

        /// <summary>
        /// λcカットオフ波長
        /// </summary>
        [NonSerialized]
        internal const int Insert_LCCutoffWavelength = 61;

        /// <summary>
        /// λfカットオフ波長
        /// </summary>
        [NonSerialized]
        internal const int Insert_LFCutoffWavelength = 62;

        /// <summary>
        /// WDSm上限
        /// </summary>
        [NonSerialized]
        internal const int InsertWDSmUpperLimit = 65;

        /// <summary>
        /// WDSm下限
        /// </summary>
        [NonSerialized]
        internal const int InsertWDSmLowerLimit = 66;

        /// <summary>
        /// AFゲイン
        /// </summary>
        [NonSerialized]
        internal const int Insert_AFGain = 68;

        /// <summary>
        /// AFモード
        /// </summary>
        [NonSerialized]
        internal const int Insert_AFMode = 69;

        /// <summary>
        /// 倍率
        /// </summary>
        [NonSerialized]
        internal const int InsertLensMagnification = 84;

        /// <summary>
        /// 露光時間
        /// </summary>
        [NonSerialized]
        internal const int InsertExposureTime = 85;

        /// <summary>
        /// レンズ登録名
        /// </summary>
        [NonSerialized]
        internal const int InsertLensRegistrationName = 86;

        /// <summary>
        /// レンズシリアルNo
        /// </summary>
        [NonSerialized]
        internal const int InsertLensSerialNumber = 87;

        /// <summary>
        /// 測定モード
        /// </summary>
        [NonSerialized]
        internal const int InsertMeasurementMode = 88;

        /// <summary>
        /// 異常点除去フィルタ名
        /// </summary>
        [NonSerialized]
        internal const int InsertAbnormalPointsRemovalFilterName = 89;

        /// <summary>
        /// 異常点除去方法
        /// </summary>
        [NonSerialized]
        internal const int InsertAbnormalPointsRemovalMethod = 90;

        /// <summary>
        /// データ採用範囲上限
        /// </summary>
        [NonSerialized]
        internal const int InsertMaxValidData = 91;

        /// <summary>
        /// データ採用範囲下限
        /// </summary>
        [NonSerialized]
        internal const int InsertMinValidData = 92;

        /// <summary>
        /// Z軸原点位置
        /// </summary>
        [NonSerialized]
        internal const int InsertZAxisOriginPosition = 93;

        /// <summary>
        /// 位相補正有無
        /// </summary>
        [NonSerialized]
        internal const int InsertPhaseCorrection = 94;

        /// <summary>
        /// 導角投影(溝)
        /// </summary>
        [NonSerialized]
        internal const int Insert_LeadAngleProjection = 97;

        #endregion 内部定数

        #region フィールド

        /// <summary>
        /// 測定情報描画領域パラメータテーブル
        /// </summary>
        private DrawParamTable moParamTable;

        /// <summary>
        /// 親オブジェクト
        /// </summary>
        private FrameMeasureInfo moFrame;
        #endregion フィールド

        #region プロパティ
        /// <summary>
        /// 描画領域パラメータテーブル取得
        /// </summary>
        public DrawParamTable ParamTable
        {
            get
            {
                // moParamTable is assigned only inside Draw, so this returns null until the first
                // Draw has run. After that it returns whichever table the latest Draw created or
                // derived.
                return this.moParamTable;
            }
        }
        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrame">FrameMeasureInfoクラス</param>
        public MeasureInfoDrawItem(FrameMeasureInfo oFrame)
        {
            // Only the parent frame is stored here; the table is created later by Draw. Every
            // other member reaches the document, draw manager, ContAnaManager and
            // CondDrawMeasureInfo through this reference, so a null frame is accepted here but
            // makes Draw and both update methods throw on their first dereference.
            this.moFrame = oFrame;
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="oRect">描画エリア</param>
        /// <param name="oGraphics">グラフィックスオブジェクト</param>
        public void Draw(Rectangle oRect, Graphics oGraphics)
        {
            // A new table comes from the previous one through MakeObjectSameCanDrawCount only when
            // the document is printing and this is not the first draw. In every other case,
            // including the very first draw while printing, a fresh DrawParamTable is built. The
            // printing branch dereferences moParamTable, so it relies on an earlier Draw having
            // already assigned the field.
            if (!this.moFrame.DrawManager.IsFirstDraw
                && this.moFrame.Document.DocumentControl.IsPrinting)
            {
                this.moParamTable = this.moParamTable.MakeObjectSameCanDrawCount();
            }
            else
            {
                // On-screen draws, and the first draw of a print, start from an empty table. The
                // previous instance in the field is simply replaced.
                this.moParamTable = new DrawParamTable();
            }

            // The ternary is equivalent to "page type is not Big". DrawPageType.Big gives false
            // and any other page type gives true, and the flag is passed to SetSize together with
            // the graphics object and target rectangle.
            bool tPageJudgment = this.moFrame.Document.DocumentControl.DrawingPageType == DrawPageType.Big ? false : true;
            this.moParamTable.SetSize(oGraphics, oRect, tPageJudgment);

            // These three steps use the table that was just created and sized, so they must come
            // after SetSize. Their order is column positions first, then the header row, then the
            // data rows.
            this.SetDrawPositionList();
            this.DrawTitle();
            this.DrawData();
        }

        /// <summary>
        /// パラメータテーブルオブジェクトに
        /// データ表示セルの位置リストをセットします。
        /// </summary>
        private void SetDrawPositionList()
        {
            // Two positions are registered, one per column of every ParamTableData built in this
            // class: 0.0f for the item-name column and 0.5f for the content column. The capacity
            // of 2 matches the two entries added.
            List<float> tItemPosList = new List<float>(2);
            tItemPosList.Add(0.0f);
            tItemPosList.Add(0.5f);

            // The list replaces the table's position list for this draw. DrawTitle and DrawData
            // both build two-column data, so the entry count here has to stay in step with their
            // column count.
            this.moParamTable.SetPositionsList(tItemPosList);
        }

        /// <summary>
        /// タイトルを描画します。
        /// </summary>
        private void DrawTitle()
        {
            // A single header row with two columns, using the same font and colour as the data
            // rows so the header matches the body.
            ParamTableData tTableData = new ParamTableData(
                1, 2,
                this.moFrame.CondDrawMeasureInfo.FontStyleDataInfo.TextFont,
                this.moFrame.CondDrawMeasureInfo.FontStyleDataInfo.FontColor);

            // Column 0 takes the localized "item name" heading and column 1 the "content" heading,
            // the same column order DrawData uses when it fills ItemName and Content.
            tTableData.Value[0, 0] = ResManager.GetString(ContAnaConstants.Res_ItemName);
            tTableData.Value[0, 1] = ResManager.GetString(ContAnaConstants.Res_Content);

            // The header is drawn through a dedicated title call, separately from the data rows
            // drawn at the end of DrawData.
            this.moParamTable.DrawParamListTitle(tTableData);
        }

        /// <summary>
        /// 表示データを更新して描画します。
        /// </summary>
        private void DrawData()
        {
            // Form number 0 selects the nominal-data refresh. Any other value, including -1, goes
            // to UpdateDisplayData. For -1, UpdateDisplayData fills nothing and sets
            // DisplayRecordCount to 0, so the row buffer below is created with 0 rows and the copy
            // loop stops on its first check, because 0 >= 0.
            ContAnaManager tContAnaManager = this.moFrame.ContAnaManager();
            if (tContAnaManager.FormDataManager.RectSelectFormNumber == 0)
            {
                this.UpdateDisplayNominalData(this.moFrame.CondDrawMeasureInfo);
            }
            else
            {
                // false selects on-screen formatting. CD2DDV then skips the decimal-separator
                // conversion it applies for file output.
                this.UpdateDisplayData(this.moFrame.CondDrawMeasureInfo, false);
            }

            // The row capacity is the sum of DisplayData returns from the refresh just run. For
            // example, a refresh that counted 40 records yields a 40-row buffer, and at most 40
            // records are copied.
            int tCanDrawRowCount = this.moFrame.CondDrawMeasureInfo.DisplayRecordCount;
            ParamTableData tTableData = new ParamTableData(
                      tCanDrawRowCount,
                      2,
                      this.moFrame.CondDrawMeasureInfo.FontStyleDataInfo.TextFont,
                      this.moFrame.CondDrawMeasureInfo.FontStyleDataInfo.FontColor);

            // Records are scanned in list order, which is the order of the ID constants, not the
            // order in which the update methods filled them. For example, Standard (42) and
            // MeasureType (43) are filled in the Surf section after the stylus rows, yet they are
            // drawn between MeasureForceCount (41) and MeasureLength (44). Only records that are
            // both Active and IsDataDisp are packed into consecutive rows, and the loop stops once
            // the capacity is reached.
            int tCanDrawedRowNum = 0;
            for (int tIndex = 0; tIndex < this.moFrame.CondDrawMeasureInfo.LstMasureInfo.Count; tIndex++)
            {
                // Once capacity rows have been copied, later qualifying records are dropped rather
                // than written past the buffer. If fewer records qualify than the capacity, the
                // trailing rows keep whatever the ParamTableData constructor put in them.
                if (tCanDrawedRowNum >= tCanDrawRowCount)
                {
                    break;
                }

                RecordMeasureInfo tRecordMeasureInfo = this.moFrame.CondDrawMeasureInfo.LstMasureInfo[tIndex];
                if (tRecordMeasureInfo.Active
                    && tRecordMeasureInfo.IsDataDisp)
                {
                    // Column 0 receives the item name and column 1 the content, matching the
                    // header order set in DrawTitle.
                    tTableData.Value[tCanDrawedRowNum, 0] = tRecordMeasureInfo.ItemName;
                    tTableData.Value[tCanDrawedRowNum, 1] = tRecordMeasureInfo.Content;
                    tCanDrawedRowNum++;
                }
            }

            // The freshly built rows replace the table's data before drawing, so the drawn rows
            // always reflect the refresh performed at the top of this method.
            this.moParamTable.UpdateParamsData(tTableData);
            // Drawing starts from CurrentPageTopRecord, a paging offset read from the settings
            // object. This method reads that offset but never changes it.
            this.moParamTable.DrawParamsData(this.moFrame.CondDrawMeasureInfo.CurrentPageTopRecord);
        }

        /// <summary>
        /// 表示情報データ領域のデータ例データを解析に更新
        /// </summary>
        /// <param name="oCondDrawMeasureInfo">表示情報</param>
        /// <param name="tFileOut">ファイル出力用かどうか</param>
        public void UpdateDisplayData(CondDrawMeasureInfo oCondDrawMeasureInfo, bool tFileOut)
        {
            // The running total of DisplayData returns. It is written to DisplayRecordCount at the
            // end even if no record was filled, which leaves it at 0 for the -1 case.
            int tDisplayRecord = 0;

            ContAnaManager tManager = this.moFrame.ContAnaManager();

            #region 規定数の取得と、初期化

            // With -1, the whole fill is skipped, including the reset of Active flags below. The
            // records keep their state from the previous refresh, but DisplayRecordCount becomes
            // 0, so DrawData draws no rows.
            if (tManager.FormDataManager.RectSelectFormNumber != -1)
            {
                // The selected form's data is cast directly to FormDataContAna, so any other
                // connected type throws InvalidCastException. Most rows read from its
                // OriginFormData (tOriginCheck), while the reference data name and the groove row
                // read from tCheck itself.
                FormDataContAna tCheck = (FormDataContAna)tManager.ConnectData(tManager.FormDataManager.RectSelectFormNumber);
                FormDataContAna tOriginCheck = (FormDataContAna)tCheck.OriginFormData;

                // Every one of the 98 slots, indices 0 to 97 with ID_LeadAngleProjection = 97 as
                // the last, is deactivated first, so LstMasureInfo must hold at least Cnt_DataInfo
                // records. Slots this pass does not refill keep false and DrawData skips them. For
                // example, after switching from a Cont to a Surf detector, radius rows R2 to R11
                // disappear.
                for (int tIndex = 0; tIndex < Cnt_DataInfo; tIndex++)
                {
                    oCondDrawMeasureInfo.LstMasureInfo[tIndex].Active = false;
                }

                #region 測定データ

                //解析データ名
                oCondDrawMeasureInfo.LstMasureInfo[ID_AnalysisData].ItemName = ResManager.GetString(ContAnaConstants.Res_AnalysisData); //解析データ名
                // Name and label come from the ContAnaManager, not from the selected form data.
                oCondDrawMeasureInfo.LstMasureInfo[ID_AnalysisData].Content = tManager.DisplayName;         //解析データの配置
                // The return of DisplayData is added to the total for this and every following
                // record. That total becomes the row capacity in DrawData, so a record filled
                // without this addition would have no row reserved for it.
                tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_AnalysisData].DisplayData();

                //ラベル
                oCondDrawMeasureInfo.LstMasureInfo[ID_Label].ItemName = ResManager.GetString(ContAnaConstants.Res_Label); //ラベル
                oCondDrawMeasureInfo.LstMasureInfo[ID_Label].Content = tManager.UserLabel;                    //解析データの配置
                tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_Label].DisplayData();

                //参照データ名
                oCondDrawMeasureInfo.LstMasureInfo[ID_ReferenceDataName].ItemName = ResManager.GetString(ContAnaConstants.Res_ReferenceDataName); //参照データ名
                // This row uses tCheck (the selected data itself), unlike the comment and
                // measurement rows, which use its origin data.
                oCondDrawMeasureInfo.LstMasureInfo[ID_ReferenceDataName].Content = tCheck.DisplayNameForError;                                     //解析データの配置
                tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_ReferenceDataName].DisplayData();

                //コメント1～30
                for (int tIndex = 0; tIndex < Comment_Cnt; tIndex++)
                {
                    // Slots 3 to 32 (ID_Comment1 + 0 through ID_Comment1 + 29) take their titles
                    // and values straight from the origin data's comment list, so that list must
                    // hold at least Comment_Cnt = 30 entries. Their item names are not looked up
                    // through ResManager.
                    oCondDrawMeasureInfo.LstMasureInfo[ID_Comment1 + tIndex].ItemName
                        = tOriginCheck.MeasureComments.List[tIndex].Title;
                    oCondDrawMeasureInfo.LstMasureInfo[ID_Comment1 + tIndex].Content
                        = tOriginCheck.MeasureComments.List[tIndex].CommentValue; 
                    tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_Comment1 + tIndex].DisplayData();
                }

                //ロット番号
                oCondDrawMeasureInfo.LstMasureInfo[ID_LotNumber].ItemName = ResManager.GetString(ContAnaConstants.Res_LotNumber);   //ロット番号
                // ID_LotNumber is 33, the first slot after the 30 comment slots, since it is
                // defined as ID_Comment1 + Comment_Cnt.
                oCondDrawMeasureInfo.LstMasureInfo[ID_LotNumber].Content = tOriginCheck.MeasureComments.LotNumber;         //解析データの配置
                tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_LotNumber].DisplayData();

                //試料番号
                oCondDrawMeasureInfo.LstMasureInfo[ID_SampleNumber].ItemName = ResManager.GetString(ContAnaConstants.Res_SampleNumber); //試料番号
                oCondDrawMeasureInfo.LstMasureInfo[ID_SampleNumber].Content = tOriginCheck.MeasureComments.SampleNumber.ToString();   //解析データの配置
                tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_SampleNumber].DisplayData();

                //ロンコム軸軸回転カウンタ
                if (tOriginCheck.MeasureData.MeasRondcomInfo.RondConnectStart)
                {
                    // The axis counter row (slot 35) is filled only when RondConnectStart is true.
                    // Otherwise it stays inactive from the reset, and the date row at 36 follows
                    // the sample number directly in the drawn table.
                    oCondDrawMeasureInfo.LstMasureInfo[ID_MeasRondcomAxisTCounter].ItemName = ResManager.GetString(ContAnaConstants.Res_RondcomAxisTCounter);   //ロンコム軸軸回転カウンタ
                    oCondDrawMeasureInfo.LstMasureInfo[ID_MeasRondcomAxisTCounter].Content = tOriginCheck.MeasureData.MeasRondcomInfo.RondcomAxisTCounter_ToSystem(); //解析データの配置
                    tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasRondcomAxisTCounter].DisplayData();
                }

                //測定日
                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureDate].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasureDate);    //測定日
                // Date and time are both formatted from the same MeasDate value. The nominal path
                // instead parses separate date and time strings and can end up with empty
                // contents.
                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureDate].Content = DateTimeManager.ToDateSystem(tOriginCheck.MeasDate);    //解析データの配置
                tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureDate].DisplayData();

                //測定時刻
                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureTime].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasureTime);    //測定時刻
                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureTime].Content = DateTimeManager.ToTimeStringWithSecond(tOriginCheck.MeasDate);    //解析データの配置
                tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureTime].DisplayData();

                //機種名
                oCondDrawMeasureInfo.LstMasureInfo[ID_MachineName].ItemName = ResManager.GetString(ContAnaConstants.Res_MachineName);    //機種名
                // The machine name stored in the data is passed to ResManager.GetString as a
                // resource key rather than displayed as is.
                oCondDrawMeasureInfo.LstMasureInfo[ID_MachineName].Content = ResManager.GetString(tOriginCheck.MeasureData.MeasDataInfo.MachineName); //解析データの配置
                tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_MachineName].DisplayData();

                #endregion 測定データ

                #region 測定条件

                // Each helper returns the number it counted from DisplayData, and the sum joins
                // the total. The order of these calls does not change the drawn order, which
                // follows the slot indices.
                tDisplayRecord +=
                    this.UpdateDisplayDataMeasure(oCondDrawMeasureInfo, tOriginCheck, tFileOut);

                #endregion 測定条件

                #region 測定条件(スタイラス)

                tDisplayRecord +=
                    this.UpdateDisplayDataStylus(oCondDrawMeasureInfo, tOriginCheck, tFileOut);

                #endregion 測定条件(スタイラス)

                #region 測定条件(Surf,Cont)

                // Only origin data implementing IChildFormData gets the 13 surface-condition rows.
                // When the cast yields null, slots 42, 43, 52, 53 and 58 to 66 all stay inactive.
                IChildFormData tChildFormData = tOriginCheck as IChildFormData;

                if (tChildFormData != null)
                {
                    // The dictionary comes from the dual parent form data. SetRecordFromDataDetail
                    // fills a slot only when its key is present, so an absent key leaves that slot
                    // inactive and adds 0.
                    Dictionary<DataDetailTypeSurf, DataDetail> tDataDetailDictionary = tChildFormData.DualParentFormData.SurfDataDetailDictionary();
                    //測定条件(Surf)
                    tDisplayRecord += this.SetRecordFromDataDetail(ID_Standard, DataDetailTypeSurf.Standard, tDataDetailDictionary, oCondDrawMeasureInfo);                                                          //基準
                    tDisplayRecord += this.SetRecordFromDataDetail(ID_MeasureType, DataDetailTypeSurf.MeasureType, tDataDetailDictionary, oCondDrawMeasureInfo);                          //測定タイプ
                    tDisplayRecord += this.SetRecordFromDataDetail(ID_MoveMethod, DataDetailTypeSurf.NextMoveMethod, tDataDetailDictionary, oCondDrawMeasureInfo);                    //次に進める距離は
                    tDisplayRecord += this.SetRecordFromDataDetail(ID_ReserveLen, DataDetailTypeSurf.ReserveLen, tDataDetailDictionary, oCondDrawMeasureInfo);                         //アーム退避量

                    // The λs filter, ratio and wavelength, the cutoff type, the λc and λf
                    // wavelengths and the WDSm limits occupy consecutive slots 59 to 66. They are
                    // drawn in that order.
                    tDisplayRecord += this.SetRecordFromDataDetail(ID_RamdaSFilter, DataDetailTypeSurf.LSCutoffFilter, tDataDetailDictionary, oCondDrawMeasureInfo);                 //λsフィルタ
                    tDisplayRecord += this.SetRecordFromDataDetail(ID_LSCutoffRatio, DataDetailTypeSurf.LSCutoffFilterRatio, tDataDetailDictionary, oCondDrawMeasureInfo);                  //λs比
                    tDisplayRecord += this.SetRecordFromDataDetail(ID_LSCutoffWavelength, DataDetailTypeSurf.LSCutoffWavelength, tDataDetailDictionary, oCondDrawMeasureInfo);                  //λsカットオフ波長
                    tDisplayRecord += this.SetRecordFromDataDetail(ID_CutoffType, DataDetailTypeSurf.CutoffLineType, tDataDetailDictionary, oCondDrawMeasureInfo);                          //D-P
                    tDisplayRecord += this.SetRecordFromDataDetail(ID_LCCutoffWavelength, DataDetailTypeSurf.LCCutoffWavelength, tDataDetailDictionary, oCondDrawMeasureInfo);              //λcカットオフ波長
                    tDisplayRecord += this.SetRecordFromDataDetail(ID_LFCutoffWavelength, DataDetailTypeSurf.LFCutoffWavelength, tDataDetailDictionary, oCondDrawMeasureInfo);              //λfカットオフ波長
                    tDisplayRecord += this.SetRecordFromDataDetail(IdWDSmUpperLimit, DataDetailTypeSurf.WDSmUpperLimit, tDataDetailDictionary, oCondDrawMeasureInfo);          //WDSm 上限
                    tDisplayRecord += this.SetRecordFromDataDetail(IdWDSmLowerLimit, DataDetailTypeSurf.WDSmLowerLimit, tDataDetailDictionary, oCondDrawMeasureInfo);          //WDSm 下限

                    // Form removal is filled last here, but its slot 58 sits just before the λs
                    // filter at 59, so it is drawn ahead of the filter rows filled above.
                    tDisplayRecord += this.SetRecordFromDataDetail(ID_FormRemove, DataDetailTypeSurf.FormErrorRemovalFilter, tDataDetailDictionary, oCondDrawMeasureInfo);          //フォーム除去
                }

                #endregion 測定条件(Surf,Cont)

                #region 測定条件(Optscope)

                // This helper returns 0 unless the detector is Optscope, while the measurement and
                // stylus helpers skip their contact-detector rows for Optscope. Together they
                // switch between the two sets of condition rows.
                tDisplayRecord +=
                    this.UpdateDisplayDataOptscope(oCondDrawMeasureInfo, tOriginCheck, tFileOut);

                #endregion 測定条件(Optscope)

                #region 測定条件(溝)

                // The groove check uses tCheck, not the origin data. Data that is not
                // ProcessDataNoPool gets no groove row.
                ProcessDataNoPool tProcessData = tCheck as ProcessDataNoPool;
                if (tProcessData != null)
                {
                    // None adds no row. Groove18, Groove and Circumference fill slot 97 with a
                    // content text that is resolved from the enum value's resource-key attribute.
                    // Any other value throws ArgumentException, which ends the refresh after the
                    // earlier slots were already changed and before DisplayRecordCount is written.
                    switch (tProcessData.GrooveCalcType)
                    {
                    case E_GrooveCalcAlgorithm.None:
                        break;
                    case E_GrooveCalcAlgorithm.Groove18:
                    case E_GrooveCalcAlgorithm.Groove:
                    case E_GrooveCalcAlgorithm.Circumference:
                        oCondDrawMeasureInfo.LstMasureInfo[ID_LeadAngleProjection].ItemName = ResManager.GetString(ContAnaConstants.Res_LeadAngleProjection);
                        oCondDrawMeasureInfo.LstMasureInfo[ID_LeadAngleProjection].Content = ResManager.GetString(EnumResKeyAttribute.GetResKeyAttribute(tProcessData.GrooveCalcType).ResKey);
                        tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_LeadAngleProjection].DisplayData();
                        break;
                    default:
                        throw new ArgumentException("program miss");
                    }
                }

                #endregion 測定条件(溝)
            }
            #endregion 規定数の取得と、初期化

            // The stored count becomes DrawData's row capacity. In the -1 case it is 0.
            oCondDrawMeasureInfo.DisplayRecordCount = tDisplayRecord;
        }

        /// <summary>
        /// 表示情報データ領域測定条件データを解析に更新
        /// </summary>
        /// <param name="oCondDrawMeasureInfo">表示情報</param>
        /// <param name="oOriginFormData">元データ</param>
        /// <param name="tFileOut">ファイル出力用かどうか</param>
        private int UpdateDisplayDataMeasure(CondDrawMeasureInfo oCondDrawMeasureInfo, FormDataContAna oOriginFormData, bool tFileOut)
        {
            // The count of DisplayData returns for the measurement-condition rows filled below,
            // returned to UpdateDisplayData.
            int count = 0;

            // Range and pickup direction exist only for non-Optscope detectors. For Optscope,
            // slots 39 and 40 stay inactive.
            if (oOriginFormData.MeasureData.MeasDataInfo.MeasDetector != MeasureFormData.E_DetectorContAna.MeasDetectorOptscope)
            {
                // The plus-minus resource text is prepended to the formatted range, so the content
                // reads as that sign, then the number, then the unit string appended by CD2DDV.
                string tResPlusMinus = ResManager.GetString(ContAnaConstants.Res_PlusMinus);                        //±
                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureRange].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasRange);   //測定レンジ

                CheckDoubleNominalData tMeasRangeData
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasDataInfo.MeasRange,
                           3,
                           UnitManager.E_ValueType.Height);

                // CD2DDV formats the value with the converter that UnitManager.UnitChange selects
                // for the Height value type and appends that converter's unit string.
                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureRange].Content = tResPlusMinus + this.CD2DDV(tMeasRangeData, tFileOut); //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureRange].DisplayData();

                // Pickup direction appears only when the index method is unavailable. Both its
                // title and its content are resource keys carried by the data, not
                // ContAnaConstants keys.
                if (!oOriginFormData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
                {
                    oCondDrawMeasureInfo.LstMasureInfo[ID_PickupDirection].ItemName = ResManager.GetString(oOriginFormData.MeasureData.MeasDataInfo.PickupDirTitleReskey); //取込方向※
                    oCondDrawMeasureInfo.LstMasureInfo[ID_PickupDirection].Content = ResManager.GetString(oOriginFormData.MeasureData.MeasDataInfo.PickupDirReskey);    //解析データの配置
                    count += oCondDrawMeasureInfo.LstMasureInfo[ID_PickupDirection].DisplayData();
                }
            }

            // Measuring force appears only when the data reports it available. The value is
            // formatted as a Force type.
            if (oOriginFormData.MeasureData.MeasDataInfo.MeasForceCountAvailable)
            {
                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureForceCount].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasForce); //測定力

                CheckDoubleNominalData tMeasForceCount
                    = new CheckDoubleNominalData(
                          oOriginFormData.MeasureData.MeasDataInfo.MeasForceCount,
                          0,
                          UnitManager.E_ValueType.Force);

                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureForceCount].Content = this.CD2DDV(tMeasForceCount, tFileOut); //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureForceCount].DisplayData();
            }

            // Measurement length is filled for every detector, including Optscope, because it sits
            // outside the detector checks.
            oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureLength].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasureLength);  //測定長さ

            CheckDoubleNominalData tMeasLength
                = new CheckDoubleNominalData(
                      oOriginFormData.MeasureData.MeasDataInfo.MeasLength,
                      3,
                      UnitManager.E_ValueType.Length);

            oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureLength].Content = this.CD2DDV(tMeasLength, tFileOut);   //解析データの配置
            count += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureLength].DisplayData();

            // Scan method and point rate appear only when the index method is available. Pickup
            // direction, average calculation and edge measurement require the opposite, so the two
            // groups never appear together.
            if (oOriginFormData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
            {
                oCondDrawMeasureInfo.LstMasureInfo[ID_ScanMethod].ItemName = ResManager.GetString(ContAnaConstants.Res_ScanMethod); //捜しかたによる
                oCondDrawMeasureInfo.LstMasureInfo[ID_ScanMethod].Content = ResManager.GetString(oOriginFormData.MeasureData.MeasDataInfo.ScanMethodResKey); //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_ScanMethod].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_PointRate].ItemName = ResManager.GetString(ContAnaConstants.Res_PointRate); //測定点比率

                CheckDoubleNominalData tPointRate
                    = new CheckDoubleNominalData(
                          oOriginFormData.MeasureData.MeasDataInfo.PointRate,
                          3,
                          UnitManager.E_ValueType.Rate);

                oCondDrawMeasureInfo.LstMasureInfo[ID_PointRate].Content = this.CD2DDV(tPointRate, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_PointRate].DisplayData();
            }

            // Measurement pitch, like length, is filled for every detector and formatted with the
            // MeasPitch value type.
            oCondDrawMeasureInfo.LstMasureInfo[ID_MeasurePitch].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasurePitch);   //測定ピッチ

            CheckDoubleNominalData tMeasPitch
                = new CheckDoubleNominalData(
                      oOriginFormData.MeasureData.MeasDataInfo.MeasPitch,
                      3,
                      UnitManager.E_ValueType.MeasPitch);

            oCondDrawMeasureInfo.LstMasureInfo[ID_MeasurePitch].Content = this.CD2DDV(tMeasPitch, tFileOut);    //解析データの配置
            count += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasurePitch].DisplayData();

            // The speed helper returns 0 for Optscope and for index-method scans other than
            // ScanAF.
            count +=
                this.UpdateDisplayDataMeasureSpeed(oCondDrawMeasureInfo, oOriginFormData, tFileOut);

            // Everything from measurement direction to edge measurement is skipped for Optscope,
            // so slots 49 to 51 and 54 to 57 stay inactive for it.
            if (oOriginFormData.MeasureData.MeasDataInfo.MeasDetector != MeasureFormData.E_DetectorContAna.MeasDetectorOptscope)
            {
                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureDirection].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasureDirection);  //測定方向
                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureDirection].Content = ResManager.GetString(oOriginFormData.MeasureData.MeasDataInfo.MeasDirResKey); //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureDirection].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_SamplingMethod].ItemName = ResManager.GetString(ContAnaConstants.Res_SamplingMethod);   //サンプリング方式
                // A true SamplingType shows the X-axis-constancy text and a false one shows the
                // line-constancy text. Only the content changes, and the title is the same either
                // way.
                if (oOriginFormData.MeasureData.MeasDataInfo.SamplingType)
                {
                    oCondDrawMeasureInfo.LstMasureInfo[ID_SamplingMethod].Content = ResManager.GetString(ContAnaConstants.Res_AxisXConstancy);
                }
                else
                {
                    oCondDrawMeasureInfo.LstMasureInfo[ID_SamplingMethod].Content = ResManager.GetString(ContAnaConstants.Res_LineConstancy);
                }

                count += oCondDrawMeasureInfo.LstMasureInfo[ID_SamplingMethod].DisplayData();

                if (!oOriginFormData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
                {
                    // The average flag is shown as the localized ON or OFF text through
                    // GetResKeyON_OFF.
                    oCondDrawMeasureInfo.LstMasureInfo[ID_AverageCalculation].ItemName = ResManager.GetString(ContAnaConstants.Res_AverageCalculation);  //平均演算
                    oCondDrawMeasureInfo.LstMasureInfo[ID_AverageCalculation].Content = this.GetResKeyON_OFF(oOriginFormData.MeasureData.MeasDataInfo.AverageFlag); //解析データの配置
                    count += oCondDrawMeasureInfo.LstMasureInfo[ID_AverageCalculation].DisplayData();
                }

                // The start and end positions are each shown only when their own "specified" flag
                // is set, so either can appear without the other.
                if (oOriginFormData.MeasureData.MeasDataInfo.MeasStartPosSpec)
                {
                    oCondDrawMeasureInfo.LstMasureInfo[ID_MeasStartPosition].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasStartPosition);    //測定開始位置

                    CheckDoubleNominalData tMeasStartPos
                        = new CheckDoubleNominalData(
                            oOriginFormData.MeasureData.MeasDataInfo.MeasStartPos,
                            3,
                            UnitManager.E_ValueType.Length);

                    oCondDrawMeasureInfo.LstMasureInfo[ID_MeasStartPosition].Content = this.CD2DDV(tMeasStartPos, tFileOut);      //解析データの配置
                    count += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasStartPosition].DisplayData();
                }

                if (oOriginFormData.MeasureData.MeasDataInfo.MeasEndPosSpec)
                {
                    oCondDrawMeasureInfo.LstMasureInfo[ID_MeasEndPosition].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasEndPosition);  //測定終位置


                    CheckDoubleNominalData tMeasEndPos
                        = new CheckDoubleNominalData(
                            oOriginFormData.MeasureData.MeasDataInfo.MeasEndPos,
                            3,
                            UnitManager.E_ValueType.Length);

                    oCondDrawMeasureInfo.LstMasureInfo[ID_MeasEndPosition].Content = this.CD2DDV(tMeasEndPos, tFileOut);    //解析データの配置
                    count += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasEndPosition].DisplayData();
                }

                // Slot 56 carries one of two different items depending on the index method: the
                // auto-probe title when it is available, the previous-retract title when it is
                // not. Its content is chosen independently below.
                if (oOriginFormData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
                {
                    oCondDrawMeasureInfo.LstMasureInfo[ID_AutoRetract].ItemName = ResManager.GetString(ContAnaConstants.Res_AutoProbe); //自動プローブ
                }
                else
                {
                    oCondDrawMeasureInfo.LstMasureInfo[ID_AutoRetract].ItemName = ResManager.GetString(ContAnaConstants.Res_PreviousRetract); //以前の退避
                }

                // With AutoRetract set, the content is the AutoRetractCond string taken directly
                // from the data. Otherwise it is the localized "do not" text.
                if (oOriginFormData.MeasureData.MeasDataInfo.AutoRetract)
                {
                    oCondDrawMeasureInfo.LstMasureInfo[ID_AutoRetract].Content = oOriginFormData.MeasureData.MeasDataInfo.AutoRetractCond;    //解析データの配置
                }
                else
                {
                    oCondDrawMeasureInfo.LstMasureInfo[ID_AutoRetract].Content = ResManager.GetString(ContAnaConstants.Res_DoNot);
                }

                count += oCondDrawMeasureInfo.LstMasureInfo[ID_AutoRetract].DisplayData();

                if (!oOriginFormData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
                {
                    oCondDrawMeasureInfo.LstMasureInfo[ID_EdgeStartEndMeas].ItemName = ResManager.GetString(ContAnaConstants.Res_EdgeMeas); //エッジ測定
                    // EdgeStartEndMeas() returns a resource key that ResManager resolves, and the
                    // row is shown only when the index method is unavailable.
                    oCondDrawMeasureInfo.LstMasureInfo[ID_EdgeStartEndMeas].Content = ResManager.GetString(oOriginFormData.MeasureData.MeasDataInfo.EdgeStartEndMeas()); //解析データの配置
                    count += oCondDrawMeasureInfo.LstMasureInfo[ID_EdgeStartEndMeas].DisplayData();
                }
            }

            // The return value is the sum of every DisplayData call made above. It is added to
            // UpdateDisplayData's total.
            return count;
        }

        /// <summary>
        /// 表示情報データ領域測定条件データを解析に更新(測定速度)
        /// </summary>
        /// <param name="oCondDrawMeasureInfo">表示情報</param>
        /// <param name="oOriginFormData">元データ</param>
        /// <param name="tFileOut">ファイル出力用かどうか</param>
        /// <returns>表示件数</returns>
        private int UpdateDisplayDataMeasureSpeed(
            CondDrawMeasureInfo oCondDrawMeasureInfo, 
            FormDataContAna oOriginFormData, 
            bool tFileOut)
        {
            int count = 0;

            // For Optscope, no speed row is filled and slot 48 stays inactive from the reset.
            if (oOriginFormData.MeasureData.MeasDataInfo.MeasDetector == MeasureFormData.E_DetectorContAna.MeasDetectorOptscope)
            {
                return count;
            }

            // The row is shown when the index method is unavailable, or when it is available and
            // the scan method is ScanAF. The only excluded case is an available index method with
            // any other scan method.
            if((oOriginFormData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable
                && oOriginFormData.MeasureData.MeasDataInfo.ScanMethod == MeasureFormData.E_ScanMethodContAna.ScanAF)
                || !oOriginFormData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
            {
                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureSpeed].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasureSpeed);  //測定速度

                CheckDoubleNominalData tMeasSpeed
                    = new CheckDoubleNominalData(
                          oOriginFormData.MeasureData.MeasDataInfo.MeasSpeed,
                          3,
                          UnitManager.E_ValueType.Speed);

                oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureSpeed].Content = this.CD2DDV(tMeasSpeed, tFileOut);  //解析データの配置
                // The count is 1 DisplayData return at most, since only slot 48 is handled here.
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureSpeed].DisplayData();
            }

            return count;
        }

        /// <summary>
        /// 表示情報データ領域表示情報データ領域の情報データを解析に更新(スタイラス)
        /// </summary>
        /// <param name="oCondDrawMeasureInfo">表示情報</param>
        /// <param name="oOriginFormData">元データ</param>
        /// <param name="tFileOut">ファイル出力用かどうか</param>
        private int UpdateDisplayDataStylus(
            CondDrawMeasureInfo oCondDrawMeasureInfo, 
            FormDataContAna oOriginFormData,  
            bool tFileOut)
        {
            int count = 0;

            // Optscope has no stylus, so all stylus slots, 67 to 85, stay inactive and 0 is
            // returned.
            if (oOriginFormData.MeasureData.MeasDataInfo.MeasDetector == MeasureFormData.E_DetectorContAna.MeasDetectorOptscope)
            {
                return count;
            }

            // Stylus name is filled for every contact detector, ContLps included.
            oCondDrawMeasureInfo.LstMasureInfo[ID_StylusName].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusComment);  //スタイラス情報
            oCondDrawMeasureInfo.LstMasureInfo[ID_StylusName].Content = oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusGeneralInfo.StylusName; //解析データの配置
            count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusName].DisplayData();

            // ContLps skips stylus type, arm length and arm height (slots 68 to 70), and later the
            // mean value (74). Other contact detectors get all four.
            if (oOriginFormData.MeasureData.MeasDataInfo.MeasDetector != MeasureFormData.E_DetectorContAna.MeasDetectorContLps)
            {
                //スタイラス情報 スタイラスの種類
                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusType].ItemName = ResManager.GetString(ContAnaConstants.Res_Stype); //スタイラスの種類
                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusType].Content = oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusGeneralInfo.StylusType; //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusType].DisplayData();

                //スタイラス情報 アーム長さ
                oCondDrawMeasureInfo.LstMasureInfo[ID_ArmLength].ItemName = ResManager.GetString(ContAnaConstants.Res_ArmLength); //アーム長さ

                CheckDoubleNominalData tArmLength
                    = new CheckDoubleNominalData(
                          oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ArmLength,
                          3,
                          UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_ArmLength].Content = this.CD2DDV(tArmLength, tFileOut); //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_ArmLength].DisplayData();

                //スタイラス情報 アーム高さ
                oCondDrawMeasureInfo.LstMasureInfo[ID_ArmHeight].ItemName = ResManager.GetString(ContAnaConstants.Res_ArmHeight); //アーム高さ

                CheckDoubleNominalData tArmHeigh
                    = new CheckDoubleNominalData(
                          oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ArmHeigh,
                          3,
                          UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_ArmHeight].Content = this.CD2DDV(tArmHeigh, tFileOut); //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_ArmHeight].DisplayData();
            }

            // The Z coefficient is gated by the stylus data's own availability flag rather than by
            // detector type, and it is formatted with the SmallLength value type.
            if (oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.IsZCoefficientAvailable)
            {
                //スタイラス情報 Z 軸感度係数K
                oCondDrawMeasureInfo.LstMasureInfo[ID_VerticalSensibilityCoefficientK].ItemName = ResManager.GetString(ContAnaConstants.Res_VerticalSensibilityCoefficientK); //Z 軸感度係数K

                CheckDoubleNominalData tZCoefficient
                    = new CheckDoubleNominalData(
                          oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ZCoefficient,
                          3,
                          UnitManager.E_ValueType.SmallLength);

                oCondDrawMeasureInfo.LstMasureInfo[ID_VerticalSensibilityCoefficientK].Content = this.CD2DDV(tZCoefficient, tFileOut); //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_VerticalSensibilityCoefficientK].DisplayData();
            }

            // AF gain and mode appear only when the index method is available. Both contents are
            // resource keys carried by the data.
            if (oOriginFormData.MeasureData.MeasDataInfo.IsMeasIndexMethodAvailable)
            {
                #region AF

                oCondDrawMeasureInfo.LstMasureInfo[ID_AFGain].ItemName = ResManager.GetString(ContAnaConstants.Res_AfGain); //AFゲイン
                oCondDrawMeasureInfo.LstMasureInfo[ID_AFGain].Content = ResManager.GetString(oOriginFormData.MeasureData.MeasDataInfo.AFGainResKey); //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_AFGain].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_AFMode].ItemName = ResManager.GetString(ContAnaConstants.Res_AfMode); //AFモード
                oCondDrawMeasureInfo.LstMasureInfo[ID_AFMode].Content = ResManager.GetString(oOriginFormData.MeasureData.MeasDataInfo.AFModeResKey);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_AFMode].DisplayData();
                #endregion AF
            }

            // The mean value reads AvgWidth from the stylus radius info and is formatted as a
            // Length value type.
            if (oOriginFormData.MeasureData.MeasDataInfo.MeasDetector != MeasureFormData.E_DetectorContAna.MeasDetectorContLps)
            {
                oCondDrawMeasureInfo.LstMasureInfo[ID_MeanValue].ItemName = ResManager.GetString(ContAnaConstants.Res_MeanValue);    //平均値

                CheckDoubleNominalData tAvgWidth
                    = new CheckDoubleNominalData(
                          oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.AvgWidth,
                          3,
                          UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_MeanValue].Content = this.CD2DDV(tAvgWidth, tFileOut); //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_MeanValue].DisplayData();
            }

            // The radius rows depend on the detector. Cont fills all eleven radii into slots 75 to
            // 85, Surf fills only slot 75, and any other detector reaching here, such as ContLps,
            // gets no radius rows. Unlike the groove switch, this one has no default branch, so
            // unknown detectors do not throw.
            switch (oOriginFormData.MeasureData.MeasDataInfo.MeasDetector)
            {
            case MeasureFormData.E_DetectorContAna.MeasDetectorCont:

                // Each of the eleven blocks repeats one pattern: a resource title, StylusRadiusRn
                // formatted as a Length through CD2DDV, then the DisplayData count. Radius n goes
                // to slot 74 + n, for example R1 to 75 and R11 to 85.
                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR1].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR1);  //スタイラスの先端半径 R1

                CheckDoubleNominalData tStylusRadiusR1
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR1,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR1].Content = this.CD2DDV(tStylusRadiusR1, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR1].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR2].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR2);  //スタイラスの先端半径 R2

                CheckDoubleNominalData tStylusRadiusR2
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR2,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR2].Content = this.CD2DDV(tStylusRadiusR2, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR2].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR3].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR3);  //スタイラスの先端半径 R3

                CheckDoubleNominalData tStylusRadiusR3
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR3,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR3].Content = this.CD2DDV(tStylusRadiusR3, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR3].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR4].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR4);  //スタイラスの先端半径 R4

                CheckDoubleNominalData tStylusRadiusR4
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR4,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR4].Content = this.CD2DDV(tStylusRadiusR4, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR4].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR5].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR5);  //スタイラスの先端半径 R5

                CheckDoubleNominalData tStylusRadiusR5
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR5,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR5].Content = this.CD2DDV(tStylusRadiusR5, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR5].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR6].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR6);  //スタイラスの先端半径 R6

                CheckDoubleNominalData tStylusRadiusR6
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR6,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR6].Content = this.CD2DDV(tStylusRadiusR6, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR6].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR7].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR7);  //スタイラスの先端半径 R7

                CheckDoubleNominalData tStylusRadiusR7
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR7,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR7].Content = this.CD2DDV(tStylusRadiusR7, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR7].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR8].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR8);  //スタイラスの先端半径 R8

                CheckDoubleNominalData tStylusRadiusR8
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR8,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR8].Content = this.CD2DDV(tStylusRadiusR8, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR8].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR9].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR9);  //スタイラスの先端半径 R9

                CheckDoubleNominalData tStylusRadiusR9
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR9,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR9].Content = this.CD2DDV(tStylusRadiusR9, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR9].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR10].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR10);   //スタイラスの先端半径 R10

                CheckDoubleNominalData tStylusRadiusR10
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR10,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR10].Content = this.CD2DDV(tStylusRadiusR10, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR10].DisplayData();

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR11].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR11);   //スタイラスの先端半径 R11

                CheckDoubleNominalData tStylusRadiusR11
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR11,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR11].Content = this.CD2DDV(tStylusRadiusR11, tFileOut);   //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR11].DisplayData();
                break;
            case MeasureFormData.E_DetectorContAna.MeasDetectorSurf:
                // Surf reuses slot 75 and the StylusRadiusR1 value, but with the single-radius "R"
                // title instead of the R1 title.
                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR1].ItemName = ResManager.GetString(ContAnaConstants.Res_StylusRadiusR);    //スタイラスの先端半径 R

                CheckDoubleNominalData tStylusRadiusR
                    = new CheckDoubleNominalData(
                           oOriginFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR1,
                           3,
                           UnitManager.E_ValueType.Length);

                oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR1].Content = this.CD2DDV(tStylusRadiusR, tFileOut);  //解析データの配置
                count += oCondDrawMeasureInfo.LstMasureInfo[ID_StylusRadiusR1].DisplayData();
                break;
            }

            // The total is the sum of the stylus rows filled for this detector. A Cont detector
            // with every flag set counts 18 calls: name, type, two arm rows, Z coefficient, two AF
            // rows, mean value and eleven radii.
            return count;
        }

        /// <summary>
        /// 表示情報データ領域表示情報データ領域の情報データを解析に更新(透過反射)
        /// </summary>
        /// <param name="oCondDrawMeasureInfo">表示情報</param>
        /// <param name="oOriginFormData">元データ</param>
        /// <param name="tFileOut">ファイル出力用かどうか</param>
        private int UpdateDisplayDataOptscope(CondDrawMeasureInfo oCondDrawMeasureInfo, FormDataContAna oOriginFormData,  bool tFileOut)
        {
            int count = 0;

            // Only Optscope data gets these rows. For every contact detector, slots 86 to 96 stay
            // inactive and 0 is returned.
            if (oOriginFormData.MeasureData.MeasDataInfo.MeasDetector != MeasureFormData.E_DetectorContAna.MeasDetectorOptscope)
            {
                return count;
            }

            #region 倍率

            int id;
            // One local id is reused for each block below, so each block's record index is set by
            // the assignment at its start.
            id = IDLensMagnification;

            // These Optscope values pass 4 as the second constructor argument, where the
            // contact-detector values pass 3 (or 0 for force).
            CheckDoubleNominalData tLensMagnification
                = new CheckDoubleNominalData(
                      oOriginFormData.MeasureData.MeasDataInfo.LensMagnification,
                      4,
                      UnitManager.E_ValueType.Magnification);

            oCondDrawMeasureInfo.LstMasureInfo[id].ItemName = ResManager.GetString(ContAnaConstants.Res_LensMagnification);
            // Magnification goes through CD2DDVNonZelo, which calls ToSystemStringNonZero instead
            // of ToSystemString. The unit string is still appended.
            oCondDrawMeasureInfo.LstMasureInfo[id].Content = CD2DDVNonZelo(tLensMagnification, tFileOut);

            count += oCondDrawMeasureInfo.LstMasureInfo[id].DisplayData();

            #endregion

            #region 露光時間

            id = IDExposureTime;

            CheckDoubleNominalData tExposureTime
                = new CheckDoubleNominalData(
                      oOriginFormData.MeasureData.MeasDataInfo.ExposureTime,
                      4,
                      UnitManager.E_ValueType.ExposureTime);

            oCondDrawMeasureInfo.LstMasureInfo[id].ItemName = ResManager.GetString(ContAnaConstants.Res_ExposureTime);
            // Exposure time uses the same non-zero formatter as magnification, whereas the
            // valid-data limits below use plain CD2DDV.
            oCondDrawMeasureInfo.LstMasureInfo[id].Content = CD2DDVNonZelo(tExposureTime, tFileOut); //解析データの配置
            count += oCondDrawMeasureInfo.LstMasureInfo[id].DisplayData();

            #endregion

            #region レンズ登録名

            id = IDLensRegistrationName;
            string tLensRegistrationName = oOriginFormData.MeasureData.MeasDataInfo.LensRegistrationName;

            oCondDrawMeasureInfo.LstMasureInfo[id].ItemName = ResManager.GetString(ContAnaConstants.Res_LensRegistrationName);
            // The lens registration name, serial number and both abnormal-point strings are shown
            // exactly as stored, with no resource lookup.
            oCondDrawMeasureInfo.LstMasureInfo[id].Content = tLensRegistrationName;
            count += oCondDrawMeasureInfo.LstMasureInfo[id].DisplayData();

            #endregion

            #region レンズシリアルNo

            id = IDLensSerialNumber;
            string tLensSerialNumber = oOriginFormData.MeasureData.MeasDataInfo.LensSerialNumber;

            oCondDrawMeasureInfo.LstMasureInfo[id].ItemName = ResManager.GetString(ContAnaConstants.Res_LensSerialNumber);
            oCondDrawMeasureInfo.LstMasureInfo[id].Content = tLensSerialNumber;
            count += oCondDrawMeasureInfo.LstMasureInfo[id].DisplayData();

            #endregion

            #region 異常点除去フィルタ名

            id = IDAbnormalPointsRemovalFilterName;
            string tAbnormalPointsRemovalFilterName = oOriginFormData.MeasureData.MeasDataInfo.AbnormalPointsRemovalFilterName;

            oCondDrawMeasureInfo.LstMasureInfo[id].ItemName = ResManager.GetString(ContAnaConstants.Res_AbnormalPointsRemovalFilterName);
            oCondDrawMeasureInfo.LstMasureInfo[id].Content = tAbnormalPointsRemovalFilterName;
            count += oCondDrawMeasureInfo.LstMasureInfo[id].DisplayData();

            #endregion

            #region 異常点除去方法

            id = IDAbnormalPointsRemovalMethod;
            string tAbnormalPointsRemovalMethod = oOriginFormData.MeasureData.MeasDataInfo.AbnormalPointsRemovalMethod;

            oCondDrawMeasureInfo.LstMasureInfo[id].ItemName = ResManager.GetString(ContAnaConstants.Res_AbnormalPointsRemovalMethod);
            oCondDrawMeasureInfo.LstMasureInfo[id].Content = tAbnormalPointsRemovalMethod;
            count += oCondDrawMeasureInfo.LstMasureInfo[id].DisplayData();

            #endregion

            #region 測定モード

            // Measurement mode is filled after the two abnormal-point rows, but its slot 90
            // precedes them (91, 92), so it is drawn right after the lens serial number.
            id = IDMeasurementMode;
            // The enum value's resource-key attribute supplies the key, and ResManager turns that
            // key into the displayed text. The Z-axis origin row below works the same way.
            string tMeasurementMode = ResManager.GetString(
                                                EnumResKeyAttribute.GetResKeyAttribute(
                                                    oOriginFormData.MeasureData.MeasDataInfo.MeasurementMode).ResKey);

            oCondDrawMeasureInfo.LstMasureInfo[id].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasModeChange);
            oCondDrawMeasureInfo.LstMasureInfo[id].Content = tMeasurementMode;
            count += oCondDrawMeasureInfo.LstMasureInfo[id].DisplayData();

            #endregion

            #region データ採用範囲上限

            id = IDMaxValidData;
            // The upper and lower valid-data limits are formatted as Height values with plain
            // CD2DDV, so they follow the standard ToSystemString path.
            CheckDoubleNominalData tMaxValidData
                = new CheckDoubleNominalData(
                      oOriginFormData.MeasureData.MeasDataInfo.MaxValidData,
                      4,
                      UnitManager.E_ValueType.Height);

            oCondDrawMeasureInfo.LstMasureInfo[id].ItemName = ResManager.GetString(ContAnaConstants.Res_MaxValidData);
            oCondDrawMeasureInfo.LstMasureInfo[id].Content = this.CD2DDV(tMaxValidData, tFileOut);
            count += oCondDrawMeasureInfo.LstMasureInfo[id].DisplayData();

            #endregion

            #region データ採用範囲下限

            id = IDMinValidData;
            CheckDoubleNominalData tMinValidData
                = new CheckDoubleNominalData(
                      oOriginFormData.MeasureData.MeasDataInfo.MinValidData,
                      4,
                      UnitManager.E_ValueType.Height);

            oCondDrawMeasureInfo.LstMasureInfo[id].ItemName = ResManager.GetString(ContAnaConstants.Res_MinValidData);
            oCondDrawMeasureInfo.LstMasureInfo[id].Content = this.CD2DDV(tMinValidData, tFileOut);
            count += oCondDrawMeasureInfo.LstMasureInfo[id].DisplayData();

            #endregion

            #region Z軸原点位置

            id = IDZAxisOriginPosition;

            string tZAxisOriginPosition = ResManager.GetString(
                                                EnumResKeyAttribute.GetResKeyAttribute(
                                                    oOriginFormData.MeasureData.MeasDataInfo.ZAxisOriginPosition).ResKey);

            oCondDrawMeasureInfo.LstMasureInfo[id].ItemName = ResManager.GetString(ContAnaConstants.Res_ZAxisOriginPosition);
            oCondDrawMeasureInfo.LstMasureInfo[id].Content = tZAxisOriginPosition;
            count += oCondDrawMeasureInfo.LstMasureInfo[id].DisplayData();

            #endregion

            #region 位相補正有無

            id = IDPhaseCorrection;

            // The flag picks the Res_On or Res_Off key first, and the key is resolved to text on
            // the next lines.
            string tPhaseCorrection = oOriginFormData.MeasureData.MeasDataInfo.IsPhaseCorrection ? ContAnaConstants.Res_On : ContAnaConstants.Res_Off;

            oCondDrawMeasureInfo.LstMasureInfo[id].ItemName = ResManager.GetString(ContAnaConstants.Res_PhaseCorrection);
            oCondDrawMeasureInfo.LstMasureInfo[id].Content = ResManager.GetString(tPhaseCorrection);
            count += oCondDrawMeasureInfo.LstMasureInfo[id].DisplayData();

            #endregion

            // An Optscope refresh counts up to 11 rows here: magnification, exposure time, two
            // lens strings, two abnormal-point strings, mode, two limits, Z origin and phase
            // correction.
            return count;
        }

        /// <summary>
        /// 対応するデータ提供クラスからデータを取得してレコードにセット
        /// </summary>
        /// <param name="iId">レコード番号</param>
        /// <param name="eDataDetailTypeSurf">データ種別</param>
        /// <param name="oDataDetailDictionary">データ提供辞書</param>
        /// <param name="oCondDrawMeasureInfo">表示情報</param>
        /// <returns>表示の要否</returns>
        private int SetRecordFromDataDetail(
            int iId,
            DataDetailTypeSurf eDataDetailTypeSurf,
            Dictionary<DataDetailTypeSurf, DataDetail> oDataDetailDictionary,
            CondDrawMeasureInfo oCondDrawMeasureInfo)
        {
            // An absent key returns 0 without touching the slot, which therefore stays inactive
            // from the caller's reset. A present key fills both the title and the value from the
            // DataDetail.
            if (oDataDetailDictionary.ContainsKey(eDataDetailTypeSurf))
            {
                DataDetail oDataDetail = oDataDetailDictionary[eDataDetailTypeSurf];
                oCondDrawMeasureInfo.LstMasureInfo[iId].ItemName = oDataDetail.Title;
                oCondDrawMeasureInfo.LstMasureInfo[iId].Content = oDataDetail.Value;
                // The return of DisplayData is passed straight back so that the caller can add it
                // to its total.
                return oCondDrawMeasureInfo.LstMasureInfo[iId].DisplayData();
            }
            return 0;
        }


        /// <summary>
        /// 表示情報データ領域のデータを基準データで更新。
        /// </summary>
        /// <param name="oCondDrawMeasureInfo">表示情報</param>
        public void UpdateDisplayNominalData(CondDrawMeasureInfo oCondDrawMeasureInfo)
        {
            // The nominal refresh fills only the identification rows: slots 0 to 34 and 36 to 37,
            // which is 37 DisplayData calls. The axis counter (35), machine name (38) and every
            // condition row stay inactive.
            int tDisplayRecord = 0;

            // 基準データを取得する
            AbstractNominalData tNominalData =
                this.moFrame.ContAnaManager().ConnectData(0) as AbstractNominalData;

            // 全項目の表示を初期化
            for (int tIndex = 0; tIndex < Cnt_DataInfo; tIndex++)
            {
                // The same 98-slot reset as in UpdateDisplayData. Here it runs unconditionally,
                // because this path has no -1 skip.
                oCondDrawMeasureInfo.LstMasureInfo[tIndex].Active = false;
            }
            #region 測定データ
            //解析データ名
            oCondDrawMeasureInfo.LstMasureInfo[ID_AnalysisData].ItemName = ResManager.GetString(ContAnaConstants.Res_AnalysisData); //解析データ名
            // ContAnaManager() is called again for each use here rather than held in a local as
            // UpdateDisplayData does.
            oCondDrawMeasureInfo.LstMasureInfo[ID_AnalysisData].Content = this.moFrame.ContAnaManager().DisplayName;         //解析データの配置
            tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_AnalysisData].DisplayData();
            //ラベル
            oCondDrawMeasureInfo.LstMasureInfo[ID_Label].ItemName = ResManager.GetString(ContAnaConstants.Res_Label); //ラベル
            oCondDrawMeasureInfo.LstMasureInfo[ID_Label].Content = this.moFrame.ContAnaManager().UserLabel;                    //解析データの配置
            tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_Label].DisplayData();

            //参照データ名
            oCondDrawMeasureInfo.LstMasureInfo[ID_ReferenceDataName].ItemName = ResManager.GetString(ContAnaConstants.Res_ReferenceDataName); //参照データ名
            // tNominalData comes from an "as" cast of ConnectData(0). If that data is not an
            // AbstractNominalData, the cast yields null and this dereference throws
            // NullReferenceException.
            oCondDrawMeasureInfo.LstMasureInfo[ID_ReferenceDataName].Content = tNominalData.DisplayNameForError;                                     //解析データの配置
            tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_ReferenceDataName].DisplayData();
            //コメント1～30
            for (int tIndex = 0; tIndex < Comment_Cnt; tIndex++)
            {
                // Like the measured-data path, the 30 comment slots take their titles and values
                // straight from the comment list, which must hold at least 30 entries.
                oCondDrawMeasureInfo.LstMasureInfo[ID_Comment1 + tIndex].ItemName
                    = tNominalData.MeasureComments.List[tIndex].Title;
                               
                oCondDrawMeasureInfo.LstMasureInfo[ID_Comment1 + tIndex].Content
                    = tNominalData.MeasureComments.List[tIndex].CommentValue;
                tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_Comment1 + tIndex].DisplayData();
            }

            //ロット番号
            oCondDrawMeasureInfo.LstMasureInfo[ID_LotNumber].ItemName = ResManager.GetString(ContAnaConstants.Res_LotNumber);   //ロット番号
            oCondDrawMeasureInfo.LstMasureInfo[ID_LotNumber].Content = tNominalData.MeasureComments.LotNumber;         //解析データの配置
            tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_LotNumber].DisplayData();
            //試料番号
            oCondDrawMeasureInfo.LstMasureInfo[ID_SampleNumber].ItemName = ResManager.GetString(ContAnaConstants.Res_SampleNumber); //試料番号
            oCondDrawMeasureInfo.LstMasureInfo[ID_SampleNumber].Content = tNominalData.MeasureComments.SampleNumber.ToString();   //解析データの配置
            tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_SampleNumber].DisplayData();
            //測定日
            DateTime tMeasDate;
            // Both strings start empty, so if the combined text does not parse, the date and time
            // rows are still filled and counted, but with empty content.
            string tMeasDateString = string.Empty;
            string tMeasTimeString = string.Empty;
            // Date and Time are joined with one space and parsed by DateTime.TryParse, which uses
            // the current culture. On success, both rows are formatted from the single parsed
            // value.
            if (DateTime.TryParse(tNominalData.Date + " " + tNominalData.Time, out tMeasDate))
            {
                tMeasDateString = DateTimeManager.ToDateSystem(tMeasDate);
                tMeasTimeString = DateTimeManager.ToTimeStringWithSecond(tMeasDate);
            }
            oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureDate].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasureDate);    //測定日
            oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureDate].Content = tMeasDateString;    //解析データの配置
            tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureDate].DisplayData();
            //測定時刻
            oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureTime].ItemName = ResManager.GetString(ContAnaConstants.Res_MeasureTime);    //測定時刻
            oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureTime].Content = tMeasTimeString;    //解析データの配置
            tDisplayRecord += oCondDrawMeasureInfo.LstMasureInfo[ID_MeasureTime].DisplayData();

            #endregion
            // The count stored here covers only the identification rows, so DrawData reserves at
            // most 37 rows for nominal data.
            oCondDrawMeasureInfo.DisplayRecordCount = tDisplayRecord;
        }

        /// <summary>
        /// チェック値を単位付きの表示用文字列に変換します。
        /// </summary>
        /// <param name="oData">チェック値</param>
        /// <param name="tFileOut">ファイル出力用かどうか</param>
        /// <returns>表示用文字列</returns>
        private string CD2DDV(CheckDouble oData, bool tFileOut)
        {
            // For file output, only the formatted number passes through ToDefaultDecSeparator, and
            // the unit string is appended after the conversion, unchanged. In both branches the
            // unit follows the number directly, with no space.
            if (tFileOut)
            {
                // UnitChange(oData.ValueType) is called twice, once for the number and once for
                // its unit string. Both calls use the same value type.
                return DecimalSeparator.ToDefaultDecSeparator(UnitManager.UnitChange(oData.ValueType).ToSystemString(oData.Data)) + UnitManager.UnitChange(oData.ValueType).UnitString;
            }
            else
            {
                return UnitManager.UnitChange(oData.ValueType).ToSystemString(oData.Data) + UnitManager.UnitChange(oData.ValueType).UnitString;
            }
        }

        /// <summary>
        /// ０を表示しない処理用。
        /// </summary>
        /// <param name="oData">チェック値</param>
        /// <param name="tFileOut">ファイル出力用かどうか</param>
        /// <returns>表示用文字列</returns>
        private static string CD2DDVNonZelo(CheckDouble oData, bool tFileOut)
        {
            // This mirrors CD2DDV but formats through ToSystemStringNonZero. It is static because
            // it touches no instance state.
            if (tFileOut)
            {
                return DecimalSeparator.ToDefaultDecSeparator(UnitManager.UnitChange(oData.ValueType).ToSystemStringNonZero(oData.Data)) + UnitManager.UnitChange(oData.ValueType).UnitString;
            }
            else
            {
                return UnitManager.UnitChange(oData.ValueType).ToSystemStringNonZero(oData.Data) + UnitManager.UnitChange(oData.ValueType).UnitString;
            }
        }

        /// <summary>
        /// 描画情報データ表示領域の破棄。
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup through Dispose(true), then calls GC.SuppressFinalize on
            // this object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 描画情報データ表示領域の破棄。
        /// </summary>
        /// <param name="tFlag">Disposeから実行するかどうかのフラグ</param>
        private void Dispose(bool tFlag)
        {
            // Managed cleanup happens only when called with true, which here comes only from
            // Dispose(). The null check covers disposal before any Draw has created a table.
            if (tFlag)
            {
                if (this.moParamTable != null)
                {
                    // Only the latest table in moParamTable is disposed. The field is not cleared
                    // afterwards.
                    this.moParamTable.Dispose();
                }
            }
        }

        /// <summary>
        /// ON/OFFの表示文字列を取得します。
        /// </summary>
        /// <param name="tFlag">ONかどうか</param>
        /// <returns>表示文字列</returns>
        private string GetResKeyON_OFF(bool tFlag)
        {
            // Returns the localized ON or OFF text. Within this class it is used only for the
            // average-calculation row.
            if (tFlag)
            {
                return ResManager.GetString(ContAnaConstants.Res_ON);
            }
            else
            {
                return ResManager.GetString(ContAnaConstants.Res_OFF);
            }
        }

        #endregion メソッド
    }
}
