/*
 * Holds the per-user default conditions for the element-difference calculation: display flags, an
 * absolute-display condition wrapped in DifferenceCalcCond, and a dictionary of parameter values
 * keyed by parameter type. The constructor fixes which parameter keys exist, and DevelopAngle is
 * present only when the Contour option is enabled. Copy, CheckData and the XML setter work through
 * each sub-condition and each existing key rather than replacing objects. A static Default
 * instance serves as the template: NewDefault clones it and SaveDefault copies the current values
 * into it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference
{
    #region 要素差演算条件

    /// <summary>
    /// 要素差演算条件を保持するクラス
    /// </summary>
    [Serializable]
    public class DifferenceCalcCond
    {
        /// <summary>
        /// 絶対値表示条件
        /// </summary>
        [NonSerialized]
        private ContAnaCond.SingleItem.AbsoluteDisplay.AbsoluteDisplayCond
            moAbsoluteDisplayCond = new ContAnaCond.SingleItem.AbsoluteDisplay.AbsoluteDisplayCond();

        #region コンストラクタ / デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DifferenceCalcCond(){}

        #endregion

        /// <summary>
        /// 絶対値表示条件を取得します。
        /// </summary>
        [XmlElement("AbsoluteDisplayCond")]
        public ContAnaCond.SingleItem.AbsoluteDisplay.AbsoluteDisplayCond AbsoluteDisplayCond
        {
            get { return this.moAbsoluteDisplayCond; }
            set { this.moAbsoluteDisplayCond = value; }
        }


        #region DBチェックを行う

        /// <summary>
        /// 不正な座標系が設定されていないかチェック＆修正する
        /// </summary>
        public void CheckData()
        {
            // The absolute-display condition is the only item held here, so range correction is
            // delegated entirely to it.
            this.AbsoluteDisplayCond.CheckData();
        }
        #endregion DBチェックを行う

        #region コピーを行う

        /// <summary>
        /// 要素差演算条件から値をコピーする
        /// </summary>
        /// <param name="oCond">要素差演算条件</param>
        public void Copy(DifferenceCalcCond oCond)
        {
            // Values are copied into the existing condition object, not by swapping the reference.
            // A null oCond throws NullReferenceException.
            this.AbsoluteDisplayCond.Copy(oCond.AbsoluteDisplayCond);
        }

        #endregion コピーを行う

        #region 再演算条件に変更があるかをチェック

        /// <summary>
        /// 再演算条件に変更があるかをチェックする
        /// </summary>
        /// <param name="oCond">要素差演算条件</param>
        public bool RecalcCondCheck(DifferenceCalcCond oCond)
        {
            bool blnChg = false;

            // The result reflects only the absolute-display condition. It is true when that
            // condition's RecalcCondCheck reports a difference against oCond.
            if (this.AbsoluteDisplayCond.RecalcCondCheck(oCond.AbsoluteDisplayCond))
            {
                blnChg = true;    // 絶対値表示条件に変更あり                
            }

            return blnChg;
        }

        #endregion 再演算条件に変更があるかをチェック
    }
    #endregion

    #region ユーザごとに記憶される条件

    /// <summary>
    /// 要素差演算種類におけるユーザごとに記憶される条件のクラス
    /// </summary>
    [Serializable]
    public class DifferenceDefaultCond : ContAnaProcessDefaultCond
    {
        #region メンバ変数

        /// <summary>
        /// 演算条件情報(表示条件)
        /// </summary>
        [NonSerialized]
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>
        /// 演算条件情報(要素差演算条件)
        /// </summary>
        [NonSerialized]
        private DifferenceCalcCond moDifferenceCalcCond = new DifferenceCalcCond();

        /// <summary>
        /// パラメータリスト
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList
            = new SerializableDictionary<E_ParameterType, ParameterValue>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>        
        public DifferenceDefaultCond()
        {
            #region 表示条件の初期値設定

            // 一部の表示を初期値でOFF
            this.DisplayCondArray.ElementLabel.DisplayFlag = false;
            // Together with the element label above, five display items start hidden. Every other
            // DisplayCondArray flag keeps its own default.
            this.DisplayCondArray.Leader.DisplayFlag = false;
            this.DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
            this.DisplayCondArray.GeometricFigure.DisplayFlag = false;
            this.DisplayCondArray.CalcPoint.DisplayFlag = false;

            #endregion

            // The keys added in this constructor are the full set that Copy and the XML setter can
            // fill; no other code path adds keys.
            this.ParameterList.Add(E_ParameterType.XDiff, new Parameter.Length.XAxis.ValueXDiff());

            // C当許容オプションで画面追加
            if (SysCond.OptionManage.OptionManager.IsContour(SysCond.OptionManage.E_Option_ContAna.Contour))
            {
                // The Contour option state at construction time decides whether this instance
                // holds a DevelopAngle entry, so two instances built under different option states
                // differ in their key sets.
                this.ParameterList.Add(E_ParameterType.DevelopAngle, new ValueDevelopAngle());
            }
            
            this.ParameterList.Add(E_ParameterType.ZDiff, new Parameter.Length.ZAxis.ValueZDiff());

            this.ParameterList.Add(E_ParameterType.ADiff, new ValueADiff());
            this.ParameterList.Add(E_ParameterType.RDiff, new Parameter.Length.Dimension.ValueRDiff());
        }
        #endregion

        #region setter/getter
        /// <summary>
        /// 演算条件情報(表示条件)を取得、設定します。
        /// </summary>
        [XmlElement("DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return this.moDisplayCondArray; }
            set { this.moDisplayCondArray = value; }
        }

        /// <summary>
        /// 演算条件情報(要素差演算条件)を取得、設定します。
        /// </summary>
        [XmlElement("DifferenceCalcCond")]
        public DifferenceCalcCond DifferenceCalcCond
        {
            get { return this.moDifferenceCalcCond; }
            set { this.moDifferenceCalcCond = value; }
        }

        [XmlElement("ParameterList")]
        public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
        {
            get { return this.moParameterList; }
            set
            {
                // Deserialized values are merged into the existing entries. Keys that exist only
                // in the incoming data are ignored, and keys absent from it keep their constructor
                // values. For example, stored DevelopAngle data is dropped when the Contour option
                // is off.
                foreach (E_ParameterType key in value.Keys)
                {
                    if (this.moParameterList.ContainsKey(key))
                    {
                        this.moParameterList[key].Copy(value[key]);
                    }
                }
            }
        }

        /// <summary>
        /// ParameterList is excluded from XML, so parameters reach XML only through
        /// SerializeOnly_ParameterList.
        /// </summary>
        [XmlIgnore]
        public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
        {
            get { return this.moParameterList; }
        }

        /// <summary>
        /// ユーザ条件フォームの見出し名称のResourceKeyを取得します
        /// </summary>
        public override string ReskeyCondGroupName
        {
            get
            {
                return "Res_CoordDiff";
            }
        }
        #endregion


        #region メソッド
        /// <summary>
        /// 引数で指定するオブジェクトから値をコピーします
        /// 条件フォームが持つ各項目にもかならず同名のメソッドを実装して下さい
        /// </summary>
        /// <param name="oContAnaProcessDefaultCond">元となるオブジェクト</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);
            // The cast throws InvalidCastException if the argument is a default condition of
            // another process type.
            var oDifferenceDefaultCond = (DifferenceDefaultCond)oContAnaProcessDefaultCond;

            this.DisplayCondArray.Copy(oDifferenceDefaultCond.DisplayCondArray);
            this.DifferenceCalcCond.Copy(oDifferenceDefaultCond.DifferenceCalcCond);

            foreach (E_ParameterType key in oDifferenceDefaultCond.ParameterList.Keys)
            {
                // This instance is indexed by the source's keys, so a source holding a key this
                // instance lacks throws KeyNotFoundException. That happens, for instance, when
                // only the source was built with the Contour option on.
                this.ParameterList[key].Copy(oDifferenceDefaultCond.ParameterList[key]);
            }
        }

        /// <summary>
        /// ユーザ条件フォームが持つ画面部品が取りえる範囲外の値
        /// を正しい値に修正します
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();

            this.DisplayCondArray.CheckData();
            this.DifferenceCalcCond.CheckData();

            foreach (KeyValuePair<E_ParameterType, ParameterValue> oParameter in this.ParameterList)
            {
                // Each parameter value corrects its own out-of-range state; the dictionary's keys
                // are not changed.
                oParameter.Value.CheckData();
            }
        }
        #endregion

        #region 静的メンバでアクセス終わり

        /// <summary>
        /// 静的情報
        /// </summary>
        static private readonly DifferenceDefaultCond Default = new DifferenceDefaultCond();

        /// <summary>
        /// 静的な初期値をもとに、新品のオブジェクトを返します
        /// </summary>
        /// <returns>無垢な本オブジェクト</returns>
        public static DifferenceDefaultCond NewDefault()
        {
            // Returns Default.Clone() cast back to this type, so Clone must yield a
            // DifferenceDefaultCond or the cast throws.
            return (DifferenceDefaultCond)Default.Clone();
        }

        /// <summary>
        /// 本オブジェクトの値を静的な初期値として保存します
        /// </summary>
        public override void SaveDefault()
        {
            // The current values are copied into the single static template, which is readonly and
            // cannot be reassigned. Later NewDefault calls start from these saved values.
            Default.Copy(this);
        }

        #endregion
    }
    #endregion
}
