using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaElement;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// 測定条件に必要な定義
    /// </summary>
    public interface IMeasureData
    {
        /// <summary>
        /// 測定データ
        /// </summary>
        MeasureData MeasureData { get; set; }
        /// <summary>
        /// 不連続計測点を格納
        /// </summary>
        void CopyDiscontinuityPointData(DiscontinuityPointData oDiscontinuityPointData);        
    }
}
