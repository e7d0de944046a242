/*
 * Shows eleven stylus tip radius values, R1 to R11, in input boxes and lets the user set R2
 * through R11 equal to R1. InitData must run first: it keeps the given MeasStylusRadiusInfo, hands
 * each box its matching Check value, and picks the upper or lower stylus picture. The button
 * handler then writes R1 into the kept object's ten other radius properties and refreshes those
 * boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.Properties;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter.Radius1to11Info
{
    /// <summary>
    /// 触針先端半径値情報を表示します。
    /// </summary>
    public partial class CtlRadius1to11Info : UserControl
    {
        #region プライベートメンバ

        /// <summary> 触針先端半径値情報 </summary>
        private MeasStylusRadiusInfo moMeasStylusRadiusInfo;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlRadius1to11Info()
        {
            // Builds the boxes, labels and button; the picture starts as the lower image until
            // InitData replaces it.
            InitializeComponent();
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// 触針先端半径値情報を初期化します。
        /// </summary>
        /// <param name="obj"> 初期化するData。</param>
        /// <param name="tStylusStylusDirection">触針スタイラス方向をTrue（RatLower）、FALSE（RatUpper）</param>
        public void InitData(MeasStylusRadiusInfo obj, bool tStylusStylusDirection)
        {
            // Kept so the button handler can change this same object later; until this runs the
            // field is null and a click would throw.
            moMeasStylusRadiusInfo = obj;

            // R1～R11の値をパス指定
            this.txtStylusRadiusR1.InitData(obj.CheckStylusRadiusR1);
            // Each box gets the Check property with its own number, so R1 to R11 line up one to
            // one.
            this.txtStylusRadiusR2.InitData(obj.CheckStylusRadiusR2);
            this.txtStylusRadiusR3.InitData(obj.CheckStylusRadiusR3);
            this.txtStylusRadiusR4.InitData(obj.CheckStylusRadiusR4);
            this.txtStylusRadiusR5.InitData(obj.CheckStylusRadiusR5);
            this.txtStylusRadiusR6.InitData(obj.CheckStylusRadiusR6);
            this.txtStylusRadiusR7.InitData(obj.CheckStylusRadiusR7);
            this.txtStylusRadiusR8.InitData(obj.CheckStylusRadiusR8);
            this.txtStylusRadiusR9.InitData(obj.CheckStylusRadiusR9);
            this.txtStylusRadiusR10.InitData(obj.CheckStylusRadiusR10);
            this.txtStylusRadiusR11.InitData(obj.CheckStylusRadiusR11);

            // true selects the lower image and false the upper one; both branches assign, so a
            // second call always replaces the picture.
            if (tStylusStylusDirection) //trueの場合はRatLower
            {
                this.picStylusRadiusR.Image = Resources.StylusRadiusR_Lower;
            }
            else
            {
                this.picStylusRadiusR.Image = Resources.StylusRadiusR_Upper;
            }
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// Click handler for btnOneJoin, wired up in InitializeComponent.
        /// </summary>
        private void btnOneJoin_Click(object sender, EventArgs e)
        {
            // R1 is only read, never written, so with R1 = 0.002 all eleven properties end at
            // 0.002; the R2 to R11 boxes are refreshed only after all ten writes, and R1's box is
            // left as it is.
            moMeasStylusRadiusInfo.StylusRadiusR2 = moMeasStylusRadiusInfo.StylusRadiusR1;
            moMeasStylusRadiusInfo.StylusRadiusR3 = moMeasStylusRadiusInfo.StylusRadiusR1;
            moMeasStylusRadiusInfo.StylusRadiusR4 = moMeasStylusRadiusInfo.StylusRadiusR1;
            moMeasStylusRadiusInfo.StylusRadiusR5 = moMeasStylusRadiusInfo.StylusRadiusR1;
            moMeasStylusRadiusInfo.StylusRadiusR6 = moMeasStylusRadiusInfo.StylusRadiusR1;
            moMeasStylusRadiusInfo.StylusRadiusR7 = moMeasStylusRadiusInfo.StylusRadiusR1;
            moMeasStylusRadiusInfo.StylusRadiusR8 = moMeasStylusRadiusInfo.StylusRadiusR1;
            moMeasStylusRadiusInfo.StylusRadiusR9 = moMeasStylusRadiusInfo.StylusRadiusR1;
            moMeasStylusRadiusInfo.StylusRadiusR10 = moMeasStylusRadiusInfo.StylusRadiusR1;
            moMeasStylusRadiusInfo.StylusRadiusR11 = moMeasStylusRadiusInfo.StylusRadiusR1;

            // 触針先端半径値情報を更新
            this.txtStylusRadiusR2.DisplayValue();
            this.txtStylusRadiusR3.DisplayValue();
            this.txtStylusRadiusR4.DisplayValue();
            this.txtStylusRadiusR5.DisplayValue();
            this.txtStylusRadiusR6.DisplayValue();
            this.txtStylusRadiusR7.DisplayValue();
            this.txtStylusRadiusR8.DisplayValue();
            this.txtStylusRadiusR9.DisplayValue();
            this.txtStylusRadiusR10.DisplayValue();
            this.txtStylusRadiusR11.DisplayValue();
        }

        #endregion
    }
}
