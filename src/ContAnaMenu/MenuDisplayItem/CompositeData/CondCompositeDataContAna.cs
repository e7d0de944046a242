/*
 * Holds the display conditions for a surface-shape analysis composite view: a list of display
 * flags, a reference to an analysis result manager, and that result's index in the document. The
 * copy methods all go through CopyCond, which copies the flags and the index; only CopyAll also
 * takes over the result reference. Saving first records the result's index and writes it as XML
 * under a fixed entry name, and loading reads that index back and looks the result up again in the
 * document's form data list. Once a result is attached, a frame's handler can be hooked to the
 * result's process-list change event, and GetDispParam turns the result into drawing data.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Elements;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay.ElementDisplayCompositeData;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CompositeData
{
    /// <summary>
    /// 表面形状解析用の条件のクラスです。
    /// </summary>
    [Serializable]
    public class CondCompositeDataContAna : ICondCompositeData
    {
        /// <summary>ファイル名称です。</summary>
        private const string msFileName = "CondCompositeDataContAna";
        /// <summary>表面形状データのリストです。</summary>
        [NonSerialized]
        private ContAnaManager moFormData;
        /// <summary>保存した表面形状データのインデックスです。</summary>
        [NonSerialized]
        private int miFormDataIndex;

        #region property
        /// <summary>
        /// The other public properties are marked XmlIgnore, so this index is the only value
        /// written to and read from the XML entry; the NonSerialized attribute on the field does
        /// not affect XmlSerializer.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "FormDataIndex")]
        public int FormDataIndex 
        {
            get { return miFormDataIndex; }
            set { miFormDataIndex = value; }
        }

        /// <summary>表面形状解析結果のオブジェクトです。</summary>
        [System.Xml.Serialization.XmlIgnore]
        public IAnalysisResultData FormData
        {
            get { return moFormData; }
            // A value that is not a ContAnaManager throws InvalidCastException here, while null is
            // stored as null.
            set { moFormData = (ContAnaManager)value; }
        }

        /// <summary>表示フラグリストです。</summary>
        [System.Xml.Serialization.XmlIgnore]
        public SerializableCollection<bool> AnaDisp 
        {
            get { return moAnaDisp; }
            // The list is cleared and refilled rather than replaced, so any caller already holding
            // the old list instance sees the new flags.
            set { moAnaDisp.Clear(); moAnaDisp.AddRange(value); }
        }

        /// <summary>条件のデータタイプを取得します。</summary>
        [System.Xml.Serialization.XmlIgnore]
        public E_DataType DataType
        {
            get { return E_DataType.TYPE_CONTANA; }
        }
        #endregion property

        /// <summary>表示フラグリストです。</summary>
        [NonSerialized]
        private SerializableCollection<bool> moAnaDisp = new SerializableCollection<bool>();

        // コンストラクタ
        public CondCompositeDataContAna()
        {
            // A new condition starts with a single flag, true here; the deserializer also builds
            // objects through this constructor.
            moAnaDisp.Add(true);
        }
        public CondCompositeDataContAna(bool tAnaDataDispFlg)
        {
            moAnaDisp.Add(tAnaDataDispFlg);
        }

        /// <summary>
        /// 条件をコピーします。
        /// </summary>
        /// <param name="oCond"></param>
        private void CopyCond(ICondCompositeData oCond)
        {
            // The flags are read through the interface, while the index needs the concrete type,
            // hence the cast.
            CondCompositeDataContAna cond = oCond as CondCompositeDataContAna;
            moAnaDisp.Clear();
            moAnaDisp.AddRange(oCond.AnaDisp);
            FormDataIndex = cond.FormDataIndex;
        }

        #region ICondCompositeData メンバ

        /// <summary>条件集合のクローンを取得します。(参照型のメンバもクローンします)</summary>
        /// <returns>条件集合のクローン。</returns>
        public ICondCompositeData Clone()
        {
            CondCompositeDataContAna ret = new CondCompositeDataContAna();
            // Copy does not take the result reference, so the clone has flags and index but no
            // FormData.
            ret.Copy(this);
            return ret;
        }

        /// <summary>条件集合のクローンを取得します。(参照型のメンバもクローンします)</summary>
        /// <returns>条件集合のクローン。</returns>
        public ICondCompositeData CloneAll()
        {
            CondCompositeDataContAna ret = new CondCompositeDataContAna();
            // The clone refers to the same ContAnaManager object as the source rather than a copy
            // of it.
            ret.CopyAll(this);
            return ret;
        }

        /// <summary>
        /// 条件集合をコピーします。
        /// </summary>
        /// <param name="oCond">コピー元の条件集合。</param>
        public void Copy(ICondCompositeData oCond)
        {
            CopyCond(oCond);
        }

        /// <summary>
        /// 条件集合をコピーします。(参照型のメンバもコピーします)
        /// </summary>
        /// <param name="oCond">コピー元の条件集合。</param>
        public void CopyAll(ICondCompositeData oCond)
        {
            CopyCond(oCond);
            // Runs after CopyCond, so the target ends up with the source's flags, index and result
            // object.
            moFormData = (ContAnaManager)oCond.FormData;
        }

        /// <summary>
        /// パラメータのみの条件をコピーします。
        /// </summary>
        /// <param name="oCond"></param>
        public void CopyParamCond(ICondCompositeData oCond)
        {
            CopyCond(oCond);
        }
        /// <summary>
        /// パラメータデザイン条件のみの条件をコピーします。
        /// </summary>
        /// <param name="oCond"></param>
        public void CopyParamCondBulkDesign(ICondCompositeData oCond)
        {
            CopyParamCond(oCond);
        }

        #region ファイル読出し / 保存

        /// <summary>
        /// ファイルの読み込みを行います。
        /// </summary>
        /// <param name="oStreamCont">ZipStreamController オブジェタクトです。</param>
        /// <param name="sSavePath">保存先のパスです。</param>
        public void DocLoad(DocStreamController oStreamCont, string sSavePath, Document.Elements.Document oDocument)
        {
            // Load and save build the same entry name from sSavePath and the file name, which lets
            // each find what the other wrote.
            using (Stream strm = oStreamCont.GetReader(sSavePath + "\\" + msFileName))
            {
                CondCompositeDataContAna cond = (CondCompositeDataContAna)TimsXmlSerializer.DeserializeObject(strm, typeof(CondCompositeDataContAna));
                // Only FormDataIndex comes from the file, so after this the display flags hold the
                // single true flag set by the parameterless constructor.
                Copy(cond);
            }
            // The result is found by position, so this depends on FormDataList keeping the order
            // it had when the index was saved.
            moFormData = oDocument.FormDataList[FormDataIndex] as ContAnaManager; // 計算結果が消えていればnull
        }

        /// <summary>
        /// ファイルの保存を行います。
        /// </summary>
        /// <param name="oStreamCont">ZipStreamController オブジェタクトです。</param>
        /// <param name="sSavePath">保存先のパスです。</param>
        public void DocSave(DocStreamController oStreamCont, string sSavePath, Document.Elements.Document oDocument)
        {
            // The index must be refreshed before serializing because it is the only value written;
            // this needs FormData to be set.
            FormDataIndex = FormData.GetDataIndex(oDocument); // index を保存

            using (Stream strm = oStreamCont.GetWriter(sSavePath + "\\" + msFileName))
            {
                TimsXmlSerializer.SerializeObject(strm, this);
            }
        }
        #endregion ファイル読出し / 保存

        /// <summary>
        /// データが存在するか判定します。
        /// </summary>
        /// <returns>真:データあり、偽:データなし</returns>
        public bool IsExistDispParam()
        {
            // Reports data as present in every case, whatever the flags or result hold.
            return true;
        }

        public void CopySurfDetail(Document.Elements.ICondCompositeData oCond)
        {
            // 不要
        }

        /// <summary>
        /// データをクリアします。
        /// </summary>
        public void Reset()
        {
            // NOOOP
        }
        #endregion ICondCompositeData メンバ

        /// <summary>
        /// 描画データのリストを取得します。
        /// </summary>
        /// <returns>描画データのリスト。</returns>
        internal List<CompositeDataDispParam> GetDispParam()
        {
            // 解析結果を CompositeData のデータに保存する。
            MakeCompositeResultList anaList = new MakeCompositeResultList((ContAnaManager)moFormData); // 解析結果を CompositeData にする変換クラス
            // A new converter is built from the current result on each call, so the list reflects
            // the result as it is now.
            return anaList.GetCompositeResultList();
        }


        #region IShowEventRegistExtend メンバ

        /// <summary>表示ウインドウのイベントをバインドします。</summary>
        /// <param name="oFrame">バインド先の表示ウインドウ。</param>
        public void EventRegist(Frame oFrame)
        {
            FrameCompositeData cmpFrame = oFrame as FrameCompositeData;
            EventClear(cmpFrame); // 重複登録動作防止のため、解除しておく
            moFormData.ChangeProcessListEvent += new EventHandler<EventArgs>(cmpFrame.OnChangeProcessList);
        }
        /// <summary>表示ウインドウのイベントをアンバインドします。</summary>
        /// <param name="oFrame">アンバインド先の表示ウインドウ。</param>
        public void EventClear(Frame oFrame)
        {
            FrameCompositeData cmpFrame = oFrame as FrameCompositeData;
            // Removing a newly created delegate works because C# delegates with the same target
            // and method compare equal, and removing one that was never added changes nothing.
            moFormData.ChangeProcessListEvent -= new EventHandler<EventArgs>(cmpFrame.OnChangeProcessList);
        }
        #endregion
    }
}
