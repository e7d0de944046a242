/*
 * Holds the shared state of nominal-shape form data: a segment list, a computed point array that
 * is kept out of serialization, measurement date and time strings, and a reader name. Saving
 * writes the data through NomWriter into a fixed XML file name under the given path, and loading
 * reads that file back into this object through NomReplacement. A recalculation goes through
 * UpdateCalcBody to the abstract Calculation, which subclasses implement to fill the point data.
 * DataClear and ConnectDelete drop the point array, and IsClear reports the data as cleared once
 * it is gone. Detail lists and error messages are built from DataCondition and from the subclass's
 * DataDetailInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ApplyContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.IconManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File;
using Brasanor.Selrazo.Tims.Document.File.DocumentExport.VersionDownInterface;
using Brasanor.Selrazo.Tims.Document.File.FormDataWriter;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData
{
    /// <summary>
    /// 標準形状項目基底クラス
    /// </summary>
    [Serializable]
    abstract public class AbstractNominalData : AbstractFormData, IConnectFormData
    {
        /// <summary>
        /// データ点の最小個数
        /// </summary>
        public const int MinDataPointsCount = 5;
        /// <summary>
        /// データ点の最大個数
        /// </summary>
        public const int MaxDataPointsCount = 300000;
        /// <summary>
        /// データ点の最小個数
        /// </summary>
        public const int MinSegmentDataPointsCount = 4;
        /// <summary>
        /// セグメント数の最大数量
        /// </summary>
        public const int MaxSegmentsCount = 75000;

        /// <summary>
        /// 標準形状定義ファイル名
        /// </summary>
        private const string NomInfoFileName = "NominalDataInfo.xml";

        /// <summary>
        /// セグメント情報リスト
        /// </summary>
        private List<NominalDataSegment> moSegments = new List<NominalDataSegment>();

        /// <summary>
        /// 計測日
        /// </summary>
        private string msDate = "";
        /// <summary>
        /// 計測時間
        /// </summary>
        private string msTime = "";

        /// <summary>
        /// 標準形状基底コンストラクタ
        /// 継承クラスにて、ユーザー設定を初期化する必要あり
        /// </summary>
        protected AbstractNominalData()
        {
        }

        #region プロパティ
        /// <summary>
        /// セグメント情報リストを取得する
        /// </summary>
        public List<NominalDataSegment> Segments
        {
            get
            {
                // Returns the internal list itself, so any change made through this property
                // changes this object's segments directly.
                return moSegments;
            }
        }

        /// <summary>
        /// セグメント情報リストをセットする
        /// </summary>
        /// <param name="oSegments">セグメント情報リスト</param>
        public void SetSegments(List<NominalDataSegment> oSegments)
        {
            // The list is cleared and then refilled, so the field keeps its own list instance,
            // which is the one the Segments getter hands out.
            moSegments.Clear();
            moSegments.AddRange(oSegments);
        }

        /// <summary>
        /// 標準形状のデータ点群を取得する
        /// </summary>
        public IRPointArray2d PointList
        {
            get
            {
                // Returns the same field as PointData, typed through the IRPointArray2d interface
                // for read-only style use.
                return moPointData;
            }
        }

        /// <summary>
        /// データ点をシリアライズしないようXmlIgnoreを指定する
        /// </summary>
        [XmlIgnore()]
        public PFEvalPointArray2d PointData
        {
            get
            {
                // XmlIgnore here and NonSerialized on the field keep the points out of both XML
                // and binary serialization, so after deserialization this is null until it is set
                // again, for example by a recalculation.
                return moPointData;
            }
            set
            {
                moPointData = value;
            }
        }

        /// <summary>
        /// 計算後に得られた標準形状のデータ点群
        /// </summary>
        [NonSerialized()]
        private PFEvalPointArray2d moPointData;

        /// <summary>
        /// 日付
        /// </summary>
        public string Date
        {
            get
            {
                return msDate;
            }
            set
            {
                DateTime oTime = new DateTime();
                // The string is stored exactly as given when it parses with the current culture;
                // it is not normalized to a fixed format.
                if (DateTime.TryParse(value, out oTime))
                {
                    msDate = value;
                }
                else
                {
                    // Unparsable input is not rejected but replaced by today's date, e.g. setting
                    // "abc" stores the current date as yyyy/MM/dd.
                    msDate = DateTime.Now.ToString("yyyy/MM/dd");
                }
            }
        }

        /// <summary>
        /// 時間
        /// </summary>
        public string Time
        {
            get
            {
                return msTime;
            }
            set
            {
                DateTime oTime = new DateTime();
                // Same rule as Date: a parsable string is kept verbatim and anything else becomes
                // the current time as HH:mm.
                if (DateTime.TryParse(value, out oTime))
                {
                    msTime = value;
                }
                else
                {
                    msTime = DateTime.Now.ToString("HH:mm");
                }
            }
        }

        /// <summary>
        /// 計測日
        /// </summary>
        public DateTime MeasDate
        {
            get
            {
                DateTime oTime = new DateTime();
                // Date and Time are joined with a space and parsed together; with the initial
                // empty fields the text is " ", which fails, so the current moment is returned.
                if (DateTime.TryParse(Date + " " + Time, out oTime))
                {
                    return oTime;
                }
                else
                {
                    return DateTime.Now;
                }
            }
        }

        /// <summary>
        /// 標準化した現在の計測範囲の情報文字列
        /// </summary>
        public string MeasLengthToStandardString
        {
            get
            {
                // The value passed is a fixed 0, so the result depends only on the length unit
                // conversion, not on any data held here.
                return ContAnaUnitTool.ValueTypeToStandardValue(UnitManager.E_ValueType.Length, 0);
            }
        }

        /// <summary>
        /// 不連続点情報
        /// </summary>
        public DiscontinuityPointData DiscontinuityPointData
        {
            get
            {
                // A new instance is built on every read, so nothing set on the returned object is
                // kept.
                return new DiscontinuityPointData();
            }
        }

        /// <summary>
        /// 形状の手動測定データ種別を取得する
        /// </summary>
        public override E_DataType DataType
        {
            get
            {
                return E_DataType.ContAnaNominal;
            }
        }

        /// <summary>
        /// ツリーノードDisplayNameに表示する文字列
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return ResManager.GetString("Res_ContAnaNominal");
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// データの詳細リストを取得する。
        /// </summary>
        /// <returns></returns>
        public override DataDetailListCollection DataDetail()
        {
            // The header rows are made first and the subclass rows are appended after them, which
            // fixes the display order as header then subclass details.
            MakeDataDetailHeader oHeaderList = new MakeDataDetailHeader(this, ReaderName);
            oHeaderList.GetDetailList.AddRange(DataDetailInfo());
            return oHeaderList.GetDetailList;
        }

        /// <summary>
        /// データの詳細リストを取得する。
        /// スーパクラスをそのまま利用すると、宣言順序が狂いそのまま表示されない。
        /// </summary>
        /// <returns></returns>
        abstract public DataDetailListCollection DataDetailInfo();

        /// <summary>
        /// 保有してるフォームデータ操作に関するメニュー項目群
        /// </summary>
        /// <returns></returns>
        public override List<C1.Win.C1Command.C1Command> MenuDataOperation()
        {
            List<C1.Win.C1Command.C1Command> oMenuList = new List<C1.Win.C1Command.C1Command>();

            C1.Win.C1Command.C1Command oCommand = new C1.Win.C1Command.C1Command();
            // Two entries are offered in this order: the ContAna data item, then the apply item,
            // each with its own icon.
            oCommand.UserData = new MenuItemContAna(false);
            oCommand.Icon = ContAnaFormIconManager.ContAnaDataIcon;
            oMenuList.Add(oCommand);

            oCommand = new C1.Win.C1Command.C1Command();
            oCommand.UserData = new MenuItemApplyContAna();
            oCommand.Icon = ContAnaFormIconManager.ContAnaApplyDataIcon;
            oMenuList.Add(oCommand);
            return oMenuList;
        }

        /// <summary>
        /// 保有してるフォームデータ解析に関するメニュー項目群
        /// </summary>
        /// <returns></returns>
        public override List<C1.Win.C1Command.C1Command> MenuAnalysis()
        {
            // No analysis menu exists for this data; null is returned rather than an empty list,
            // so callers must test for null.
            return null;
        }

        /// <summary>
        /// Writerクラスを取得する
        /// </summary>
        /// <returns></returns>
        public override List<IFormDataWriter> FormDataWriter()
        {
            // The single writer matches the one DocSave uses.
            return new List<IFormDataWriter>() { new NomWriter() };
        }

        /// <summary>
        /// データチェック処理
        /// </summary>
        /// <remarks>入力された情報を不正な値の場合などに修正する</remarks>
        public override void CheckData()
        {
            // Validation is delegated to each segment; with no segments nothing is checked.
            foreach (NominalDataSegment oSeg in Segments)
            {
                oSeg.CheckData();
            }
        }

        /// <summary>
        /// データを初期化する
        /// </summary>
        public override void DataClear()
        {
            // Only the computed points are dropped; segments, date, time and reader name stay as
            // they are.
            moPointData = null;
        }
        /// <summary>
        /// このオブジェクトのデータが有効かどうかを判定する
        /// </summary>
        /// <returns></returns>
        protected override bool IsClear()
        {
            // The data counts as cleared exactly when no point array is held.
            if (moPointData == null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 標準形状データをファイルとして保存する
        /// </summary>
        /// <param name="oStreamCont">ドキュメントストリームコントローラ</param>
        /// <param name="sSavePath">保存パス</param>
        public override void DocSave(DocStreamController oStreamCont, string sSavePath)
        {

            // The file name is joined to the path with a backslash; disposing the StreamWriter at
            // the end of the using block flushes the written XML.
            using (TextWriter oTextWriter = new StreamWriter(oStreamCont.GetWriter( sSavePath + @"\" + NomInfoFileName)))
            {
                NomWriter oWriter = new NomWriter();
                oWriter.Write(oTextWriter, this);
            }
        }

        /// <summary>
        /// 標準形状データをロードする
        /// </summary>
        /// <param name="oStreamCont">ドキュメントストリームコントローラ</param>
        /// <param name="sSavePath">読込パス</param>
        public override void DocLoad(DocStreamController oStreamCont, string sSavePath)
        {
            using (StreamReader oReader = new StreamReader(oStreamCont.GetReader( sSavePath + @"\" + NomInfoFileName)))
            {
                if (oReader != null)
                {
                    NomReplacement oReplacement = new NomReplacement();
                    // NomReplacement fills this object from the read stream.
                    oReplacement.FromStream(oReader, this);
                }
            }
        }

        /// <summary>
        /// オプション情報をチェックする
        /// </summary>
        /// <param name="oDocumentOption"></param>
        public override void CheckOption(CheckDocumentOption oDocumentOption)
        {
            // Each option the OptionManager reports as not enabled is added to the document option
            // check, so both options this data relies on are recorded when missing.
            if (!OptionManager.IsBasic(E_Option_Basic.DoubleCenterConstraint))
            {
                oDocumentOption.Add(E_Option_Basic.DoubleCenterConstraint);
            }

            if (!OptionManager.IsContour(E_Option_ContAna.OrthogonalApplyContAna))
            {
                oDocumentOption.Add(E_Option_ContAna.OrthogonalApplyContAna);
            }
        }

        /// <summary>
        /// 標準形状が削除されるときに、呼ばれる処理。
        /// </summary>
        public override void ConnectDelete()
        {
            moPointData = null;
        }

        /// <summary>
        /// 再計算を行う
        /// </summary>
        /// <param name="tChangeData">更新対象データの計測データが更新されたか</param>
        /// <param name="tReadDocument">文書読込中か</param>
        /// <returns>データ更新有無(更新された場合はtrue)</returns>
        protected override bool UpdateCalcBody(bool tChangeData, bool tReadDocument)
        {
            // Both flags are ignored; the update result is whatever the subclass's Calculation
            // returns.
            return Calculation();
        }

        #region 計算処理

        /// <summary>
        /// データからデータ点群を計算する
        /// </summary>
        /// <returns></returns>
        abstract protected bool Calculation();
        #endregion

        /// <summary>
        /// エラーメッセージリストを取得する
        /// </summary>
        /// <returns></returns>
        public List<string> ErrorMessageList()
        {
            // A fresh list is filled through the virtual AddErrorMessageList, so a subclass
            // override decides the messages.
            List<string> oErrorMessageList = new List<string>();
            AddErrorMessageList(oErrorMessageList);
            return oErrorMessageList;
        }

        /// <summary>
        /// エラーメッセージリストを追加する
        /// </summary>
        public virtual void AddErrorMessageList(List<string> oErrorMessageList)
        {
            // The base version reports only NoData, as two lines: the clear message followed by
            // the display name in parentheses, then the no-data text; every other condition adds
            // nothing.
            switch (DataCondition)
            {
                case E_DataCondition.NoData:
                    oErrorMessageList.Add(ResManager.GetString("Res_DataClear") + "(" + DisplayNameForDetailArea + ")");
                    oErrorMessageList.Add(ResManager.GetString("Res_NoData"));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// リーダー名称
        /// </summary>
        public string ReaderName
        {
            get
            {
                return msReaderName;
            }
            set
            {
                msReaderName = value;
            }
        }
        /// <summary>
        /// リーダー名称
        /// </summary>
        private string msReaderName;

        /// <summary>
        /// データ有効判定
        /// </summary>
        protected bool IsValidData
        {
            get
            {
                // Only OK_Solid counts as valid; any error or empty condition does not.
                switch (DataCondition)
                {
                    case E_DataCondition.OK_Solid:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// 指定フォームは標準形状データの親かを判定する
        /// </summary>
        /// <param name="oFormData"></param>
        /// <returns></returns>
        internal bool IsParentFormData(IFormData oFormData)
        {
            // Contains uses the list's equality check on the given form data.
            return ParentDataList.Contains(oFormData);
        }
        #endregion

        #region IVersionDownData メンバ

        /// <summary>
        /// バージョンダウン変換クラスリスト
        /// </summary>
        [XmlIgnore()]
        public override List<IVersionDown> VersionDownList
        {
            get
            {
                // A new empty list is returned on each read, so no version-down conversions apply
                // to this data.
                List<IVersionDown> oList = new List<IVersionDown>();
                return oList;
            }
        }

        public override string VersionDownKey
        {
            get
            {
                // The key is a fixed string, the same for every instance.
                return "NOMACHINE";
            }
        }

        #endregion
    }
}
