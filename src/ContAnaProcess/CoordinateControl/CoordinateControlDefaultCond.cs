/*
 * Holds the coordinate-control default parameters, which add a display condition array to the
 * common process defaults. A single static Default instance serves as the template: NewDefault
 * returns a clone of it, and SaveDefault calls Copy on it with the current object. Copy and
 * CheckData each handle the base part first and then the display array.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl
{
    /// <summary>座標制御で使用するパラメータ格納クラスです。</summary>
    /// <remarks>変更履歴(667)</remarks>
    [Serializable]
    public class CoordinateControlDefaultCond : ContAnaProcessDefaultCond
    {
	    /// <summary>
	    /// Shared by every caller in the process. NewDefault hands out a clone, so callers get
	    /// their own object instead of this one.
	    /// </summary>
	    private static readonly CoordinateControlDefaultCond Default = new CoordinateControlDefaultCond();

        /// <summary>DisplayCondArray を取得上、設定します。</summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray DisplayCondArray
        {
            get { return this.moDisplayCondArray; }
            set { this.moDisplayCondArray = value; }
        }
        /// <summary>
        /// Starts non-null so Copy and CheckData can use the array on a newly constructed object.
        /// </summary>
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary> パラメータ格納クラスの新しいインスタンスを既定値で初期化します。</summary>
        public CoordinateControlDefaultCond()
        {
        }

        /// <summary>座標制御データを、指定したパラメータにコピーします。</summary>
        /// <param name="oContAnaProcessDefaultCond">コピー先のパラメータ</param>
        public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
        {
            base.Copy(oContAnaProcessDefaultCond);

            // The argument must be a CoordinateControlDefaultCond. Any other type throws
            // InvalidCastException here, after base.Copy has already run.
            CoordinateControlDefaultCond loContAnaProcessDefaultCond = (CoordinateControlDefaultCond)oContAnaProcessDefaultCond;
            this.DisplayCondArray.Copy(loContAnaProcessDefaultCond.DisplayCondArray);
        }

        /// <summary>パラメータ値が、規定外の値になっていないか調べます。</summary>
        public override void CheckData()
        {
            base.CheckData();
            DisplayCondArray.CheckData();
        }

        /// <summary>スターターパックパラメータで初期化された、パラメータ格納クラスの新しいインスタンスを生成します。</summary>
        /// <returns>パラメータ格納クラスの新しいインスタンス。</returns>
        public static CoordinateControlDefaultCond NewDefault()
        {
            return (CoordinateControlDefaultCond)Default.Clone();
        }

        /// <summary>規定値を保存します。</summary>
        public override void SaveDefault()
        {
            Default.Copy(this);
        }
    }
}
