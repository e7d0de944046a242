/*
 * Holds a cut level and a pitch as doubles, each inside its own CheckDoubleContAna checker that
 * every instance builds with fixed arguments and the length value type. The double properties read
 * and write the checker's Data, the XML serializer stores them as CutLevel and Pitch elements, and
 * Copy moves both values from one instance to another.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using APS = Brasanor.Selrazo.Tims.SysCond.UnitChange.UnitManager.E_ValueType;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CutLevelPitch
{
    /// <summary>
    /// 切断レベルピッチ条件クラス
    /// </summary>
    [Serializable]
    public class CutLevelPitchCond
    {
        /// <summary>切断レベルのチェッククラス</summary>
        public CheckDoubleContAna CheckCutLevel
        {
            get { return moCheckCutLevel; }
        }
        /// <summary>切断レベル</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CutLevel")]
        public double CutLevel
        {
            // There is no separate backing field: the value lives only in the checker, so CutLevel
            // and CheckCutLevel.Data always agree.
            get { return moCheckCutLevel.Data; }
            set { moCheckCutLevel.Data = value; }
        }
        /// <summary>ピッチのチェッククラス</summary>
        public CheckDoubleContAna CheckPitch
        {
            get { return moCheckPitch; }
        }
        /// <summary>ピッチ</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Pitch")]
        public double Pitch
        {
            // Like CutLevel, Pitch reads and writes only its own checker, so it always matches
            // CheckPitch.Data.
            get { return moCheckPitch.Data; }
            set { moCheckPitch.Data = value; }
        }

        /// <summary>条件の値を保持するオブジェクト生成</summary>
        [field: NonSerialized]
        readonly CheckDoubleContAna moCheckCutLevel = new CheckDoubleContAna(0.0, 0.0, 100000.0,
            4, APS.Length);
        /// <summary>条件の値を保持するオブジェクト生成</summary>
        [field: NonSerialized]
        readonly CheckDoubleContAna moCheckPitch = new CheckDoubleContAna(100.0, 0.1, 100000.0, 4,
            APS.Length);

        /// <summary>コンストラクタ</summary>
        public CutLevelPitchCond()
        {
        }

        /// <summary>値のチェック</summary>
        public void CheckData()
        {
        }

        /// <summary>引数で参照される条件をこのインスタンスにコピーする。</summary>
        /// <param name="obj">コピー元の条件クラスインスタンス</param>
        public void Copy(CutLevelPitchCond obj)
        {
            // Assigning through the setters keeps this instance's own checker objects and replaces
            // only their Data. A null obj throws on this first line, before anything is copied.
            CutLevel = obj.CutLevel;
            Pitch = obj.Pitch;
        }
    }
}
