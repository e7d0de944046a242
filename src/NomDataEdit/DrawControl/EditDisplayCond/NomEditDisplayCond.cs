/*
 * Holds the display conditions of the nominal line editing screen: a grid visibility flag and the
 * tolerance line drawing conditions. The flag lives in a CheckBool wrapper and is exposed both as
 * the wrapper and as a plain bool view of its Data.
 */
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.EditDisplayCond
{
    /// <summary>
    /// 公称線編集画面の表示条件クラス
    /// </summary>
    public class NomEditDisplayCond
    {
        #region グリッド表示
        /// <summary>
        /// グリッド表示状態
        /// </summary>
        private CheckBool moDisplayGrid = new CheckBool(true);

        /// <summary>
        /// グリッド表示状態
        /// </summary>
        public CheckBool CheckDisplayGrid
        {
            get { return moDisplayGrid; }
        }

        /// <summary>
        /// グリッド表示状態
        /// </summary>
        public bool DisplayGrid
        {
            get { return moDisplayGrid.Data; }
            set { moDisplayGrid.Data = value; }
        }
        #endregion

        #region 許容線描画条件
        /// <summary>
        /// 許容線描画条件
        /// </summary>
        private PermissionLineDrawCond moPermissionLineCond = new PermissionLineDrawCond();

        /// <summary>
        /// 許容線描画条件
        /// </summary>
        public PermissionLineDrawCond PermissionLineCond
        {
            get { return moPermissionLineCond; }
            // The setter swaps in the caller's instance, so both sides share it; Copy instead
            // copies values into the existing object.
            set { moPermissionLineCond = value; }
        }

        #endregion

        /// <summary>
        /// 表示条件をコピーする
        /// </summary>
        /// <param name="oObj">表示条件</param>
        /// <remarks>ﾃﾞｨｰﾌﾟ・コピーを行います</remarks>
        public void Copy(NomEditDisplayCond oObj)
        {
            DisplayGrid = oObj.DisplayGrid;

            // Values are copied into this instance's own PermissionLineCond rather than taking the
            // source's reference, so the two conditions stay independent.
            PermissionLineCond.Copy(oObj.PermissionLineCond);
        }
    }
}
