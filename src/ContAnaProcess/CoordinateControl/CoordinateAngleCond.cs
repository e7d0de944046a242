/*
 * Holds a rotation angle for coordinate control inside a CheckDoubleAngleMinus360ToPlus360
 * checker, whose Data backs AngleValue. A static Default instance acts as a shared template for
 * new conditions. NewDefault returns a clone of that template, and SaveDefault copies an
 * instance's angle into it, so a saved value seeds every later NewDefault call. Copy and Clone
 * move only AngleValue; each instance keeps its own checker object.
 */
using System;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl
{
    /// <summary>
    /// 回転角度条件クラス
    /// </summary>
    [Serializable()]
    public class CoordinateAngleCond
    {
        #region Static
        /// <summary>
        /// デフォルト設定値
        /// </summary>
        private static readonly CoordinateAngleCond Default = new CoordinateAngleCond();
        #endregion

        #region Fields

        /// <summary>
        /// 角度入力値
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckAngleValue = new CheckDoubleAngleMinus360ToPlus360(UnitChangeFunction.DegreeToRadian(1.0d));
        #endregion

        #region Public Property
        /// <summary>
        /// 角度入力値
        /// </summary>
        public CheckDoubleContAna CheckAngleValue
        {
            // Exposes the checker itself, so callers can validate or edit the value through it;
            // AngleValue reads and writes the same Data.
            get { return moCheckAngleValue; }
        }

        /// <summary>
        /// 指定回転角度を取得、設定する
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "AngleValue")]
        public double AngleValue
        {
            get { return moCheckAngleValue.Data; }
            set { moCheckAngleValue.Data = value; }
        }
        #endregion

        #region Public Method

        /// <summary>
        /// 指定回転角度をチェックする
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// 回転角度条件情報をメンバー変数の値にコピーする
        /// </summary>
        /// <param name="obj">コピー元の回転角度条件情報</param>
        public void Copy(CoordinateAngleCond obj)
        {
            // Only AngleValue is copied. The value is written into this instance's own checker
            // rather than sharing the checker of obj.
            this.AngleValue = obj.AngleValue;
        }

        /// <summary>
        /// 回転角度条件情報を作る
        /// </summary>
        /// <returns>作成された回転角度条件情報</returns>
        public CoordinateAngleCond Clone()
        {
            CoordinateAngleCond oNew = new CoordinateAngleCond();
            oNew.Copy(this);
            return oNew;
        }
        #endregion

        #region Defult
        /// <summary>
        /// デフォルト値コピー生成メソッド
        /// </summary>
        /// <returns></returns>
        public static CoordinateAngleCond NewDefault()
        {
            // Cloning keeps callers from holding Default itself, so edits made to a new condition
            // leave the template unchanged.
            return CoordinateAngleCond.Default.Clone();
        }

        /// <summary>
        /// インスタンスの情報を保存
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the shared template in place. Conditions created earlier keep their own
            // values, and only later NewDefault calls see the change.
            Default.Copy(this);
        }
        #endregion
    }
}
