/*
 * Settings for a rotation move. There are two on/off switches, both starting false: one for
 * angle-direction calibration and one for the main adjustment. There is also a judgement angle
 * held in radians. Each value is kept in a readonly Check wrapper and exposed both as the wrapper
 * and as a plain bool or double property that XmlSerializer writes under the same name. Every
 * wrapper is created along with the object, so no member needs setting up before use.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.RotationTransfer
{
    /// <summary>
    /// 回転移動条件
    /// </summary>
    [Serializable]
    public class RotationTransferCond
    {
        #region メンバ変数

        /// <summary>
        /// 角度方向校正実行（有効：true、無効：false）
        /// </summary>
        [NonSerialized]
        private readonly CheckBool moCheckAngleDirExecuteFlag = new CheckBool(false);

        /// <summary>
        /// 本調整実行（有効：true、無効：false）
        /// </summary>
        [NonSerialized]
        private readonly CheckBool moCheckMainAdjustExecuteFlag = new CheckBool(false);

        /// <summary>
        /// 判定角度[rad]
        /// </summary>
        [NonSerialized]
        private readonly Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckJudgeAngle =
            new CheckDoubleAngleGreater0To90(UnitChangeFunction.DegreeToRadian(1.0));

        #endregion

        #region プロパティ

        /// <summary>
        /// Check略称
        /// </summary>
        public CheckBool CheckAngleDirExecuteFlag
        {
            // This property has only a getter, so XmlSerializer leaves it out. The flag is saved
            // through AngleDirExecuteFlag instead.
            get { return this.moCheckAngleDirExecuteFlag; }
        }

        /// <summary>
        /// 角度方向校正実行（有効：true、無効：false）
        /// </summary>
        [XmlElement("AngleDirExecuteFlag")]
        public bool AngleDirExecuteFlag
        {
            get { return this.moCheckAngleDirExecuteFlag.Data; }
            set { this.moCheckAngleDirExecuteFlag.Data = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        public CheckBool CheckMainAdjustExecuteFlag
        {
            get { return this.moCheckMainAdjustExecuteFlag; }
        }

        /// <summary>
        /// 本調整実行（有効：true、無効：false）
        /// </summary>
        [XmlElement("MainAdjustExecuteFlag")]
        public bool MainAdjustExecuteFlag
        {
            get { return this.moCheckMainAdjustExecuteFlag.Data; }
            set { this.moCheckMainAdjustExecuteFlag.Data = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckJudgeAngle
        {
            // The wrapper is built as CheckDoubleAngleGreater0To90 from DegreeToRadian(1.0), which
            // is 1 degree expressed as about 0.01745 rad.
            get { return this.moCheckJudgeAngle; }
        }

        /// <summary>
        /// 判定角度[rad]
        /// </summary>
        [XmlElement("JudgeAngle")]
        public double JudgeAngle
        {
            // The angle is saved and loaded in radians as a JudgeAngle element. Callers working in
            // degrees must convert first; for example, 2 degrees becomes about 0.0349.
            get { return this.moCheckJudgeAngle.Data; }
            set { this.moCheckJudgeAngle.Data = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RotationTransferCond()
        {
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
            // とくにやることないけど機械的な構造にしておきたいので。
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コピーメソッド
        /// </summary>
        /// <param name="obj">RotationTransferCondクラスオブジェクトポインタ</param>
        public void Copy(RotationTransferCond obj)
        {
            // Each value goes through the target's own setters, so the two objects keep separate
            // wrappers. A null obj throws on this line.
            this.AngleDirExecuteFlag = obj.AngleDirExecuteFlag;
            this.MainAdjustExecuteFlag = obj.MainAdjustExecuteFlag;
            this.JudgeAngle = obj.JudgeAngle;
        }

        #endregion
    }
}
