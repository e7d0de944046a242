/*
 * Owns the tolerance data used for collation: editable custom tables, built as one per
 * ToleranceCustom1 to ToleranceCustom10, and a single ISO 2768 table shared by every instance. A
 * parameter's collation type selects which table supplies a tolerance list. InitUpperLowerLimit
 * picks one entry from that list by nominal size, collation index or position zero and writes its
 * limits into the parameter's CalcCollationCond, flagging the active document as changed only when
 * a value differs. The custom tables can be validated, exported to and imported from XML, and
 * edited through an option-tree panel, and ApplyData pushes the options to the active document and
 * clears its undo history.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using System.IO;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.Document.Manager;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data
{
    /// <summary>
    /// 寸法公差データの編集, 公差データのインポートエクスポートを行うクラスです
    /// </summary>
    [Serializable]
    public class ToleranceCond
    {
        /// <summary>
        /// 寸法公差のログ出力
        /// </summary>
        [NonSerialized]
        private static readonly Log.TimsLogger moTimsLog = Log.TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The constructor fills this with ten tables, but ImportData replaces it with whatever
        /// list the file holds, so its count and collation types are not fixed.
        /// </summary>
        private SerializableCollection<ToleranceTable> moCustomToleranceTablesList = new SerializableCollection<ToleranceTable>();

        /// <summary>
        /// Static, so all instances and clones share one ISO 2768 table, which Copy and ImportData
        /// leave untouched.
        /// </summary>
        [NonSerialized]
        private static readonly ToleranceTable moIso2768ToleranceTables = new ToleranceTable(E_ToleranceType.ISO2768, E_CollationType.GeneralTolerance);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ToleranceCond()
        {
            // Tables are added in custom order 1 to 10; Copy relies on this position order
            // matching between instances.
            this.CustomToleranceTablesList.Add(new ToleranceTable(E_ToleranceType.Custom, E_CollationType.ToleranceCustom1));
            this.CustomToleranceTablesList.Add(new ToleranceTable(E_ToleranceType.Custom, E_CollationType.ToleranceCustom2));
            this.CustomToleranceTablesList.Add(new ToleranceTable(E_ToleranceType.Custom, E_CollationType.ToleranceCustom3));
            this.CustomToleranceTablesList.Add(new ToleranceTable(E_ToleranceType.Custom, E_CollationType.ToleranceCustom4));
            this.CustomToleranceTablesList.Add(new ToleranceTable(E_ToleranceType.Custom, E_CollationType.ToleranceCustom5));
            this.CustomToleranceTablesList.Add(new ToleranceTable(E_ToleranceType.Custom, E_CollationType.ToleranceCustom6));
            this.CustomToleranceTablesList.Add(new ToleranceTable(E_ToleranceType.Custom, E_CollationType.ToleranceCustom7));
            this.CustomToleranceTablesList.Add(new ToleranceTable(E_ToleranceType.Custom, E_CollationType.ToleranceCustom8));
            this.CustomToleranceTablesList.Add(new ToleranceTable(E_ToleranceType.Custom, E_CollationType.ToleranceCustom9));
            this.CustomToleranceTablesList.Add(new ToleranceTable(E_ToleranceType.Custom, E_CollationType.ToleranceCustom10));
        }

        /// <summary>
        /// ISO2768_1_1989の公差一覧テーブル
        /// </summary>
        [XmlIgnore]
        internal ToleranceTable Iso2768ToleranceTables
        {
            get
            {
                // Every instance returns the same static table, so changes to it reach all
                // ToleranceCond objects.
                return ToleranceCond.moIso2768ToleranceTables;
            }
        }

        /// <summary>
        /// カスタムトレランスの公差テーブルのシリアライズ用
        /// </summary>
        [XmlElement(ElementName = nameof(CustomToleranceTablesList))]
        public SerializableCollection<ToleranceTable> SerializeOnly_CustomToleranceTablesList
        {
            // Exposes the field under the XML element name CustomToleranceTablesList; the setter
            // lets XML deserialization assign the list, while internal code reads it through
            // CustomToleranceTablesList.
            get { return this.moCustomToleranceTablesList; }
            set { this.moCustomToleranceTablesList = value; }
        }

        /// <summary>
        /// カスタムトレランスの公差テーブル
        /// </summary>
        [XmlIgnore]
        internal List<ToleranceTable> CustomToleranceTablesList
        {
            get { return this.moCustomToleranceTablesList; }
        }

        /// <summary>
        /// 照合公差が一致するカスタムトレランス公差テーブルを返す
        /// </summary>
        /// <param name="eCollationType">照合公差</param>
        /// <returns>カスタムトレランスの公差テーブル</returns>
        internal ToleranceTable CustomToleranceTable(E_CollationType eCollationType)
        {
            // Linear search returning the first table whose collation type matches, or null when
            // none does, for example for GeneralTolerance or after an import whose file lacks that
            // type.
            foreach (ToleranceTable oToleranceTable in this.CustomToleranceTablesList)
            {
                if (eCollationType == oToleranceTable.CollationType)
                {
                    return oToleranceTable;
                }
            }

            return null;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oCond">オリジナル</param>
        internal void Copy(ToleranceCond oCond)
        {
            // カスタムトレランス公差テーブル
            for (int i = 0; i < this.CustomToleranceTablesList.Count; i++)
            {
                // Copies by position into the existing tables, so oCond must hold at least as many
                // tables as this instance; the shared ISO table is not copied.
                this.CustomToleranceTablesList[i].Copy(oCond.CustomToleranceTablesList[i]);
            }
        }

        /// <summary>
        /// クローンメソッド
        /// </summary>
        /// <returns>寸法公差のトレランス公差一覧</returns>
        internal ToleranceCond Clone()
        {
            // The constructor supplies ten fresh tables, which Copy then fills from this instance
            // by position.
            ToleranceCond clone = new ToleranceCond();
            clone.Copy(this);
            return clone;
        }

        /// <summary>
        /// ダブルクリックしたエレメントの画面データコントロールの取得
        /// </summary>
        private ContAnaManager DblClickContAnaManager
        {
            get
            {
                // Resolves through the active document's active frame cast to FrameContAna; the
                // cast throws InvalidCastException when the active frame is of another type.
                return ((FrameContAna)DocumentManager.ActiveDocument.SelectedFrames.ActiveFrame()).ContAnaManager;
            }
        }

        /// <summary>
        /// 公差一覧を取得します
        /// </summary>
        /// <param name="oToleranceParam">公差参照用のIParamインスタンス</param>
        /// <returns>公差一覧</returns>
        public ToleranceCollection GetToleranceList(IToleranceParam oToleranceParam)
        {
            // 画面共通データから公差等級等、設定情報を取得する
            return this.GetToleranceList(this.DblClickContAnaManager.ToleranceGradeCond, oToleranceParam);
        }

        /// <summary>
        /// 下限値、上限値の初期化
        /// </summary>
        /// <param name="oToleranceParam">公差参照用のIParamインスタンス</param>
        public void InitUpperLowerLimit(IToleranceParam oToleranceParam)
        {
            // 画面共通データから公差等級等、設定情報を取得する
            this.InitUpperLowerLimit(this.DblClickContAnaManager.ToleranceGradeCond, oToleranceParam);
        }

        /// <summary>
        /// 下限値、上限値の初期化
        /// </summary>
        /// <param name="oGradeCond">寸法公差の等級の指定</param>
        /// <param name="oToleranceParam">公差参照用のIParamインスタンス</param>
        public void InitUpperLowerLimit(ToleranceGradeCond oGradeCond, IToleranceParam oToleranceParam)
        {
            // A missing CalcCollationCond or a None length type makes the method return without
            // touching the limits.
            CalcCollationCond oCalcCollationCond = oToleranceParam.CalcCollationCond;
            /*--------------------------------------*
             *  各パラメータのNULLチェック
             *--------------------------------------*/
            if (oCalcCollationCond == null)
            {
                return;
            }

            E_ToleranceLengthType eType = oToleranceParam.ToleranceLengthType;
            if (eType == E_ToleranceLengthType.None)
            {
                return;
            }

            // None is filtered out above, so the private overload sees only the types it handles
            // or an unknown value.
            ToleranceCollection oToleranceCollection = this.GetToleranceList(oGradeCond, oToleranceParam);
            this.InitUpperLowerLimit(eType, oToleranceCollection, oCalcCollationCond);
        }

        /// <summary>
        /// 下限値、上限値の更新
        /// </summary>
        /// <param name="oGradeCond">寸法公差の等級の指定</param>
        /// <param name="oToleranceParam">公差参照用のIParamインスタンス</param>
        public void UpdateUpperLowerLimit(ToleranceGradeCond oGradeCond, IToleranceParam oToleranceParam)
        {
            // Only parameters whose summarized collation type is GeneralTolerance are
            // re-initialized; all others keep their current limits whatever oGradeCond holds.
            if (oToleranceParam.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance)
            {
                this.InitUpperLowerLimit(oGradeCond, oToleranceParam);
            }
        }

        /// <summary>
        /// 下限値、上限値の初期化
        /// </summary>
        /// <param name="eType">設定種別</param>
        /// <param name="oToleranceCollection">公差のコレクション</param>
        /// <param name="oCalcCollationCond">照合公差条件</param>
        private void InitUpperLowerLimit(E_ToleranceLengthType eType, ToleranceCollection oToleranceCollection, CalcCollationCond oCalcCollationCond)
        {
            // Position 0 is the fallback entry: RunoutCircumference, Operation and Ratio always
            // use it, Length picks the entry for the nominal dimension, and the three index-based
            // types pick by CollationIndex.
            Tolerance oTolerance = oToleranceCollection.Value(0);
            switch (eType)
            {
                case E_ToleranceLengthType.Length:
                    oTolerance = oToleranceCollection.Value(oCalcCollationCond.Nominal);
                    break;
                case E_ToleranceLengthType.LengthAndRunoutCircumference:
                case E_ToleranceLengthType.Angle:
                case E_ToleranceLengthType.StraightnessAndParallelism:
                    oTolerance = oToleranceCollection.Value(oCalcCollationCond.CollationIndex);
                    break;
                case E_ToleranceLengthType.RunoutCircumference:
                case E_ToleranceLengthType.Operation:
                case E_ToleranceLengthType.Ratio:
                    break;
                default:
                    // Reached only for values outside the handled cases, since None returns
                    // earlier in the public overload.
                    throw new ArgumentOutOfRangeException("eType");
            }

            double dUpperLimit = oTolerance.UpperLimit;
            double dLowerLimit = oTolerance.LowerLimit;

            // 偏差0 Fixedの時
            if (oCalcCollationCond.DataType == CalcCollationCond.E_CollationDataType.Deviation0Fixed)
            {
                // In both fixed modes the upper limit is kept and the lower one is forced to zero:
                // an entry of +0.2/-0.1 with Dimension0Fixed yields Upper 0.2 and Lower 0.0.
                dUpperLimit = oTolerance.UpperLimit;
                dLowerLimit = 0.0;
            }

            // 0 Fixedの時
            if (oCalcCollationCond.DataType == CalcCollationCond.E_CollationDataType.Dimension0Fixed)
            {
                dUpperLimit = oTolerance.UpperLimit;
                dLowerLimit = 0.0;
            }

            // 正常処理
            // 上限値の初期化
            if (JudgeConstant.IsEqual(oCalcCollationCond.Upper, dUpperLimit) == false)
            {
                // The document is flagged as changed before each write and only when JudgeConstant
                // finds the values different, so re-running with unchanged limits does not flag
                // it.
                DocumentManager.ActiveDocument.SetDocumentChanged();
                oCalcCollationCond.Upper = dUpperLimit;
            }

            // 下限値の初期化
            if (JudgeConstant.IsEqual(oCalcCollationCond.Lower, dLowerLimit) == false)
            {
                DocumentManager.ActiveDocument.SetDocumentChanged();
                oCalcCollationCond.Lower = dLowerLimit;
            }
        }

        /// <summary>
        /// 公差一覧を取得します
        /// </summary>
        /// <param name="oGradeCond">寸法公差の等級の指定</param>
        /// <param name="oParam">公差参照用のIParamインスタンス</param>
        /// <returns>公差一覧</returns>
        private ToleranceCollection GetToleranceList(ToleranceGradeCond oGradeCond, IToleranceParam oParam)
        {
            E_ToleranceLengthType eType = oParam.ToleranceLengthType;
            // Custom collation types read from their own table with grade fH and chamfer length
            // disabled, ignoring oGradeCond; every other collation type reads the ISO 2768 table
            // with the supplied grade.
            switch (oParam.CollationType)
            {
                case E_CollationType.ToleranceCustom1:
                case E_CollationType.ToleranceCustom2:
                case E_CollationType.ToleranceCustom3:
                case E_CollationType.ToleranceCustom4:
                case E_CollationType.ToleranceCustom5:
                case E_CollationType.ToleranceCustom6:
                case E_CollationType.ToleranceCustom7:
                case E_CollationType.ToleranceCustom8:
                case E_CollationType.ToleranceCustom9:
                case E_CollationType.ToleranceCustom10:
                    {
                        ToleranceTable oTolerance = this.CustomToleranceTable(oParam.CollationType);
                        return oTolerance.GetToleranceList(eType, E_ToleranceGrade.Grade_fH, E_ToleranceChamferLength.Disable);
                    }
                default:
                    return this.Iso2768ToleranceTables.GetToleranceList(eType, oGradeCond);
            }
        }

        /// <summary>
        /// 画面情報を取得する。
        /// </summary>
        /// <param name="list">出力リスト</param>
        /// <param name="oFrm">FrmContAnaOption画面</param>
        internal void CondTreeNode(CondTreeNodeList list, FrmContAnaOption oFrm)
        {
            // Adds a single node for this condition to the list.
            list.Add(this.MakeCondTreeNode(oFrm));
        }

        /// <summary>
        /// 画面情報を取得する。
        /// </summary>
        /// <param name="oFrm">FrmContAnaOption画面</param>
        /// <returns>ツリーノード</returns>
        internal CondTreeNode MakeCondTreeNode(FrmContAnaOption oFrm)
        {
            // The panel is built inside MakePanel, so CtlTolerance is created and bound to this
            // object and oFrm only when the delegate is invoked, not when the node is made.
            CondTreeNode oCondTreeNode = new CondAsyncTreeNode
            {
                MakePanel = delegate()
                {
                    CtlTolerance p = new CtlTolerance();
                    p.InitData(this, oFrm);

                    // The form's MapId is set when the panel is built, not when the node is
                    // created.
                    oFrm.MapId = 1613100000;

                    return p;
                },
                ResKey = "Res_GeneralTolerance"
            };

            return oCondTreeNode;
        }

        /// <summary>
        /// データを確認する
        /// </summary>
        internal void CheckData()
        {
            /*--------------------------------------*
             *  設定一覧を確認する
             *--------------------------------------*/

            // ISO2768の公差一覧テーブル
            this.Iso2768ToleranceTables.CheckData();

            // カスタムトレランスの公差テーブル
            foreach (ToleranceTable oToleranceTable in this.CustomToleranceTablesList)
            {
                // Any exception from a table's CheckData propagates to the caller, so the tables
                // after it are not checked.
                oToleranceTable.CheckData();
            }
        }

        /// <summary>
        /// インポート
        /// </summary>
        /// <param name="sFilePath">インポートファイルパス</param>
        internal void ImportData(string sFilePath)
        {
            // Logs the path before any file access, so a failed import still leaves a debug entry.
            moTimsLog.Debug("ToleranceCond ImportData sFilePath=" + sFilePath);
            try
            {
                // A missing file raises E0000038 inside the try, and the TimsErrorException catch
                // below rethrows it unchanged rather than wrapping it.
                if (File.Exists(sFilePath) == true)
                {
                    // The current list is replaced only after validation, so a file that fails
                    // CheckData leaves the previous tables in place while the error is raised.
                    SerializableCollection<ToleranceTable> oImportedList =
                        (SerializableCollection<ToleranceTable>)TimsXmlSerializer.DeserializeObject(sFilePath, typeof(SerializableCollection<ToleranceTable>));

                    foreach (ToleranceTable oToleranceTable in oImportedList)
                    {
                        oToleranceTable.CheckData();
                    }

                    this.moCustomToleranceTablesList = oImportedList;
                }
                else
                {
                    throw new TimsErrorException("E0000038");
                }
            }
            catch (TimsXmlSerializerException e)
            {
                // Deserialization failures map to E0121051, kept apart from the file-access
                // errors, which map to E0000038.
                throw new TimsErrorException("E0121051", e);
            }
            catch (TimsErrorException)
            {
                // Validation and missing-file errors already carry their own code and pass through
                // as thrown, so the general catch below sees only other exception types.
                throw;
            }
            catch (UnauthorizedAccessException e) // アクセス許可が無い
            {
                // Missing permissions and other I/O failures share E0000038 with a missing file,
                // each wrapping the original exception.
                throw new TimsErrorException("E0000038", e);
            }
            catch (IOException e)
            {
                throw new TimsErrorException("E0000038", e);
            }
            catch (Exception e)
            {
                // Anything else, including an InvalidCastException from casting the deserialized
                // object, also becomes E0000038.
                throw new TimsErrorException("E0000038", e);
            }
        }

        /// <summary>
        /// エクスポート
        /// </summary>
        /// <param name="sFilePath">エクスポートファイルパス</param>
        internal void ExportData(string sFilePath)
        {
            moTimsLog.Debug("ToleranceCond ExportData sFilePath=" + sFilePath);
            try
            {
                // Directory.Exists is given the file path itself, so for a path naming a file it
                // is false and the parent directory is created; CreateDirectory does nothing when
                // that directory already exists.
                if (Directory.Exists(sFilePath) == false)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(sFilePath));
                }

                // With no list, nothing is written and no error is raised.
                if (this.moCustomToleranceTablesList != null)
                {
                    foreach (ToleranceTable oToleranceTable in this.CustomToleranceTablesList)
                    {
                        // Every table is validated before the read-only check and the write, so a
                        // failing table stops the export before the file is written.
                        oToleranceTable.CheckData();
                    }

                    if (FileSave.CheckReadOnly(sFilePath))
                    {
                        // A read-only target is reported as E0000030, the same code used below for
                        // access-permission failures.
                        throw new TimsErrorException("E0000030");
                    }

                    TimsXmlSerializer.SerializeObject(sFilePath, this.moCustomToleranceTablesList);
                }
            }
            catch (TimsXmlSerializerException e)
            {
                // Serializer and I/O failures map to E0000037, while permission problems map to
                // E0000030.
                throw new TimsErrorException("E0000037", e);
            }
            catch (TimsErrorException)
            {
                throw;
            }
            catch (UnauthorizedAccessException e) // アクセス許可が無い
            {
                throw new TimsErrorException("E0000030", e);
            }
            catch (IOException e)
            {
                throw new TimsErrorException("E0000037", e);
            }
            catch (Exception e)
            {
                // Any other exception, such as an ArgumentNullException when GetDirectoryName
                // returns null for a root path, becomes E0000037.
                throw new TimsErrorException("E0000037", e);
            }
        }

        /// <summary>
        /// アプライ
        /// </summary>
        internal void ApplyData()
        {
            // オプション条件を適用する
            DocumentManager.ActiveDocument.ApplyOptionCond();

            // 読み込み直後の実行と見なしUndoRedoバッファクリアする
            DocumentManager.ActiveDocument.UndoRedoManager.UndoRedoBufferClear();
        }
    }
}
