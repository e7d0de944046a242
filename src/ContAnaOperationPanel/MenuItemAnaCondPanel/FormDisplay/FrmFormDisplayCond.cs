/*
 * Dialog for shape display settings with per-item check flags for the rectangular and polar views.
 * InitData keeps a Clone of the FormDisplayCond, wraps each checked flag in a CheckBool, and
 * passes these wrappers with the visible and enabled lists to ctlFormDisplayCond. GetData copies
 * the clone back and writes each wrapper's Data into the caller's lists, so InitData must run
 * first.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay
{
    /// <summary>
    /// 形状表示条件設定を表わすクラス
    /// </summary>
    public partial class FrmFormDisplayCond : FormCondSetButtonBase
    {
        /// <summary>
        /// 形状表示条件設定領域
        /// </summary>
        FormDisplayCond moFormDisplayCond;

        /// <summary>
        /// 直交座標系表示設定可不可
        /// </summary>
        List<CheckBool> moRectChecked;

        /// <summary>
        /// 極座標系表示設定可不可
        /// </summary>
        List<CheckBool> moPolarChecked;

        #region パブリック関数

        /// <summary>
        /// 形状表示条件設定領域を初期化
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(FormDisplayCond obj, List<bool> oRectChecked, List<bool> oRectVisible, List<bool> oRectEnabled, List<bool> oPolarChecked, List<bool> oPolarVisible, List<bool> oPolarEnabled)
        {
            moFormDisplayCond = obj.Clone();
            // ぷろぱてぃ確認設定
            moRectChecked = new List<CheckBool>();
            moPolarChecked = new List<CheckBool>();
            // The count comes from oRectChecked alone, so oPolarChecked needs at least as many
            // items; with 3 rectangular flags, indices 0 to 2 are read from both lists.
            for (int ii = 0; ii < oRectChecked.Count; ii++)
            {
                moRectChecked.Add(new CheckBool(oRectChecked[ii]));
                moPolarChecked.Add(new CheckBool(oPolarChecked[ii]));
            }

            // The argument order here is checked, enabled, checked, enabled, visible, visible, not
            // the order of this method's parameters.
            ctlFormDisplayCond.InitData(moFormDisplayCond, moRectChecked, oRectEnabled, moPolarChecked, oPolarEnabled, oRectVisible, oPolarVisible);
        }

        /// <summary>
        /// 保存している形状表示条件設定を取得
        /// </summary>
        /// <param name="obj"></param>
        public void GetData(FormDisplayCond obj, List<bool> oRectChecked, List<bool> oPolarChecked)
        {
            obj.Copy(moFormDisplayCond);

            // oRectChecked and oPolarChecked must each hold at least as many items as were passed
            // to InitData, since they are written by index.
            for (int ii = 0; ii < moRectChecked.Count; ii++)
            {
                oRectChecked[ii] = moRectChecked[ii].Data;
                oPolarChecked[ii] = moPolarChecked[ii].Data;
            }
        }
        #endregion

        #region プロテクテッド関数
        /// <summary>
        /// OK押下時の値反映を実装
        /// </summary>
        protected override void ApplyData()
        {
        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmFormDisplayCond()
        {
            InitializeComponent();
        }
        #endregion
    }
}
