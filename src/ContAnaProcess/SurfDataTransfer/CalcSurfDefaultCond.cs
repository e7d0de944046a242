/*
 * Holds the default conditions for a surface-data circle calculation: display flags plus a fixed
 * set of circle parameter values keyed by parameter type. The constructor fills both, and one
 * static Default instance acts as the template, which NewDefault clones and SaveDefault
 * overwrites. Copy and the serialization setter write values into the existing parameter objects,
 * so the dictionary keeps the entries the constructor added. CheckData runs the base check first,
 * then the display array, then every parameter.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

using PITEM = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer
{
    [Serializable()]
    public class CalcSurfDefaultCond : ContAnaProcessDefaultCond
    {
        #region メンバー変数

        /// <summary>
        /// Built once by the constructor below, so it starts with the ten parameters and the
        /// initial display flags; SaveDefault changes it in place, which alters every later
        /// NewDefault result.
        /// </summary>
        private  static readonly CalcSurfDefaultCond Default = new CalcSurfDefaultCond();
 
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// 円測定パラメータリスト
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<PITEM.E_ParameterType, PITEM.ParameterValue> moCircleParameterList = 
                    new SerializableDictionary<PITEM.E_ParameterType, PITEM.ParameterValue>();
		
		
		#endregion

        #region プロパティ

        /// <summary>
        /// 円測定の表示条件配列
        /// </summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return this.moDisplayCondArray; }
            set { this.moDisplayCondArray = value; }
        }

        
        /// <summary>
        /// 円測定パラメータリスト(シリアライズ用)
        /// </summary>
        [XmlElement(ElementName="SurfCircleParameterList")]
        public SerializableDictionary<PITEM.E_ParameterType, PITEM.ParameterValue> SerializeOnly_CircleParameterList
        {
            get { return this.moCircleParameterList; }
            set
            {
                foreach (PITEM.E_ParameterType type in value.Keys)
                {
                    // The incoming dictionary is not stored; each value is copied into the
                    // matching existing entry, so keys absent from value keep their current
                    // values, and a key the constructor did not add makes the indexer throw
                    // KeyNotFoundException.
                    this.moCircleParameterList[type].Copy(value[type]);
                }
            }
        }

        /// <summary>
        /// 円測定パラメータリスト
        /// </summary>
        [XmlIgnore]
        public SerializableDictionary<PITEM.E_ParameterType, PITEM.ParameterValue> CircleParameterList
        {
            get { return this.moCircleParameterList; }
        }

        [XmlIgnore]
        public override SerializableDictionary<PITEM.E_ParameterType, PITEM.ParameterValue> ParameterList
        {
            // Base-level code reading ParameterList gets this same circle dictionary instance, not
            // a copy.
            get { return CircleParameterList; }
        }
        #endregion
		
		public CalcSurfDefaultCond()
        {
            // 表示条件初期化
            this.DisplayCondArray.ElementLabel.DisplayFlag           = true;
            this.DisplayCondArray.Leader.DisplayFlag                 = true;
            this.DisplayCondArray.GeometricElementPoint.DisplayFlag  = false;// サーフ測定は要素点下表示初期値 false
            this.DisplayCondArray.GeometricFigure.DisplayFlag        = true;
            this.DisplayCondArray.CalcPoint.DisplayFlag              = true;

            // 幾何要素_円測定条件初期化
            this.moCircleParameterList.Add(PITEM.E_ParameterType.X , new PITEM.Length.XAxis.ValueX() );
            this.moCircleParameterList.Add(PITEM.E_ParameterType.Z , new PITEM.Length.ZAxis.ValueZ() );
            this.moCircleParameterList.Add(PITEM.E_ParameterType.Diameter, new PITEM.Length.Dimension.ValueDiameter() );
            this.moCircleParameterList.Add(PITEM.E_ParameterType.Radius, new PITEM.Length.Dimension.ValueRadius() );
            this.moCircleParameterList.Add(PITEM.E_ParameterType.Roundness, new PITEM.Length.Deviation.ValueRoundness() );
            this.moCircleParameterList.Add(PITEM.E_ParameterType.MaxRadius, new PITEM.Length.Dimension.ValueMaxRadius() );
            this.moCircleParameterList.Add(PITEM.E_ParameterType.MinRadius, new PITEM.Length.Dimension.ValueMinRadius() );
            this.moCircleParameterList.Add(PITEM.E_ParameterType.StandardDeviation, new PITEM.Length.Deviation.ValueStandardDeviation() );
            this.moCircleParameterList.Add(PITEM.E_ParameterType.A, new PITEM.Angle.ValueA() );
            this.moCircleParameterList.Add(PITEM.E_ParameterType.R, new PITEM.Length.Dimension.ValueR() );
        }

        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);

            // base.Copy has already run when this cast executes, so an argument of another
            // ContAnaProcessDefaultCond subtype copies base fields and then throws
            // InvalidCastException.
            CalcSurfDefaultCond target = (CalcSurfDefaultCond)oContAnaProcessDefaultCond;

            this.DisplayCondArray.Copy(target.DisplayCondArray);

            foreach (PITEM.E_ParameterType type in target.moCircleParameterList.Keys)
            {
                // Iterates the source's keys, so each must also exist in this list; values are
                // copied into this instance's own parameter objects rather than sharing the
                // source's.
                this.moCircleParameterList[type].Copy(target.moCircleParameterList[type]);
            }
        }

        public override void CheckData()
        {
            base.CheckData();

            this.DisplayCondArray.CheckData();

            foreach (var item in this.moCircleParameterList)
            {
                item.Value.CheckData();
            }
        }

        #region インスタンスの提供

        /// <summary>
        /// デフォルト条件の新しいインスタンスを取得する
        /// </summary>
        public static CalcSurfDefaultCond NewDefault()
        {
            // The Clone result is cast back to this type, so callers receive the object Clone
            // returns rather than the shared Default itself.
            return (CalcSurfDefaultCond)Default.Clone();
        }

        /// <summary>
        /// このインスタンスの内容をデフォルト条件に保存する
        /// </summary>
        public override void SaveDefault()
        {
            // Copies this instance into the shared Default, so subsequent NewDefault calls start
            // from these values.
            Default.Copy(this);
        }

        #endregion

        public override string ReskeyCondGroupName
        {
            // Fixed group name returned for every instance of this class, independent of its
            // current values.
            get { return "Res_CircleSurfData"; }
        }
    }
}
