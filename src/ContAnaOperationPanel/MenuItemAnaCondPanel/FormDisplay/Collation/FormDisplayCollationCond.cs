/*
 * Holds one FormDataStyleCond for each E_CollationLine value, plus a draw line pitch, and keeps
 * one static default instance that new instances are cloned from. The constructor adds an entry
 * for every enum value. StyleCond, CheckData and Copy depend on that full key set. Clone builds a
 * new instance and copies into it. NewDefault clones the static default, and SaveDefault
 * overwrites it. GetRecalcDrawLinePitch checks the stored pitch against a nominal data point count
 * and may change the pitch before it returns the pitch's numeric value.
 */
using System;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation
{
    /// <summary>
    /// 取るちデータ設定情報
    /// </summary>
    [Serializable()]
    public class FormDisplayCollationCond
    {
        /// <summary>
        /// Keyed by enum value. The constructor fills it with one entry per value. The XML setter
        /// below replaces the whole dictionary, so after deserialization the keys are whatever the
        /// XML held.
        /// </summary>
        SerializableDictionary<E_CollationLine, FormDataStyleCond> moFormDataCollationCondList =
            new SerializableDictionary<E_CollationLine, FormDataStyleCond>();
        /// <summary>
        /// 値渡しの防止のためPublicにできない。Cloneを使用してください
        /// シリアライズのために作りました。なので業務で使用禁止
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "FormDataCollationCondList")]
        public SerializableDictionary<E_CollationLine, FormDataStyleCond> SerializeOnly_FormDataCollationCondList
        {
            get { return moFormDataCollationCondList; }
            set { moFormDataCollationCondList = value; }
        }



        /// <summary>
        /// Shared by every caller. SaveDefault changes what each later NewDefault call returns.
        /// </summary>
        static readonly FormDisplayCollationCond Default = new FormDisplayCollationCond();

        /// <summary>
        /// コンストラクタ(Default)
        /// </summary>
        public FormDisplayCollationCond()
        {

            // Every enum value gets an entry, and its line style comes from CollationLineAttribute
            // for that value.
            Array oEnumFormDataCollationCondTypeArray = Enum.GetValues(typeof(E_CollationLine));
            foreach (E_CollationLine eCollationLineType in oEnumFormDataCollationCondTypeArray)
            {
                FormDataStyleCond oFormDataStyleCond = new FormDataStyleCond();
                oFormDataStyleCond.ContAnaLineStyle = CollationLineAttribute.GetLineStyle(eCollationLineType);
                this.moFormDataCollationCondList.Add(eCollationLineType, oFormDataStyleCond);
            }
        }

        /// <summary>
        /// 各々のFormDataStyleのスタイルを取得する
        /// </summary>
        /// <param name="eCollationLineType"></param>
        /// <returns></returns>
        public FormDataStyleCond StyleCond(E_CollationLine eCollationLineType)
        {
            // Relies on the key being present, as the constructor ensures.
            return this.moFormDataCollationCondList[eCollationLineType];
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
            //設定しているデータが正常かどうかチェック
            foreach (var nd in this.moFormDataCollationCondList)
            {
                // Each style checks its own settings. The pitch is not checked here.
                nd.Value.CheckData();
            }
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="obj"></param>
        public void Copy(FormDisplayCollationCond obj)
        {
            foreach (var nd in this.moFormDataCollationCondList)
            {
                // Keys are taken from this instance, so obj must hold each of them. Values are
                // copied into the existing style objects, and the dictionary entries themselves
                // are never replaced.
                nd.Value.Copy(obj.StyleCond(nd.Key));
            }
            // The pitch is copied through the property, so only the enum value moves and the
            // wrapper object is kept.
            this.DrawLinePitch = obj.DrawLinePitch;



        }

        /// <summary>
        /// インスタンスを取得
        /// </summary>
        public FormDisplayCollationCond Clone()
        {
            // The constructor first builds the full key set with its line styles, and Copy then
            // overwrites the values from this instance.
            FormDisplayCollationCond oFormDisplayCollationCond = new FormDisplayCollationCond();
            oFormDisplayCollationCond.Copy(this);
            return oFormDisplayCollationCond;
        }

        /// <summary>
        /// Defaultからインスタンスを取得する
        /// </summary>
        /// <returns></returns>
        public static FormDisplayCollationCond NewDefault()
        {
            return Default.Clone();
        }

        /// <summary>
        /// Defaultを現在の値で保存する
        /// </summary>
        public void SaveDefault()
        {
            Default.Copy(this);
        }

        /// <summary>
        /// Starts at Pitch1000. XML output goes through the DrawLinePitch property.
        /// </summary>
        [NonSerialized()]
        CheckEnum<E_CollationDrawLinePitch> moDrawLinePitch = new CheckEnum<E_CollationDrawLinePitch>(E_CollationDrawLinePitch.Pitch1000);
        [System.Xml.Serialization.XmlElement(ElementName = "DrawLinePitch")]
        public E_CollationDrawLinePitch DrawLinePitch
        {
            get { return moDrawLinePitch.Data; }
            set { this.moDrawLinePitch.Data = value; }
        }

        /// <summary>
        /// Hands internal callers the wrapper object itself, and XmlIgnore keeps it out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal CheckEnum<E_CollationDrawLinePitch> CheckDrawLinePitch
        {
            get { return this.moDrawLinePitch; }
        }

        /// <summary>
        /// 表示ピッチの値
        /// </summary>
        internal double DrawLinePitchValue
        {
            get
            {
                return CollationDrawLinePitchAttribute.GetUmValue(this.DrawLinePitch);
            }
        }

        /// <summary>
        /// May change DrawLinePitch as a side effect. For example, with Pitch1000 and 50000 points
        /// the check fails, ReCalcLinePitch sets Pitch100, and the value for Pitch100 is returned.
        /// </summary>
        internal double GetRecalcDrawLinePitch(
            int iNominalDataPoint)
        {
            if (this.CheckIsValidDrawLinePitch(
                this.DrawLinePitch,
                iNominalDataPoint))
            {
                return this.DrawLinePitchValue;
            }
            else
            {
                this.ReCalcLinePitch(iNominalDataPoint);
                return this.DrawLinePitchValue;
            }
        }

        internal bool CheckIsValidDrawLinePitch(
            E_CollationDrawLinePitch ePitch, 
            int iNominalDataPoint)
        {
            // Pitch10 accepts any count, Pitch100 accepts counts up to 100000, and Pitch1000
            // accepts counts up to 10000, with both limits inclusive. Any other value throws.
            switch (ePitch)
            {
                case E_CollationDrawLinePitch.Pitch10:
                    return true;
                case E_CollationDrawLinePitch.Pitch100:
                    if (iNominalDataPoint <= 100000)
                        return true;
                    else
                        return false;
                case E_CollationDrawLinePitch.Pitch1000:
                    if (iNominalDataPoint <= 10000)
                        return true;
                    else
                        return false;
                default:
                    throw new ArgumentException("Program miss. Known E_CollationDrawLinePitch");
            }
        }

        /// <summary>
        /// Above 100000 picks Pitch10, from 10001 to 100000 picks Pitch100, and otherwise picks
        /// Pitch1000, so the result always passes CheckIsValidDrawLinePitch for the same count.
        /// </summary>
        void ReCalcLinePitch(int iNominalDataPoint)
        {
            if (iNominalDataPoint > 100000)
            {
                this.DrawLinePitch = E_CollationDrawLinePitch.Pitch10;
                return;
            }
            if (iNominalDataPoint > 10000)
            {
                this.DrawLinePitch = E_CollationDrawLinePitch.Pitch100;
                return;
            }
            //default
            this.DrawLinePitch = E_CollationDrawLinePitch.Pitch1000;

        }
    }
}
