/*
 * Holds the two inputs for the inflection-point search, a pitch and an angle change, each kept in
 * a readonly check object whose Data the public double properties read and write. XML
 * serialization carries only those double properties. A private static Default instance is shared
 * by the whole process: NewDefault hands out clones of it, and SaveDefault overwrites it from a
 * given instance, both by way of Copy.
 */
#region 使用定義
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;

#endregion

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointAngleChange
{
    #region 変曲点直線角度変化率条件：InflectionPointAngleChangeCond
    /// <summary>
    /// 変曲点直線角度変化率条件クラス
    /// </summary>
    [Serializable]
    public class InflectionPointAngleChangeCond
    {
        #region 既定のデフォルト値
        /// <summary>デフォルト値</summary>
        private static readonly InflectionPointAngleChangeCond Default
            = new InflectionPointAngleChangeCond();
        #endregion

        #region CheckClass -チェック用クラス-
        /// <summary>ピッチの取得</summary>
        public CheckDoubleContAna CheckPitchValue
        {
            get { return this.moCheckPitchValue; }
        }

        /// <summary>ピッチの取得/設定を行います。</summary>
        [XmlElement(ElementName = "CheckPitchValue")]
        public double PitchValue
        {
            // Reads and writes go through the check object; the XML tag is CheckPitchValue even
            // though it holds the plain number.
            get { return this.moCheckPitchValue.Data; }
            set { this.moCheckPitchValue.Data = value; }
        }


        #region MemberVariable -メンバ変数-

        /// <summary>チェック用ピッチ</summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckPitchValue =
            new CheckDoubleDimensionGreater0ToPlusLimit(
                1000d);
        #endregion
        /// <summary>角度変化率の取得</summary>
        public CheckDoubleContAna CheckAngleChangeValue
        {
            get { return this.moCheckAngleChangeValue; }
        }

        /// <summary>角度変化率の取得/設定を行います。</summary>
        [XmlElement(ElementName = "CheckAngleChangeValue")]
        public double AngleChangeValue
        {
            // The value is in radians: the check object is created from DegreeToRadian(1), about
            // 0.01745, and Execute passes this number to Calc unchanged.
            get { return this.moCheckAngleChangeValue.Data; }
            set { this.moCheckAngleChangeValue.Data = value; }
        }


        #region MemberVariable -メンバ変数-

        /// <summary>チェック用角度変化率</summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckAngleChangeValue =
            new CheckDoubleAngleMinus180ToPlus180(
                UnitChangeFunction.DegreeToRadian(
                1d));
        #endregion
        #endregion


        /// <summary>既定の値で InflectionPointAngleChangeCond クラスのインスタンスを初期化する。</summary>
        public InflectionPointAngleChangeCond() { }

        #region 条件チェック

        /// <summary>条件のチェック処理を行います。</summary>
        public void CheckData()
        {
        }
        #endregion

        #region 複製

        /// <summary>内部変数のコピー</summary>
        /// <param name="obj">コピー元のインスタンス</param>
        public void Copy(InflectionPointAngleChangeCond obj)
        {

            // Copying goes through the property setters, so each value is handed to the target's
            // own check object instead of replacing that object.
            this.PitchValue = obj.PitchValue;
            this.AngleChangeValue=obj.AngleChangeValue;

        }

        /// <summary>自分自身のクローンを作る</summary>
        public InflectionPointAngleChangeCond Clone()
        {
            InflectionPointAngleChangeCond res = new InflectionPointAngleChangeCond();
            // Clone builds a new instance and copies values into it, so the clone gets its own
            // check objects.
            res.Copy(this);

            return res;
        }
        #endregion

        /// <summary>既定のデフォルト値のInflectionPointAngleChangeCondクラスを返します。</summary>
        public static InflectionPointAngleChangeCond NewDefault()
        {
            // A fresh clone is returned so that callers can edit their copy without changing
            // Default.
            return Default.Clone();
        }

        /// <summary>既定のデフォルト値を上書き保存します。</summary>
        public void SaveDefault()
        {
            // Overwrites the shared Default; every later NewDefault call returns these values.
            Default.Copy(this);
        }
    }
    #endregion
}
