/*
 * Holds the filter settings for polar creation: a filter type choosing None, Smoothing or
 * lambda-s, plus a smoothing condition and a lambda-s condition that are both kept whichever type
 * is selected. CalcCreatePolarAutomatic reads these, applying the lambda-s filter before the
 * circle fit and smoothing after the polar conversion. CheckData, Copy and RecalcCondCheck each
 * cover the two sub-conditions as well, and Copy and RecalcCondCheck also cover the filter type.
 */
using System;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.SmoothingPolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LambdaSFilter;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar
{
    /// <summary>
    /// 極座標生成条件
    /// </summary>
    [Serializable()]
    public class CreatePolarCond
    {
        #region Enum

        /// <summary>
        /// フィルタ種類
        /// </summary>
        public enum E_FilterType
        {
            /// <summary>
            /// フィルタなし
            /// </summary>
            [EnumResKeyAttribute("フィルタなし", "Res_NoFilter")]
            None,
            /// <summary>
            /// スムージング
            /// </summary>
            [EnumResKeyAttribute("スムージング", "Res_Smoothing")]
            Smoothing,
            /// <summary>
            /// λｓフィルタ
            /// </summary>
            [EnumResKeyAttribute("λｓフィルタ", "Res_RamdaSFilter")]
            LambdaSfilter,
        }

        #endregion
        

        #region Member
        /// <summary>
        /// Excluded from binary serialization. The filter type is persisted through the FilterType
        /// property; after binary deserialization it is re-created with its default.
        /// </summary>
        [NonSerialized]
        CheckEnum<E_FilterType> moCheckFilterType = new CheckEnum<E_FilterType>(E_FilterType.None);
        /// <summary>
        /// Unlike the filter type wrapper, these two are kept by binary serialization, and XML
        /// deserialization replaces them as whole objects through their setters.
        /// </summary>
        SmoothingPolarCond moSmoothingPolarCond = new SmoothingPolarCond();
        LambdaSFilterCond moLambdaSFilterCond = new LambdaSFilterCond();
        #endregion

        #region Property

        /// <summary>
        /// フィルタ種類のチェック
        /// </summary>
        public CheckEnum<E_FilterType> CheckFilterType
        {
            get { return moCheckFilterType; }
        }

        /// <summary>
        /// フィルタ種類
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "FilterType")]
        public E_FilterType FilterType
        {
            get { return moCheckFilterType.Data; }
            set { moCheckFilterType.Data = value; }
        }

        /// <summary>
        /// スムージングフィルタ条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "SmoothingPolarCond")]
        public SmoothingPolarCond SmoothingPolarCond
        {
            get { return moSmoothingPolarCond; }
            set { moSmoothingPolarCond = value; }
        }

        /// <summary>
        /// λｓフィルタ条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "LambdaSFilterCond")]
        public LambdaSFilterCond LambdaSFilterCond
        {
            get { return moLambdaSFilterCond; }
            set { moLambdaSFilterCond = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreatePolarCond()
        {
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // After a binary round trip a Smoothing setting comes back as None, while the two
            // sub-conditions keep their stored values.
            moCheckFilterType = new CheckEnum<E_FilterType>(E_FilterType.None);
        }

        /// <summary>
        /// 整合性判定
        /// </summary>
        public void CheckData()
        {
            // Both sub-conditions are checked, including the one the current filter type does not
            // use.
            SmoothingPolarCond.CheckData();
            LambdaSFilterCond.CheckData();
        }

        /// <summary>
        /// データのコピー
        /// </summary>
        /// <param name="obj">比較対象</param>
        public void Copy(CreatePolarCond obj)
        {
            // Copies into this instance's own sub-condition objects instead of taking obj's
            // references.
            FilterType = obj.FilterType;
            SmoothingPolarCond.Copy(obj.SmoothingPolarCond);
            LambdaSFilterCond.Copy(obj.LambdaSFilterCond);
        }

        /// <summary>
        /// 差異判定
        /// </summary>
        /// <param name="obj">差異対象</param>
        /// <returns>差異</returns>
        public bool RecalcCondCheck(CreatePolarCond obj)
        {
            // Returns true at the first difference; the inactive filter's conditions are compared
            // too, so changing smoothing parameters while None is selected still reports a
            // difference.
            if (FilterType != obj.FilterType) { return true; }
            if (SmoothingPolarCond.RecalcCondCheck(obj.SmoothingPolarCond)) { return true; }
            if (LambdaSFilterCond.RecalcCondCheck(obj.LambdaSFilterCond)) { return true; }
            return false;
        }
    }
}
