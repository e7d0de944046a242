/*
 * Represents nominal-shape data derived from a measurement, which is taken from the first entry of
 * ParentDataList and cast to FormDataContAna. On recalculation Convert picks the first and last
 * point indices, runs CalcConvertMeasureToNominal with ProcessCond, and copies the resulting
 * condition, segments, points, date and time into this object; a TimsErrorException turns into
 * ProcessError instead. Measure comments and the detail list come from that first parent, and
 * nearly every edit operation is reported as unavailable. The process-condition dialog returns an
 * undo command rather than applying changes itself, and a linked document update copies another
 * instance through a temporary save-and-load round trip.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;
using C1.Win.C1Command;
using System.Drawing;

using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.DocumentExport.VersionDownInterface;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ConvertNominalProcessData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.MeasDataToNomData;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData
{
    /// <summary>
    /// 標準形状データクラス(形状解析以降の工程で作成)
    /// </summary>
    [Serializable()]
    public class NominalProcessData : AbstractNominalData, IFormProcessDataCont
    {
        /// <summary>
        /// 形状処理作成条件
        /// </summary>
        public MeasDataToNomDataCond ProcessCond
        {
            get
            {
                return moProcessCond;
            }
            set
            {
                moProcessCond = value;
            }
        }
        /// <summary>
        /// 作成条件保持
        /// </summary>
        private MeasDataToNomDataCond moProcessCond = new MeasDataToNomDataCond();

        /// <summary>
        /// コンストラクト
        /// </summary>
        public NominalProcessData()
        {
            // The default condition from NewDefault replaces the one built by the field
            // initializer.
            ProcessCond = MeasDataToNomDataCond.NewDefault();
        }

        /// <summary>
        /// 作成条件条件を表示する
        /// 標準形状データの作り直しはできないので、形状作成条件をいじらせないために便宜上操作を表示する
        /// </summary>
        public IUndoCommand ShowProcessCond()
        {
            // The dialog works on a clone, so cancelling leaves ProcessCond untouched; the new and
            // current conditions are handed to the returned command.
            MeasDataToNomDataCond oCond = moProcessCond.Clone();
            using (FrmMeasDataToNomDataCond oForm = new FrmMeasDataToNomDataCond())
            {
                oForm.InitData(oCond);
                oForm.ResKey = "Res_NominalProcessData";
                oForm.MapId = 1611030200;
                DialogResult oResult = oForm.ShowDialog();
                if (oResult == DialogResult.OK)
                {
                    oForm.GetData(oCond);

                    CommandChangeNominalProcess oCommand = new CommandChangeNominalProcess(
                        this,
                        oCond,
                        ProcessCond);
                    return oCommand;
                }
            }
            // Null is returned when the dialog ends with anything other than OK.
            return null;
        }

        /// <summary>
        /// 計測コメントは測定データと一致させる（編集時のコメント変更が保てないため）
        /// </summary>
        public override MeasureComment MeasureComments
        {
            get
            {
                // Comments follow the first parent; with no parent the result is null.
                if (ParentDataList.Count > 0)
                {
                    return ParentDataList[0].MeasureComments;
                }

                return null;
            }
        }

        /// <summary>
        /// 標準形状データをコピーする
        /// </summary>
        /// <param name="obj"></param>
        internal void Copy(NominalProcessData obj)
        {
            // If the source's parent list is null, this object keeps its own parents; otherwise
            // they are replaced by the source's entries.
            if (obj.ParentDataList != null)
            {
                ParentDataList.Clear();
                if (obj.ParentDataList.Count > 0)
                {
                    ParentDataList.AddRange(obj.ParentDataList);
                }
            }
            this.PointData = obj.PointData;
            this.SetSegments(obj.Segments);
            // Time and Date pass through their setters, so a source value that does not parse
            // becomes the current time or date here.
            this.Time = obj.Time;
            this.Date = obj.Date;
        }

        /// <summary>
        /// 標準形状データを複製する
        /// </summary>
        /// <returns></returns>
        internal NominalProcessData Clone()
        {
            // Only Copy's fields are transferred; ProcessCond stays at the constructor's default,
            // and ReaderName and DataCondition are not carried over.
            NominalProcessData oData = new NominalProcessData();
            oData.Copy(this);
            return oData;
        }

        /// <summary>
        /// 標準形状項目のフォーム種別を取得する
        /// </summary>
        public override E_FormData FormData
        {
            get
            {
                return E_FormData.NominalProcessFile;
            }
        }

        /// <summary>
        /// データの詳細全項目を取得する
        /// </summary>
        /// <returns></returns>
        public override DataDetailListCollection DataDetailInfo()
        {
            // 元データ(計測データ)の作成条件及び計測コメント情報、作成条件
            DataDetailListCollection oDetailList = ParentDataList[0].MeasureComments.CondDetail();

            // 計測日時等の標準形状固有情報
            MakeDataDetailDateNominal oHeaderSection = new MakeDataDetailDateNominal(this);
            // The parent's condition and comment rows come first, with the nominal date section
            // appended after them; at least one parent must exist for the indexing above.
            oDetailList.AddRange(oHeaderSection.GetDetailList);

            return oDetailList;
        }

        /// <summary>
        /// 標準形状作成元の計測データ名
        /// </summary>
        public string TargetDataName
        {
            get
            {
                // The name comes from the first parent only.
                return ParentDataList[0].DisplayNameForError;
            }
        }

        /// <summary>
        /// 形状処理の処理条件詳細をリスト化して取得する
        /// </summary>
        /// <returns></returns>
        public DataDetailListCollection ProcessHeaderDetail()
        {
            // No process header details are provided; callers receive null.
            return null;
        }

        /// <summary>
        /// ツリーノードに表示するアイコン名称
        /// </summary>
        private static Icon moIcon = new Icon(new Icon(typeof(NominalProcessData), "NominalProcessData.ico"), new System.Drawing.Size(16, 16));

        /// <summary>
        /// ツリーノードに表示するアイコン画像
        /// </summary>
        public override Icon GetIcon
        {
            get
            {
                return moIcon;
            }
        }

        /// <summary>
        /// 再計測が操作可能かを判定する
        /// </summary>
        public override bool IsEnabledRemeasure
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 入力データ差し替えが操作可能かを判定する
        /// </summary>
        public override bool IsEnabledReplaceDataFile
        {
            get
            {
                // 不可能
                return false;
            }
        }

        /// <summary>
        /// 計算シートの差し替えが操作可能かを判定する
        /// </summary>
        public override bool IsEnabledReplaceRsinput
        {
            get
            {
                // 不可能
                return false;
            }
        }

        /// <summary>
        /// 測定条件変更が操作可能かを判定する
        /// </summary>
        public override bool IsEnabledChangeMeasure
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 解析条件変更が操作可能かを判定する
        /// </summary>
        public override bool IsEnabledChangeProcess
        {
            get
            {
                // The process condition can be changed after success and also after a process or
                // import error, which allows a failed conversion to be redone.
                switch (DataCondition)
                {
                    case E_DataCondition.OK_Solid:
                    case E_DataCondition.ProcessError:
                    case E_DataCondition.ImportError:
                        //以上の場合操作可能、以下操作不可
                        return true;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// 標準形状編集が操作可能かを判定する
        /// </summary>
        public override bool IsEnabledEditNomData
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// データチェック処理
        /// </summary>
        public override void CheckData()
        {
            // Checks run in this order: segments, the parent's comments, then the process
            // condition.
            base.CheckData();
            MeasureComments.CheckData();
            ProcessCond.CheckData();
        }

        /// <summary>
        /// 保存が操作可能かを取得する
        /// </summary>
        public override bool IsEnabledSave
        {
            get
            {
                // Saving is allowed only in the OK_Solid condition.
                return IsValidData;
            }
        }

        /// <summary>
        /// 保護が操作可能かを判定する
        /// </summary>
        public override bool IsEnabledProtect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// コメント編集が操作可能かを判定する
        /// </summary>
        public override bool IsEnabledCommentEdit
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計算
        /// </summary>
        /// <returns></returns>
        protected override bool Calculation()
        {
            try
            {
                Convert();
            }
            catch (TimsErrorException)
            {
                // Only TimsErrorException is caught and turned into ProcessError; any other
                // exception propagates to the caller.
                DataCondition = E_DataCondition.ProcessError;
            }
            // True is returned even after an error, so a recalculation always reports the data as
            // updated.
            return true;
        }

        /// <summary>
        /// データ紐付け文書更新
        /// </summary>
        /// <param name="oLinkForm"></param>
        protected override void DocumentLinkUpdateChild(IFormData oLinkForm)
        {
            NominalProcessData oOrigin = oLinkForm as NominalProcessData;

            using (DocZipStreamController oController = new DocZipStreamController(FileVersionManager.Document, false))
            {
                // GetTempFileName creates an empty file and returns its path; the origin is saved
                // into the controller there and this object loads from the same place, so its
                // contents are replaced by the origin's.
                string sReplacePath = System.IO.Path.GetTempFileName();
                oController.Create(sReplacePath);
                oOrigin.DocSave(oController, sReplacePath);
                DocLoad(oController, sReplacePath);
                // ReaderName and ProcessCond are copied separately after the load.
                ReaderName = oOrigin.ReaderName;
                ProcessCond.Copy(oOrigin.ProcessCond);
                // The temporary file is deleted inside the using block, before the controller is
                // disposed.
                System.IO.File.Delete(sReplacePath);
            }
        }

        /// <summary>
        /// 標準形状データから形状処理データを構築する
        /// </summary>
        /// <param name="oNominalData">標準形状データ</param>
        /// <param name="oNomProcessData"></param>
        private void ConvertNominalToProcess(NominalData oNominalData, NominalProcessData oNomProcessData)
        {
            // The converted data's condition is copied first, so a conversion result that is not
            // OK carries over to this object.
            oNomProcessData.DataCondition = oNominalData.DataCondition;
            oNomProcessData.SetSegments(oNominalData.Segments);
            oNomProcessData.PointData = oNominalData.PointData;
            oNomProcessData.Date = oNominalData.Date;
            oNomProcessData.Time = oNominalData.Time;
        }

        /// <summary>
        /// 計測データを標準形状データに補完する
        /// </summary>
        internal void Convert()
        {
            // The pick list holds only the first and last indices of the measured points, e.g. for
            // 100 points it is [0, 99], so the whole range is converted.
            List<int> oPickUpper = new List<int>();
            FormDataContAna oMeasure = (FormDataContAna)ParentDataList[0];
            oPickUpper.Add(0);
            oPickUpper.Add(oMeasure.PointList.Length() - 1);

            // 全データ補完を作る
            CalcConvertMeasureToNominal oCalc = new CalcConvertMeasureToNominal();
            // No coordinate information is passed to the converter.
            NominalData oConvertNom = oCalc.Convert(oMeasure, oPickUpper, ProcessCond, (SerializableCoord2dInfo)null);

            ConvertNominalToProcess(oConvertNom, this);
        }

        /// <summary>
        /// データの再計算を行わず データ保存が可能かどうかの判定を行う
        /// </summary>
        /// <returns></returns>
        protected override bool IsClear()
        {
            // The cleared state is judged from the parent's points rather than this object's own
            // point array, so dropping the local points alone does not make it count as cleared.
            FormDataContAna oMeasure = (FormDataContAna)ParentDataList[0];

            if (oMeasure.PointList == null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// エラーメッセージリストを追加する
        /// </summary>
        public override void AddErrorMessageList(List<string> oErrorMessageList)
        {
            // In addition to the base NoData case, process, setting and measurement errors each
            // add the nominal-process error with the display name, followed by the not-calculated
            // message.
            switch (DataCondition)
            {
                case E_DataCondition.NoData:
                    oErrorMessageList.Add(ResManager.GetString("Res_DataClear") + "(" + DisplayNameForDetailArea + ")");
                    oErrorMessageList.Add(ResManager.GetString("Res_NoData"));
                    break;

                case E_DataCondition.ProcessError:
                case E_DataCondition.SettingError:
                case E_DataCondition.MeasureError:
                    oErrorMessageList.Add(ResManager.GetString("Res_NominalProcessError") + "(" + DisplayNameForDetailArea + ")");
                    oErrorMessageList.Add(ResManager.GetString("Res_NominalProcessNoCalcError"));
                    break;

                default:
                    break;
            }
        }
    }
}
