/*
 * Surface-measurement stylus parameter screen. InitData keeps the measurement data and a clone of
 * its stylus radius info, fills the general and radius controls from them, and locks both controls
 * against input. GetData copies the clone, and then the radius control's values, into the caller's
 * object. ApplyData checks the surface average width against the pitch and length only when that
 * width is nonzero. On failure it throws an error code whose message argument is the violated
 * bound, formatted through CheckDoubleMeasConverter. InitData must run before GetData or
 * ApplyData.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusGeneralInfo;
using Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusRadiusInfo;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Calc2d.Element;
using UnitChange = Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter
{
    /// <summary>
    /// 触針パラメータ変更画面（表面サーフ計測）
    /// </summary>
    public class FrmSurfStylusParameter : FrmStylusParameterBase
    {
        #region 連接メンバ変数
        private MeasureData moMeasureData = null;
        private MeasStylusRadiusInfo moMeasStylusRadiusInfo = null;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusGeneralInfo.CtlStylusGeneralInfo ctlStylusGeneralInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Unlike the contact screen, this form has no 1-to-11 radius control, and it shows the
        /// radius control with StylusRadiusRVisible set to true.
        /// </summary>
        private Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusRadiusInfo.CtlStylusRadiusInfo ctlStylusRadiusInfo;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSurfStylusParameter()
        {
            InitializeComponent();
            this.MapId = 1411500000;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 測定条件設定情報を連コンに格納する
        /// </summary>
        /// <param name="obj">測定条件設定情報</param>
        public override void InitData(ContAnaFormData.MeasureFormData.MeasureData obj)
        {
            this.moMeasureData = obj;
            // Working copy handed to the radius control; ApplyData reads AvgWidthSurf from it.
            this.moMeasStylusRadiusInfo = obj.MeasStylusInfoData.MeasStylusRadiusInfo.Clone();

            this.ctlStylusGeneralInfo.InitData(obj.MeasStylusInfoData.MeasStylusGeneralInfo);
            this.ctlStylusRadiusInfo.InitData(this.moMeasStylusRadiusInfo, obj.MeasDataInfo.MeasDetector,
                obj.MeasDataInfo.StylusDirection);
            
            // 入力不可
            this.ctlStylusGeneralInfo.DisableItem();
            this.ctlStylusRadiusInfo.DisableItem();
        }

        /// <summary>
        /// コンに格納されている値をPTオブジェクトに反映する
        /// </summary>
        public override void GetData(MeasStylusRadiusInfo obj)
        {
            // Order matters: the control's values are written over the full copy of the clone.
            obj.Copy(this.moMeasStylusRadiusInfo);
            this.ctlStylusRadiusInfo.GetData(obj);
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns></returns>
        protected override bool ApplyData()
        {
            // 三次元算出値が小さすぎる場合
            double stylusRadius = this.moMeasStylusRadiusInfo.AvgWidthSurf;
            double measPitch = this.moMeasureData.MeasDataInfo.MeasPitch;
            double measLength = this.moMeasureData.MeasDataInfo.MeasLength;


            // A zero AvgWidthSurf skips every check, and the method returns true.
            if (stylusRadius != 0)
            {
                //触針半径が入力されているときのみチェックする

                CheckDoubleMeasConverter smaller = new CheckDoubleMeasConverter(0,double.MinValue,double.MaxValue,1,UnitChange.UnitManager.E_ValueType.VT_DIMENSION1);
                // All bounds are in length units: the lower bound is 2 pitches, the upper bound is
                // 2000 pitches, and mesrSUpper reduces to the length minus 3 pitches; with pitch
                // 0.5 and length 10 they are 1, 1000 and 8.5.
                double measSLower = measPitch * 2;
                double measSUpper = measPitch * 2000;
                double mesrSUpper = (measLength / measPitch - 3) * measPitch;

                // A width of 0.8 against the lower bound of 1 gives 0.8, which is below 1, so
                // E0127003 is raised with 1 as its formatted argument.
                if (JudgeConstant.IsLessThan(stylusRadius / (measSLower), 1))
                {
                    smaller.Data = measSLower;
                    throw new TimsErrorException("E0127003", smaller.ToSystemString());
                }

                CheckDoubleMeasConverter greater = new CheckDoubleMeasConverter(0, double.MinValue, double.MaxValue, 1, UnitChange.UnitManager.E_ValueType.VT_DIMENSION1);
                // Same limit as width/(2*pitch) > 1000 on the contact screen, but here the bound
                // value is reported.
                if (JudgeConstant.IsGreaterThan(stylusRadius / (measSUpper), 1))
                {
                    greater.Data = measSUpper;
                    throw new TimsErrorException("E0127004", greater.ToSystemString());
                }

                CheckDoubleMeasConverter upper = new CheckDoubleMeasConverter(0, double.MinValue, double.MaxValue, 1, UnitChange.UnitManager.E_ValueType.VT_DIMENSION1);
                   // The truncated count of pitches in the length must exceed the truncated
                   // width/pitch plus 3; with pitch 0.5 and length 10, width 9 gives 20 <= 21 and
                   // fails, reporting 8.5, while width 8 gives 20 <= 19 and passes.
                   if ((int)(measLength / measPitch) <= (int)(stylusRadius / measPitch) + 3)
                {
                    upper.Data = mesrSUpper;
                    // Uses the same error code as the upper-bound check; only the reported value
                    // differs.
                    throw new TimsErrorException("E0127004", upper.ToSystemString());
                }
            }           
            return true;

        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlStylusGeneralInfo = new Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusGeneralInfo.CtlStylusGeneralInfo();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ctlStylusRadiusInfo = new Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusRadiusInfo.CtlStylusRadiusInfo();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlStylusGeneralInfo
            // 
            this.ctlStylusGeneralInfo.Location = new System.Drawing.Point(7, 5);
            this.ctlStylusGeneralInfo.Name = "ctlStylusGeneralInfo";
            this.ctlStylusGeneralInfo.Size = new System.Drawing.Size(550, 50);
            this.ctlStylusGeneralInfo.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctlStylusRadiusInfo);
            this.groupBox1.Location = new System.Drawing.Point(10, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(544, 280);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // ctlStylusRadiusInfo
            // 
            this.ctlStylusRadiusInfo.Location = new System.Drawing.Point(6, 18);
            this.ctlStylusRadiusInfo.Name = "ctlStylusRadiusInfo";
            this.ctlStylusRadiusInfo.Size = new System.Drawing.Size(460, 255);
            this.ctlStylusRadiusInfo.StylusRadiusRVisible = true;
            this.ctlStylusRadiusInfo.TabIndex = 0;
            // 
            // FrmSurfStylusParameter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(564, 395);
            this.Controls.Add(this.ctlStylusGeneralInfo);
            this.Controls.Add(this.groupBox1);
            this.HelpButtonVisible = true;
            this.Name = "FrmSurfStylusParameter";
            this.ResKey = "Res_ChangeStylusParameter";
            this.Text = "FrmSurfStylusParameter";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.ctlStylusGeneralInfo, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
