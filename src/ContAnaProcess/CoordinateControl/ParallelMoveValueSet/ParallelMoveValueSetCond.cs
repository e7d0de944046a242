/*
 * Holds the X and Z offsets for a parallel move of the coordinate system, each kept inside a
 * range-check object built with the limit 1000, so XValue and ZValue read and write that object's
 * Data directly. The check objects are not serialized; XML carries only the XValue and ZValue
 * elements, and their setters put the values back into the check objects on load. A static Default
 * instance acts as a template: NewDefault returns a clone of it, SaveDefault overwrites it with
 * the current values, and Copy moves the values in both directions.
 */
using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Line;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMoveValueSet
{
    /// <summary>
    /// 座標系平行移動値設定条件
    /// </summary>
    [Serializable]
    public class ParallelMoveValueSetCond
    {
        /// <summary>
        /// 規格値情報
        /// </summary>
        [NonSerialized]
        private readonly ContAnaCheckValue.CheckDoubleContAna moCheckXValue = new CheckDoubleXMinusLimitToPlusLimit(1000d);

        /// <summary>
        /// X値チェック条件
        /// </summary>
        public ContAnaCheckValue.CheckDoubleContAna CheckXValue
        {
            get
            {
                return this.moCheckXValue;
            }
        }

        /// <summary>
        /// X値
        /// </summary>
        [XmlElement(ElementName = "XValue")]
        public double XValue
        {
            get
            {
                // There is no separate backing double; the check object is the only place the
                // value is stored.
                return this.moCheckXValue.Data;
            }
            set
            {
                // Writing through Data keeps the value in the same object that CheckXValue
                // exposes, so checking through CheckXValue sees this number.
                this.moCheckXValue.Data = value;
            }
        }

        /// <summary>
        /// 規格値情報
        /// </summary>
        [NonSerialized]
        private readonly ContAnaCheckValue.CheckDoubleContAna moCheckZValue = new CheckDoubleZMinusLimitToPlusLimit(1000d);

        /// <summary>
        /// Z値チェック条件
        /// </summary>
        public ContAnaCheckValue.CheckDoubleContAna CheckZValue
        {
            get
            {
                return this.moCheckZValue;
            }
        }

        /// <summary>
        /// Z値
        /// </summary>
        [XmlElement(ElementName = "ZValue")]
        public double ZValue
        {
            get
            {
                return this.moCheckZValue.Data;
            }
            set
            {
                this.moCheckZValue.Data = value;
            }
        }

        /// <summary>
        /// 格納デフォルトデータ
        /// </summary>
        private static readonly ParallelMoveValueSetCond Default = new ParallelMoveValueSetCond();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParallelMoveValueSetCond()
        {
        }

        /// <summary>
        /// XML保存前データチェック
        /// </summary>
        public void CheckData()
        {
        }
        
        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="obj">コピー対象</param>
        public void Copy(ParallelMoveValueSetCond obj)
        {
            // The copy goes through the setters, so the values land in this instance's own
            // readonly check objects and none are shared with obj; a null obj throws
            // NullReferenceException here.
            this.XValue = obj.XValue;
            this.ZValue = obj.ZValue;
        }

        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>クローン結果</returns>
        public ParallelMoveValueSetCond Clone()
        {
            ParallelMoveValueSetCond obj = new ParallelMoveValueSetCond();
            obj.Copy(this);
            return obj;
        }

        /// <summary>
        /// デフォルト取得
        /// </summary>
        /// <returns>デフォルトのデータ</returns>
        public static ParallelMoveValueSetCond NewDefault()
        {
            // A new instance is returned on each call, so editing it leaves Default untouched;
            // e.g. after SaveDefault with XValue 5, later NewDefault calls start at XValue 5 until
            // the next SaveDefault.
            return ParallelMoveValueSetCond.Default.Clone();
        }

        /// <summary>
        /// デフォルト保存
        /// </summary>
        public void SaveDefault()
        {
            ParallelMoveValueSetCond.Default.Copy(this);
        }
    }
}
