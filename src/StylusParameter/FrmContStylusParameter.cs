/*
 * Contact-measurement stylus parameter screen. InitData keeps the measurement data and a clone of
 * its stylus radius info, fills the general, radius and 1-to-11 radius controls from them, and
 * locks the general and radius controls against input. GetData writes the clone, and then the
 * radius control's values, into the caller's object. ApplyData checks the average width against
 * the measurement pitch and length, and throws an error code when a check fails. InitData must run
 * before GetData or ApplyData, because both read the fields it sets.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.StylusParameter.Radius1to11Info;
using Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusGeneralInfo;
using Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusRadiusInfo;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter
{
    /// <summary>
    /// 触針パラメータ変更画面（測定）
    /// </summary>
    public class FrmContStylusParameter : FrmStylusParameterBase
    {
        #region 連接メンバ変数
        /// <summary>
        /// Set by InitData; ApplyData reads the pitch and length from it.
        /// </summary>
        private MeasureData moMeasureData = null;
        /// <summary>
        /// Working clone of the stylus radius info, shared by the radius and 1-to-11 controls so
        /// they act on a copy rather than on the MeasureData original.
        /// </summary>
        private MeasStylusRadiusInfo moMeasStylusRadiusInfo = null;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Brasanor.Selrazo.Tims.ContAna.StylusParameter.Radius1to11Info.CtlRadius1to11Info ctlRadius1to11Info;
        private System.Windows.Forms.GroupBox groupBox1;
        private Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusRadiusInfo.CtlStylusRadiusInfo ctlStylusRadiusInfo;
        private Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusGeneralInfo.CtlStylusGeneralInfo ctlStylusGeneralInfo;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmContStylusParameter()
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
        public override void InitData(MeasureData obj)
        {
            // 連接メンバ変数
            this.moMeasureData = obj;
            this.moMeasStylusRadiusInfo = obj.MeasStylusInfoData.MeasStylusRadiusInfo.Clone();

            this.ctlStylusGeneralInfo.InitData(obj.MeasStylusInfoData.MeasStylusGeneralInfo);
            this.ctlStylusRadiusInfo.InitData(this.moMeasStylusRadiusInfo, obj.MeasDataInfo.MeasDetector,
                obj.MeasDataInfo.StylusDirection);
            // The 1-to-11 control gets the same clone, and it is the only one of the three
            // controls left enabled below.
            this.ctlRadius1to11Info.InitData(this.moMeasStylusRadiusInfo, obj.MeasDataInfo.StylusDirection);
            
            // 入力不可
            this.ctlStylusGeneralInfo.DisableItem();
            this.ctlStylusRadiusInfo.DisableItem();
        }

        /// <summary>
        /// コンに格納されている値をPTオブジェクトに反映する
        /// </summary>
        /// <param name="obj">プローブ先端データ</param>
        public override void GetData(MeasStylusRadiusInfo obj)
        {
            // The whole clone is copied first and the radius control's values are then written
            // over it; reversing the two steps would discard the control's values.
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
            double stylusRadius = this.moMeasStylusRadiusInfo.AvgWidth;
            double measPitch = this.moMeasureData.MeasDataInfo.MeasPitch;
            double measLength = this.moMeasureData.MeasDataInfo.MeasLength;

            // Average width divided by twice the pitch must stay between 1 and 1000; width 2 with
            // pitch 0.5 gives 2 and passes, while width 2 with pitch 2 gives 0.5 and raises
            // E0127000.
            if (JudgeConstant.IsLessThan(stylusRadius / (2 * measPitch), 1))
            {
                throw new TimsErrorException("E0127000");
            }

            // 三次元算出値が大きすぎる場合
            if (JudgeConstant.IsGreaterThan(stylusRadius / (2 * measPitch), 1000))
            {
                throw new TimsErrorException("E0127001");
            }

            // 触針半径/測定ピッチが測定長さ/測定ピッチｰ（3）以上の場合
            if ((int)(measLength / measPitch) <= (int)(stylusRadius / measPitch) + 3)
            {
                // Reached when the truncated count of pitches in the length is not above the
                // truncated width/pitch plus 3; length 10, pitch 1 and width 7 give 10 <= 10 and
                // fail, while width 2 gives 10 <= 5 and passes.
                throw new TimsErrorException("E0127002");
            }
            // Failures leave by exception, so the method never returns false.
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
            this.ctlRadius1to11Info = new Brasanor.Selrazo.Tims.ContAna.StylusParameter.Radius1to11Info.CtlRadius1to11Info();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ctlStylusRadiusInfo = new Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusRadiusInfo.CtlStylusRadiusInfo();
            this.ctlStylusGeneralInfo = new Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusGeneralInfo.CtlStylusGeneralInfo();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlRadius1to11Info
            // 
            this.ctlRadius1to11Info.Location = new System.Drawing.Point(7, 300);
            this.ctlRadius1to11Info.Name = "ctlRadius1to11Info";
            this.ctlRadius1to11Info.Size = new System.Drawing.Size(550, 200);
            this.ctlRadius1to11Info.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctlStylusRadiusInfo);
            this.groupBox1.Location = new System.Drawing.Point(10, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(544, 230);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // ctlStylusRadiusInfo
            // 
            this.ctlStylusRadiusInfo.Location = new System.Drawing.Point(6, 18);
            this.ctlStylusRadiusInfo.Name = "ctlStylusRadiusInfo";
            this.ctlStylusRadiusInfo.Size = new System.Drawing.Size(460, 205);
            this.ctlStylusRadiusInfo.StylusRadiusRVisible = false;
            this.ctlStylusRadiusInfo.TabIndex = 0;
            // 
            // ctlStylusGeneralInfo
            // 
            this.ctlStylusGeneralInfo.Location = new System.Drawing.Point(7, 5);
            this.ctlStylusGeneralInfo.Name = "ctlStylusGeneralInfo";
            this.ctlStylusGeneralInfo.Size = new System.Drawing.Size(550, 50);
            this.ctlStylusGeneralInfo.TabIndex = 2;
            // 
            // FrmContStylusParameter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(564, 555);
            this.Controls.Add(this.ctlStylusGeneralInfo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ctlRadius1to11Info);
            this.HelpButtonVisible = true;
            this.Name = "FrmContStylusParameter";
            this.ResKey = "Res_ChangeStylusParameter";
            this.Text = "FrmChangeStylusParameter";
            this.Controls.SetChildIndex(this.ctlRadius1to11Info, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.ctlStylusGeneralInfo, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
