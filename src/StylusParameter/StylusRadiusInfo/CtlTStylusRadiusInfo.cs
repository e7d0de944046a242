/*
 * Shows and edits stylus geometry for a lower-facing and an upper-facing stylus in one user
 * control. InitData binds each input to a check value from the two info objects, taking arm length
 * and mean width from the lower side only. GetData then makes the upper side share those two
 * values and fills radii R2 to R11 from R1 on each side. SetEnabled switches each side's group on
 * or off and picks the diagram that matches.
 */
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;

namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusRadiusInfo
{
    public partial class CtlTStylusRadiusInfo : UserControl
    {
        public CtlTStylusRadiusInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="oLowerInfo"></param>
        /// <param name="oUpperInfo"></param>
        public void InitData( MeasStylusRadiusInfo oLowerInfo, MeasStylusRadiusInfo oUpperInfo )
        {        
            // 触針情報表示
            txtArmLength.InitData( oLowerInfo.CheckArmLength );
            // Arm length and mean width have one input each, bound to the lower info; GetData
            // later copies both values into the upper info.
            txtAvgWidth.InitData( oLowerInfo.CheckAvgWidth );

            // 触針下向き座標
            txtArmHeight.InitData( oLowerInfo.CheckArmHeigh );
            txtZCoefficient.InitData( oLowerInfo.CheckZCoefficient );
            txtRadiusR.InitData( oLowerInfo.CheckStylusRadiusR1 );
            
            // 触針上向き座標
            txtArmHeight_Upper.InitData( oUpperInfo.CheckArmHeigh );
            txtZCoefficient_Upper.InitData( oUpperInfo.CheckZCoefficient );
            txtRadiusR_Upper.InitData( oUpperInfo.CheckStylusRadiusR1 );

            // These group boxes sit inside grbTitle_Lower and grbTitle_Upper, so in Windows Forms
            // they are usable only while SetEnabled has also left the parent group enabled.
            this.grbZCoefficient.Enabled = oLowerInfo.IsZCoefficientAvailable;
            this.grbZCoefficient_Upper.Enabled = oUpperInfo.IsZCoefficientAvailable;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="oLowerInfo"></param>
        /// <param name="oUpperInfo"></param>
        public void GetData(MeasStylusRadiusInfo oLowerInfo, MeasStylusRadiusInfo oUpperInfo)
        {
            // 触針長さ、平均値幅はupperinfoを下側と同じ値でセット
            oUpperInfo.ArmLength = oLowerInfo.ArmLength;
            oUpperInfo.AvgWidth = oLowerInfo.AvgWidth;
            
            // Only R1 has an input on this control, so R2 to R11 all take its value; for example,
            // R1 = 0.002 leaves all eleven lower radii at 0.002.
            oLowerInfo.StylusRadiusR2 = oLowerInfo.StylusRadiusR1;
            oLowerInfo.StylusRadiusR3 = oLowerInfo.StylusRadiusR1;
            oLowerInfo.StylusRadiusR4 = oLowerInfo.StylusRadiusR1;
            oLowerInfo.StylusRadiusR5 = oLowerInfo.StylusRadiusR1;
            oLowerInfo.StylusRadiusR6 = oLowerInfo.StylusRadiusR1;
            oLowerInfo.StylusRadiusR7 = oLowerInfo.StylusRadiusR1;
            oLowerInfo.StylusRadiusR8 = oLowerInfo.StylusRadiusR1;
            oLowerInfo.StylusRadiusR9 = oLowerInfo.StylusRadiusR1;
            oLowerInfo.StylusRadiusR10 = oLowerInfo.StylusRadiusR1;
            oLowerInfo.StylusRadiusR11 = oLowerInfo.StylusRadiusR1;

            // The upper side is filled the same way from its own R1, independently of the lower
            // side's radius.
            oUpperInfo.StylusRadiusR2 = oUpperInfo.StylusRadiusR1;
            oUpperInfo.StylusRadiusR3 = oUpperInfo.StylusRadiusR1;
            oUpperInfo.StylusRadiusR4 = oUpperInfo.StylusRadiusR1;
            oUpperInfo.StylusRadiusR5 = oUpperInfo.StylusRadiusR1;
            oUpperInfo.StylusRadiusR6 = oUpperInfo.StylusRadiusR1;
            oUpperInfo.StylusRadiusR7 = oUpperInfo.StylusRadiusR1;
            oUpperInfo.StylusRadiusR8 = oUpperInfo.StylusRadiusR1;
            oUpperInfo.StylusRadiusR9 = oUpperInfo.StylusRadiusR1;
            oUpperInfo.StylusRadiusR10 = oUpperInfo.StylusRadiusR1;
            oUpperInfo.StylusRadiusR11 = oUpperInfo.StylusRadiusR1;
        }

        /// <summary>
        /// 上下触針アレイの使用状態で入力を制限する
        /// </summary>
        /// <param name="tLowerInfo"></param>
        /// <param name="tUpperInfo"></param>
        public void SetEnabled( bool tLowerInfo, bool tUpperInfo )
        {   
            this.grbTitle_Lower.Enabled = tLowerInfo;
            this.grbTitle_Upper.Enabled = tUpperInfo;

            // The diagram covers three cases: both sides, lower only, and otherwise the upper
            // diagram, which is also shown when both flags are false.
            if ( tLowerInfo == true && tUpperInfo == true )
            {
                this.picStylusRadius.Image = Properties.Resources.DetectorLhLv_TStylus;
            }
            // どちらか一方のみのとき
            else if ( tLowerInfo == true )
            {
                this.picStylusRadius.Image = Properties.Resources.DetectorLhLv_Lower;
            }
            else
            {
                this.picStylusRadius.Image = Properties.Resources.DetectorLhLv_Upper;
            }
        }
    }
}
