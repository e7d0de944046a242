/*
 * Holds the tolerance line drawing conditions: a zoom rate and a visibility flag. Each is kept in
 * a check-value wrapper and exposed both as the wrapper and as its plain Data.
 * NomEditDisplayCond.Copy calls Copy here to transfer these values.
 */
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;


namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.EditDisplayCond
{
    /// <summary>
    /// 許容線描画条件クラス
    /// </summary>
    public class PermissionLineDrawCond
    {
        #region 許容線ズーム率
        /// <summary>
        /// 許容線ズーム率
        /// </summary>
        private CheckDouble moPermissionLineZoom = new CheckDouble(1.0, 0.01, 100000000, 2, UnitManager.E_ValueType.Rate);

        /// <summary>
        /// 許容線ズーム率
        /// </summary>
        public CheckDouble CheckPermissionLineZoom
        {
            // Returns the wrapper object itself, whereas PermissionLineZoom goes only through its
            // Data property.
            get { return moPermissionLineZoom; }
        }

        /// <summary>
        /// 許容線ズーム率
        /// </summary>
        public double PermissionLineZoom
        {
            get { return moPermissionLineZoom.Data; }
            set { moPermissionLineZoom.Data = value; }
        }

        #endregion

        #region 許容線描画条件
        /// <summary>
        /// 許容線表示状態
        /// </summary>
        private CheckBool moIsPermissionLineVisible = new CheckBool(true);

        /// <summary>
        /// 許容線描画条件
        /// </summary>
        public CheckBool CheckIsPermissionLineVisible
        {
            get { return moIsPermissionLineVisible; }
        }

        /// <summary>
        /// 許容線描画条件
        /// </summary>
        public bool IsPermissionLineVisible
        {
            get { return moIsPermissionLineVisible.Data; }
            set { moIsPermissionLineVisible.Data = value; }
        }

        #endregion

        /// <summary>
        /// 表示条件をコピーする
        /// </summary>
        /// <param name="obj">表示条件</param>
        /// <remarks>ﾃﾞｨｰﾌﾟ・コピーを行います</remarks>
        public void Copy(PermissionLineDrawCond obj)
        {
            // Values pass through the property setters and so through each wrapper's Data setter;
            // the wrapper objects themselves are not replaced.
            PermissionLineZoom = obj.PermissionLineZoom;
            IsPermissionLineVisible = obj.IsPermissionLineVisible;
        }
    }

}
