namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor
{
	partial class CtlToleranceTable
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.grbCollationToleranceLengthType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
			this.ctlLengthType = new Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Length.CtlLengthRow();
			this.grpCollationToleranceAngleType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
			this.ctlAngleType = new Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Angle.CtlAngleRow();
			this.grpCollationToleranceStraightnessType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
			this.ctlStraightnessType = new Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Straightness.CtlStraightnessRow();
			this.grpCollationTolerance_RunoutCircumferenceType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
			this.ctlRunoutCircumferenceRange = new Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.RunoutCircumference.CtlRunoutCircumferenceColumn();
			this.grpCollationToleranceOperationType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
			this.ctlRange = new Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Operation.CtlOperationColumn();
			this.grpCollationToleranceRatioType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
			this.ctlRatio = new Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Operation.CtlOperationColumn();
			this.ctlTypeSelector = new Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.TableSelector.CtlTableSelector();
			this.btnRollback = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
			this.grbCollationToleranceLengthType.SuspendLayout();
			this.grpCollationToleranceAngleType.SuspendLayout();
			this.grpCollationToleranceStraightnessType.SuspendLayout();
			this.grpCollationTolerance_RunoutCircumferenceType.SuspendLayout();
			this.grpCollationToleranceOperationType.SuspendLayout();
			this.grpCollationToleranceRatioType.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbCollationToleranceLengthType
			// 
			this.grbCollationToleranceLengthType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grbCollationToleranceLengthType.Controls.Add(this.ctlLengthType);
			this.grbCollationToleranceLengthType.Location = new System.Drawing.Point(2, 46);
			this.grbCollationToleranceLengthType.Name = "grbCollationToleranceLengthType";
			this.grbCollationToleranceLengthType.ResKey = "Res_Tolerance_LengthType";
			this.grbCollationToleranceLengthType.Size = new System.Drawing.Size(1008, 193);
			this.grbCollationToleranceLengthType.TabIndex = 1;
			this.grbCollationToleranceLengthType.TabStop = false;
			this.grbCollationToleranceLengthType.Text = "長さ寸法";
			// 
			// ctlLengthType
			// 
			this.ctlLengthType.Location = new System.Drawing.Point(3, 18);
			this.ctlLengthType.Name = "ctlLengthType";
			this.ctlLengthType.Size = new System.Drawing.Size(1002, 162);
			this.ctlLengthType.TabIndex = 0;
			// 
			// grpCollationToleranceAngleType
			// 
			this.grpCollationToleranceAngleType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpCollationToleranceAngleType.Controls.Add(this.ctlAngleType);
			this.grpCollationToleranceAngleType.Location = new System.Drawing.Point(2, 245);
			this.grpCollationToleranceAngleType.Name = "grpCollationToleranceAngleType";
			this.grpCollationToleranceAngleType.ResKey = "Res_Tolerance_AngleType";
			this.grpCollationToleranceAngleType.Size = new System.Drawing.Size(1008, 193);
			this.grpCollationToleranceAngleType.TabIndex = 2;
			this.grpCollationToleranceAngleType.TabStop = false;
			this.grpCollationToleranceAngleType.Text = "角度寸法";
			// 
			// ctlAngleType
			// 
			this.ctlAngleType.Location = new System.Drawing.Point(3, 18);
			this.ctlAngleType.Name = "ctlAngleType";
			this.ctlAngleType.Size = new System.Drawing.Size(1002, 162);
			this.ctlAngleType.TabIndex = 0;
			// 
			// grpCollationToleranceStraightnessType
			// 
			this.grpCollationToleranceStraightnessType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpCollationToleranceStraightnessType.Controls.Add(this.ctlStraightnessType);
			this.grpCollationToleranceStraightnessType.Location = new System.Drawing.Point(2, 444);
			this.grpCollationToleranceStraightnessType.Name = "grpCollationToleranceStraightnessType";
			this.grpCollationToleranceStraightnessType.ResKey = "Res_Tolerance_StraightnessAndParallelismType";
			this.grpCollationToleranceStraightnessType.Size = new System.Drawing.Size(1008, 158);
			this.grpCollationToleranceStraightnessType.TabIndex = 3;
			this.grpCollationToleranceStraightnessType.TabStop = false;
			this.grpCollationToleranceStraightnessType.Text = "真直度・平行度";
			// 
			// ctlStraightnessType
			// 
			this.ctlStraightnessType.Location = new System.Drawing.Point(3, 18);
			this.ctlStraightnessType.Name = "ctlStraightnessType";
			this.ctlStraightnessType.Size = new System.Drawing.Size(1002, 129);
			this.ctlStraightnessType.TabIndex = 0;
			// 
			// grpCollationTolerance_RunoutCircumferenceType
			// 
			this.grpCollationTolerance_RunoutCircumferenceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpCollationTolerance_RunoutCircumferenceType.Controls.Add(this.ctlRunoutCircumferenceRange);
			this.grpCollationTolerance_RunoutCircumferenceType.Location = new System.Drawing.Point(2, 608);
			this.grpCollationTolerance_RunoutCircumferenceType.Name = "grpCollationTolerance_RunoutCircumferenceType";
			this.grpCollationTolerance_RunoutCircumferenceType.ResKey = "Res_Tolerance_RunoutCircumferenceType";
			this.grpCollationTolerance_RunoutCircumferenceType.Size = new System.Drawing.Size(132, 90);
			this.grpCollationTolerance_RunoutCircumferenceType.TabIndex = 4;
			this.grpCollationTolerance_RunoutCircumferenceType.TabStop = false;
			this.grpCollationTolerance_RunoutCircumferenceType.Text = "円周振れ";
			// 
			// ctlRunoutCircumferenceRange
			// 
			this.ctlRunoutCircumferenceRange.Location = new System.Drawing.Point(6, 34);
			this.ctlRunoutCircumferenceRange.Name = "ctlRunoutCircumferenceRange";
			this.ctlRunoutCircumferenceRange.Size = new System.Drawing.Size(119, 25);
			this.ctlRunoutCircumferenceRange.TabIndex = 0;
			// 
			// grpCollationToleranceOperationType
			// 
			this.grpCollationToleranceOperationType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpCollationToleranceOperationType.Controls.Add(this.ctlRange);
			this.grpCollationToleranceOperationType.Location = new System.Drawing.Point(140, 608);
			this.grpCollationToleranceOperationType.Name = "grpCollationToleranceOperationType";
			this.grpCollationToleranceOperationType.ResKey = "Res_Tolerance_OperationType";
			this.grpCollationToleranceOperationType.Size = new System.Drawing.Size(132, 90);
			this.grpCollationToleranceOperationType.TabIndex = 5;
			this.grpCollationToleranceOperationType.TabStop = false;
			this.grpCollationToleranceOperationType.Text = "演算";
			// 
			// ctlRange
			// 
			this.ctlRange.Location = new System.Drawing.Point(6, 18);
			this.ctlRange.Name = "ctlRange";
			this.ctlRange.Size = new System.Drawing.Size(119, 56);
			this.ctlRange.TabIndex = 0;
			// 
			// grpCollationToleranceRatioType
			// 
			this.grpCollationToleranceRatioType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpCollationToleranceRatioType.Controls.Add(this.ctlRatio);
			this.grpCollationToleranceRatioType.Location = new System.Drawing.Point(278, 608);
			this.grpCollationToleranceRatioType.Name = "grpCollationToleranceRatioType";
			this.grpCollationToleranceRatioType.ResKey = "Res_Tolerance_RatioType";
			this.grpCollationToleranceRatioType.Size = new System.Drawing.Size(132, 90);
			this.grpCollationToleranceRatioType.TabIndex = 6;
			this.grpCollationToleranceRatioType.TabStop = false;
			this.grpCollationToleranceRatioType.Text = "率";
			// 
			// ctlRatio
			// 
			this.ctlRatio.Location = new System.Drawing.Point(6, 18);
			this.ctlRatio.Name = "ctlRatio";
			this.ctlRatio.Size = new System.Drawing.Size(119, 55);
			this.ctlRatio.TabIndex = 0;
			// 
			// ctlTypeSelector
			// 
			this.ctlTypeSelector.Location = new System.Drawing.Point(0, 0);
			this.ctlTypeSelector.Name = "ctlTypeSelector";
			this.ctlTypeSelector.Size = new System.Drawing.Size(800, 40);
			this.ctlTypeSelector.TabIndex = 0;
			this.ctlTypeSelector.OnTableChanged += new System.EventHandler(this.ctlTypeSelector_OnTableChanged);
			// 
			// btnRollback
			// 
			this.btnRollback.Location = new System.Drawing.Point(824, 658);
			this.btnRollback.Name = "btnRollback";
			this.btnRollback.ResKey = "Res_ReturnInitialState";
			this.btnRollback.Size = new System.Drawing.Size(183, 23);
			this.btnRollback.TabIndex = 10;
			this.btnRollback.Text = "初期値に戻す";
			this.btnRollback.UseVisualStyleBackColor = true;
			this.btnRollback.Click += new System.EventHandler(this.btnRollback_Click);
			// 
			// CtlToleranceTable
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.btnRollback);
			this.Controls.Add(this.grpCollationToleranceRatioType);
			this.Controls.Add(this.grpCollationToleranceOperationType);
			this.Controls.Add(this.grpCollationToleranceStraightnessType);
			this.Controls.Add(this.ctlTypeSelector);
			this.Controls.Add(this.grpCollationTolerance_RunoutCircumferenceType);
			this.Controls.Add(this.grpCollationToleranceAngleType);
			this.Controls.Add(this.grbCollationToleranceLengthType);
			this.Name = "CtlToleranceTable";
			this.Size = new System.Drawing.Size(1014, 702);
			this.grbCollationToleranceLengthType.ResumeLayout(false);
			this.grpCollationToleranceAngleType.ResumeLayout(false);
			this.grpCollationToleranceStraightnessType.ResumeLayout(false);
			this.grpCollationTolerance_RunoutCircumferenceType.ResumeLayout(false);
			this.grpCollationToleranceOperationType.ResumeLayout(false);
			this.grpCollationToleranceRatioType.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbCollationToleranceLengthType;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpCollationToleranceAngleType;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Angle.CtlAngleRow ctlAngleType;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpCollationToleranceStraightnessType;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpCollationTolerance_RunoutCircumferenceType;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.TableSelector.CtlTableSelector ctlTypeSelector;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Length.CtlLengthRow ctlLengthType;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Straightness.CtlStraightnessRow ctlStraightnessType;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpCollationToleranceOperationType;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpCollationToleranceRatioType;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.RunoutCircumference.CtlRunoutCircumferenceColumn ctlRunoutCircumferenceRange;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Operation.CtlOperationColumn ctlRange;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Operation.CtlOperationColumn ctlRatio;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton btnRollback;
	}
}
