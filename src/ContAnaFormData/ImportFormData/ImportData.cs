/*
 * Defines the import-form data object. It turns on the replace-data-file,
 * change-auto-coordinate-system and comment-edit events unconditionally, ties save and protect to
 * the base IsValidData, and ties the stylus-parameter event to IsChangeStylusParameter. Saving
 * uses a single CRD writer, while replacing the data file offers a reader for each input format,
 * with the Calypso reader picked by the cylinder contour option. UpdateFormDataContAna upgrades
 * data from older versions step by step, and it is the only place here that can turn
 * IsChangeStylusParameter on.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Xml.Serialization;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Calypso;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.SpaceData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.TabData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CommaData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData
{
    /// <summary>
    /// データインポート機能のデータクラス
    /// </summary>
    [Serializable]
    public class ImportData : AbstractImportData, IFormDataReplace
    {
        #region 定数
        
        /// <summary>
        /// Both constants are compared with FileExtension using ordinal string equality, so a
        /// lower-case value such as "cdt" would not match either of them.
        /// </summary>
        private const string msCdtExt = "CDT";
        private const string msCudExt = "CUD";

        #endregion //定数
        
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ImportData()
        {
            // 何もしない。
        }

        #endregion


        #region プロパティ(virtual) イベント操作制御系

        /// <summary>
        /// データファイル差し替えイベントは有効か
        /// </summary>
        public override bool IsEnabledReplaceDataFile
        {
            get
            {
                // Always true, so the data file can be replaced even while the data is not valid.
                return true;
            }
        }

        /// <summary>
        /// データ保存イベント は有効か
        /// </summary>
        public override bool IsEnabledSave
        {
            get
            {
                // Saving depends on IsValidData from the base class, so it stays unavailable until
                // that reports true.
                return IsValidData;
            }
        }

        /// <summary>
        /// データ保護イベントは有効か
        /// </summary>
        public override bool IsEnabledProtect
        {
            get
            {
                // Uses the same IsValidData condition as saving, so save and protect are always
                // enabled or disabled together.
                return IsValidData;
            }
        }

        /// <summary>
        /// 移動方向切り替えイベントは有効か
        /// </summary>
        public override bool IsEnabledChangeAutoCoordSys
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// スタイラス情報切り替えイベントは有効か
        /// </summary>
        public override bool IsEnabledChangeStylusParameter
        {
            get
            {
                // This becomes true after UpdateFormDataContAna sets IsChangeStylusParameter. That
                // happens for pre-1.9.0 CUD files, and for pre-1.9.0 CDT files whose arm length
                // and average width are both above zero. Otherwise it keeps whatever the base
                // class holds.
                return this.IsChangeStylusParameter;
            }
        }

        /// <summary>
        /// コメント編集は有効か
        /// </summary>
        public override bool IsEnabledCommentEdit
        {
            get
            {
                return true;
            }
        }

        #endregion //プロパティ(virtual) イベント操作制御系

        #region メソッド(abstract)

        /// <summary>
        /// 保存に使用するライターの一覧を取得します
        /// </summary>
        /// <returns>ライターの一覧</returns>
        public override List<Brasanor.Selrazo.Tims.Document.File.FormDataWriter.IFormDataWriter> FormDataWriter()
        {
            // A new list is built on each call, so a caller may change it without affecting later
            // calls. Only the CRD format is written.
            List<Brasanor.Selrazo.Tims.Document.File.FormDataWriter.IFormDataWriter> moFormData = new List<Brasanor.Selrazo.Tims.Document.File.FormDataWriter.IFormDataWriter>();

                moFormData.Add(new CrdWriter());
                return moFormData;

        }

        #endregion
        /// <summary>
        /// データファイル差し替えに使用するリーダーの一覧を取得します
        /// </summary>
        /// <returns>リーダーの一覧</returns>
        public List<Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader.IFormDataReplaceReader> FormDataReplaceReader()
        {
            // Seven readers are returned: CRD, CDT, NC, exactly one Calypso reader, and the
            // space-, tab- and comma-separated readers, in that order. The list is rebuilt on
            // every call.
            List<Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader.IFormDataReplaceReader> moFormData = new List<Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader.IFormDataReplaceReader>();

            moFormData.Add(new CrdReplacement());
            moFormData.Add(new CdtReplacement());
            moFormData.Add(new NCMeasureDataFileReplacement());
            // The option is read on every call. The cylinder variant of the Calypso reader
            // replaces the standard one when the cylinder contour option is on, so the two are
            // never both in the list.
            if (Brasanor.Selrazo.Tims.SysCond.OptionManage.OptionManager.IsContour(SysCond.OptionManage.E_Option_ContAna.E_Option_ContAna_Cylinder))
            {
                moFormData.Add(new CalypsoMeasureDataFileReplacementCylinder());
            }
            else
            {
                moFormData.Add(new CalypsoMeasureDataFileReplacement());
            }
            moFormData.Add(new SpaceMeasureDataFileReplacement());
            moFormData.Add(new TabMeasureDataFileReplacement());
            moFormData.Add(new CommaMeasureDataFileReplacement());
            return moFormData;

        }

        /// <summary>
        /// アップデート用のデータ変更を行います
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        protected override void UpdateFormDataContAna(VersionInfo oVersionInfo)
        {
            // Both values are read before any upgrade step runs. The file-type checks and the
            // AvgWidthSurf assignment below therefore use the values as loaded.
            double tdArmLength = this.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.ArmLength;
            // Worked example for data older than 1.9.0: a CDT file with ArmLength 120 and AvgWidth
            // 50 sets IsChangeStylusParameter and copies 50 into AvgWidthSurf. With ArmLength 0,
            // the flag is left as it was, but AvgWidthSurf still receives 50. A CUD file sets the
            // flag whatever the two values are.
            double tdAvgWidth = this.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.AvgWidth;

            // バージョンが 1.90より先なら何もしない
            if (oVersionInfo.IsOld("1.9.0"))
            {
                // CUDファイルの場合
                if (msCudExt == this.FileExtension)
                {
                    // データから読み取らない。
                    this.IsChangeStylusParameter = true;
                }

                // CDTファイルの場合かつ、腕長と平均幅が正の場合
                if ((msCdtExt == this.FileExtension) && (JudgeConstant.IsGreaterThanZero(tdArmLength) && JudgeConstant.IsGreaterThanZero(tdAvgWidth)))
                {
                    //データから読み取らない。
                    this.IsChangeStylusParameter = true;
                }

                // ファイル面スタイラス径にavgWidthを入力
                this.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.AvgWidthSurf = tdAvgWidth;
            }

            // The version checks are separate ifs rather than else-ifs. A document older than
            // several thresholds receives every matching step, in the order written here.
            if (oVersionInfo.IsOld(E_DocumentVersion.ContAna_1_37_0))
            {
                this.MeasureData.MeasDataInfo.UpdateFormDataContAna_PickupDir();
            }

            if (oVersionInfo.IsOld(E_DocumentVersion.ContAna_1_91_0))
            {
                // Documents older than ContAna_1_91_0 get AF gain Mid and AF mode Select,
                // overwriting whatever values were loaded.
                this.MeasureData.MeasDataInfo.AfGain = ContAnaFormData.MeasureFormData.E_AfGainTypeContAna.Mid;
                this.MeasureData.MeasDataInfo.AfMode = ContAnaFormData.MeasureFormData.E_AfModeTypeContAna.Select;
            }

            // バージョン1.1.14以前は、始点終点切替えチェックボックスの位置が違う
            if (oVersionInfo.IsOld(E_DocumentVersion.ContAna_1_114_0))
            {
                this.MeasureData.MeasDataInfo.UpdateFormDataContAna_EdgeEndMeas();
            }
        }
    }
}
