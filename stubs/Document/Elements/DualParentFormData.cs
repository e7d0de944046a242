// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Document.Elements.CommonEnum;
using Brasanor.Selrazo.Tims.Drawing.Param;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Dual measured data: one measurement giving a contour child and a surface child
    /// </summary>
    public class DualParentFormData : AbstractFormData
    {
        #region ----- Property -----
        /// <summary>Contour child</summary>
        public IChildFormData ChildContFormData { get; set; }
        /// <summary>Surface child</summary>
        public IChildFormData ChildSurfFormData { get; set; }
        /// <summary>Surface measurement</summary>
        public DualSurfMeasureData MeasDataSurf { get; set; } = new DualSurfMeasureData();
        /// <summary>Measurement information</summary>
        public DualMeasureData MeasureData { get; set; } = new DualMeasureData();
        /// <summary>Detail rows of the contour measurement</summary>
        public DataDetailListCollection ContDetail { get; set; } = new DataDetailListCollection();
        /// <summary>Detail rows of the surface measurement</summary>
        public Dictionary<DataDetailTypeSurf, DataDetail> SurfDetail { get; set; } = new Dictionary<DataDetailTypeSurf, DataDetail>();
        /// <summary>Measure comments</summary>
        public override MeasureComment MeasureComments { get { return MeasureData.MeasComment; } }
        #endregion

        #region ----- Method -----
        /// <summary>Detail rows of the contour measurement</summary>
        public DataDetailListCollection DataDetailCont()
        {
            DataDetailListCollection oDetail = new DataDetailListCollection();
            oDetail.AddRange(ContDetail);
            return oDetail;
        }

        /// <summary>Detail rows of the surface measurement by key</summary>
        public Dictionary<DataDetailTypeSurf, DataDetail> SurfDataDetailDictionary()
        {
            return new Dictionary<DataDetailTypeSurf, DataDetail>(SurfDetail);
        }
        #endregion
    }

    /// <summary>
    /// Surface measurement of dual measured data
    /// </summary>
    public class DualSurfMeasureData
    {
        /// <summary>Travel length type</summary>
        public E_TravelLengthTypeAna TravelLengthTypeAna { get; set; }
        /// <summary>Travel length types to choose from</summary>
        public List<object> TravelLengthTypeAnaList { get; set; } = new List<object>();
        /// <summary>Whether the data is profile data</summary>
        public bool IsProfileData { get; set; }
        /// <summary>Measured points</summary>
        public IRPointArray2d MeasurePointData { get; set; }
    }

    /// <summary>
    /// Measurement information of dual measured data
    /// </summary>
    public class DualMeasureData
    {
        /// <summary>Measure comments</summary>
        public MeasureComment MeasComment { get; set; } = new MeasureComment();
    }
}
