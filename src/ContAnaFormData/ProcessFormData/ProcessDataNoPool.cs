/*
 * Holds the result of one contour-analysis process step and hands most of its information on to
 * the parent FormDataContAna. It finds that parent on each access by asking the process's manager
 * for the process's form number. Error messages, the detail list, the target name and the
 * measurement date all come from that parent. Every editing permission returns false, Calculation
 * returns false, and ShowProcessCond and ProcessHeaderDetail return null. XmlSerializer does not
 * write the get-only BaseContAnaProcess property, so SerializePreProcess stores the process's
 * index in the manager's ContAnaProcessResultList and SerializeAfterProcess restores the reference
 * from that index; the list must be in the same order when loading as when saving.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Drawing;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.Document.Command;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData
{
    /// <summary>
    /// プールに値を残さない演算結果のデータクラス
    /// </summary>
    [System.Serializable]
    public sealed class ProcessDataNoPool : ProcessData
    {
        #region ------------------ メンバ変数の定義 ------------------
        // ContAnaProcess IContAnaProcessとして置くとシリアライズできない点を修正(継承出来る形を取る)
        /// <summary>形状解析の断面処理クラスをメンバ変数に保持する</summary>
        private BaseContAnaProcess moBaseContAnaProcess;
        /// <summary>
        /// プロセスのマネージでの配置位置の保存場所
        /// </summary>
        private int miSerializeContAnaProcess;
        #endregion ------------------ メンバ変数 -------------------

        #region ------------------ プロパティの定義 ------------------
        /// <summary>形状解析の断面クラスを断面のデータ保持クラスのプロパティに格納 R</summary>
        public BaseContAnaProcess BaseContAnaProcess
        {
            // Null after the parameterless constructor until SerializeAfterProcess assigns it, and
            // ParentFormDataContAna, OriginFormData and GetIcon all go through it.
            get { return this.moBaseContAnaProcess; }
        }

        /// <summary>
        /// 元データ
        /// </summary>
        public override AbstractFormData OriginFormData
        {
            // Not stored here; the value is read from the parent each time.
            get { return this.ParentFormDataContAna.OriginFormData; }
        }

        /// <summary>
        /// 親となる形状解析データ
        /// </summary>
        private FormDataContAna ParentFormDataContAna
        {
            // Looked up again on every access through ConnectData with the process's FormNumber,
            // and not cached. The explicit cast throws InvalidCastException if the connected data
            // is some other type.
            get { return (FormDataContAna)this.BaseContAnaProcess.ContAnaManager.ConnectData(this.BaseContAnaProcess.FormNumber); }
        }

        // TIMS-41 ここから
        /// <summary>
        /// プロセスを親で配置していた描画順を保存する
        /// </summary> 
        [XmlElement(ElementName = "SerializeContAnaProcess")]
        public int SerializeContAnaProcess
        {
            // Written by SerializePreProcess before saving and read by SerializeAfterProcess after
            // loading as an index into the manager's result list.
            get { return this.miSerializeContAnaProcess; }
            set { this.miSerializeContAnaProcess = value; }
        }
        // TIMS-41 ここまで

        internal CheckEnum<E_GrooveCalcAlgorithm> CheckGrooveCalcType { get { return this.moCheckGrooveCalcType; } }
        /// <summary>
        /// 要素形状解析となる溝幅計算方式 TIMS-38 TIMS-39
        /// </summary>
        [XmlElement(ElementName = "GrooveCalcType")]
        public E_GrooveCalcAlgorithm GrooveCalcType
        {
            // The backing CheckEnum field is NonSerialized, so the value is saved and restored
            // only through this property. It starts as E_GrooveCalcAlgorithm.None.
            get { return this.moCheckGrooveCalcType.Data; }
            set { this.moCheckGrooveCalcType.Data = value; }
        }
        #endregion

        #region ------------------ メンバ変数の定義 ------------------
        /// <summary>
        /// 溝幅計算方式 TIMS-38 TIMS-39
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_GrooveCalcAlgorithm> moCheckGrooveCalcType = new CheckEnum<E_GrooveCalcAlgorithm>(E_GrooveCalcAlgorithm.None);
        #endregion

        #region ------------------ コンストラクタの定義 ------------------	
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProcessDataNoPool()
        {
            // The object starts as Effective, so AddErrorMessageList adds nothing until another
            // part of the program changes DataCondition.
            MeasureData.Init();
            this.DataCondition = E_DataCondition.Effective;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oBaseContAnaProcess">ベースとなった形状解析の断面処理クラス</param>
        public ProcessDataNoPool(BaseContAnaProcess oBaseContAnaProcess)
        {
            // Same start-up as the parameterless constructor, but the process reference is set
            // here, so the parent lookup works at once without any deserialization step.
            MeasureData.Init();
            this.moBaseContAnaProcess = oBaseContAnaProcess;
            this.DataCondition = E_DataCondition.Effective;
        }
        #endregion ------------------ コンストラクタ -------------------

        #region ------------------ パブリック メソッド ------------------
        /// <summary>
        /// プロセス処理条件表示
        /// </summary>
        /// <returns>結果オブジェクト</returns>
        public override IUndoCommand ShowProcessCond()
        {
            // 何もせずnull返送
            return null;
        }
        #endregion ------------------ パブリック メソッド -------------------

        #region ------------------ プロパティの定義 ------------------
        /// <summary>
        /// [プロパティ]表示名
        /// </summary>
        public override string DisplayName
        {
            // A fixed resource string, the same for every instance whatever the process.
            get { return ResManager.GetString("Res_ContAnaFormProcess"); }
        }
        /// <summary>
        /// [プロパティ]アイコン取得プロパティ
        /// </summary>
        public override Icon GetIcon
        {
            // Builds a new 16x16 Icon from the process's icon on each call, so every caller gets a
            // separate Icon object.
            get { return new Icon(this.BaseContAnaProcess.Icon, new Size(16, 16)); }
        }

        /// <summary>
        /// データのチェック
        /// </summary>
        public override void CheckData()
        {
            // Only the base checks run; nothing specific to this class is checked.
            base.CheckData();
            // プロセスはチェックなし
        }

        /// <summary>
        /// 再測定可能プロパティ
        /// </summary>
        public override bool IsEnabledRemeasure
        {
            // This and the following permission properties all return false, so a stored result
            // cannot be remeasured, replaced, re-conditioned, edited, saved or protected on its
            // own.
            get { return false; }
        }
        /// <summary>
        /// データファイルの変更可能プロパティ
        /// </summary>
        public override bool IsEnabledReplaceDataFile
        {
            get { return false; }
        }
        /// <summary>
        /// 高精度データファイルの変更可能プロパティ
        /// </summary>
        public override bool IsEnabledReplaceRsinput
        {
            get { return false; }
        }

        /// <summary>
        /// 測定条件変更可能プロパティ
        /// </summary>
        public override bool IsEnabledChangeMeasure
        {
            get { return false; }
        }
        /// <summary>
        /// 処理条件変更可能プロパティ
        /// </summary>
        public override bool IsEnabledChangeProcess
        {
            get { return false; }
        }
        /// <summary>
        /// NOMデータ編集可能プロパティ
        /// </summary>
        public override bool IsEnabledEditNomData
        {
            get { return false; }
        }
        /// <summary>
        /// 保存可能プロパティ
        /// </summary>
        public override bool IsEnabledSave
        {
            get { return false; }
        }
        /// <summary>
        /// データの保護可能プロパティ
        /// </summary>
        public override bool IsEnabledProtect
        {
            get { return false; }
        }
        /// <summary>
        /// エラーメッセージリストの追加処理
        /// </summary>
        /// <param name="oErrorMessageList">エラーメッセージリスト</param> 
        public override void AddErrorMessageList(List<string> oErrorMessageList)
        {
            // Error adds two lines: the data-error text with DisplayName in brackets, then the
            // calc-error text. RefError and RefDisable add nothing of their own and add the
            // parent's messages instead. Effective, Disable and any other value add nothing.
            switch (this.DataCondition)
            {
                case E_DataCondition.Effective:     // 有効
                    break;
                case E_DataCondition.Error:         // エラー
                    oErrorMessageList.Add(ResManager.GetString("Res_DataError") + "(" + this.DisplayName + ")");
                    oErrorMessageList.Add(ResManager.GetString("Res_CalcError"));
                    break;
                case E_DataCondition.Disable:       // 結果が不正
                    break;
                case E_DataCondition.RefError:      // 参照エラー
                    this.ParentFormDataContAna.AddErrorMessageList(oErrorMessageList);
                    break;
                case E_DataCondition.RefDisable:    // 参照データの結果が不正
                    this.ParentFormDataContAna.AddErrorMessageList(oErrorMessageList);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// [Override]演算処理メソッド
        /// </summary>
        /// <returns>演算結果</returns>
        public override bool Calculation()
        {
            // 何もせずfalse返送
            return false;
        }

        /// <summary>
        /// 処理データ詳細設定取得
        /// </summary>
        /// <returns>詳細情報</returns>
        public override DataDetailListCollection DataDetailInfo()
        {
            // The parent's detail list is the starting point, and the process-comparison items
            // built by MakeDataDetailProcess from this object are appended after it.
            DataDetailListCollection oDetailList = this.ParentFormDataContAna.DataDetailInfo();
            // TIMS-41 工程の比較に必要な項目を追加するためのクラスを追加
            MakeDataDetailProcess oMakeProcess = new MakeDataDetailProcess(this);
            // Timsの元データ(記録)に演算結果を追加する
            oDetailList.AddRange(oMakeProcess.GetDetailList);
            // TIMS-41 ここまで
            return oDetailList;
        }

        /// <summary>
        /// プロセス追加項目取得
        /// </summary>
        /// <returns>detail</returns>
        public override DataDetailListCollection ProcessHeaderDetail()
        {
            // プロセス追加項目はnullで返送する
            return null;
        }
        #endregion ------------------ プロパティ -------------------
        #region ---------- ベースフォーマット用---------------
        /// <summary>
        /// ターゲットデータの表示名
        /// </summary>
        public override string TargetDataName
        {
            // Uses the parent's error display name, not this object's DisplayName.
            get { return this.ParentFormDataContAna.DisplayNameForError; }
        }

        /// <summary>
        /// 測定日
        /// </summary>
        public override DateTime MeasDate
        {
            // Returns the parent's measurement date, since this result has no measurement of its
            // own.
            get { return this.ParentFormDataContAna.MeasDate; }
        }
        #endregion ---------- ベースフォーマット用---------------

        /// <summary>Timsファイルのシリアライズ前処理 TIMS-41</summary>
        public override void SerializePreProcess()
        {
            // Must run before saving. The stored position is valid only if the list has the same
            // order when SerializeAfterProcess reads it back.
            this.SerializeContAnaProcess = this.BaseContAnaProcess.ContAnaManager.ContAnaProcessResultList.IndexOf(this.BaseContAnaProcess);
        }

        /// <summary>Timsファイルのシリアライズ後の後処理 TIMS-41</summary>
        public override void SerializeAfterProcess(ContAnaManager oContAnaManager)
        {
            // 親から探してくる
            this.moBaseContAnaProcess = oContAnaManager.ContAnaProcessResultList[this.SerializeContAnaProcess];
        }
    }
}
