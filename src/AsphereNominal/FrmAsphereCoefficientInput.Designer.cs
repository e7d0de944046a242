namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal
{
    partial class FrmAsphereCoefficientInput
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlAsphereCoefficientInput40 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput39 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput38 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput37 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput36 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput35 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput34 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput33 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput32 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput31 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput04 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput30 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput29 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput28 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput27 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput26 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput25 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput24 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput23 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput22 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput21 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput20 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput19 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput18 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput17 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput16 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput15 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput14 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput13 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput12 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput10 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput09 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput11 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput08 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput07 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput06 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput05 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput02 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput03 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.ctlAsphereCoefficientInput01 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel();
            this.SuspendLayout();
            // 
            // ctlAsphereCoefficientInput40
            // 
            this.ctlAsphereCoefficientInput40.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput40.Location = new System.Drawing.Point(540, 237);
            this.ctlAsphereCoefficientInput40.Name = "ctlAsphereCoefficientInput40";
            this.ctlAsphereCoefficientInput40.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput40.TabIndex = 39;
            // 
            // ctlAsphereCoefficientInput39
            // 
            this.ctlAsphereCoefficientInput39.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput39.Location = new System.Drawing.Point(540, 212);
            this.ctlAsphereCoefficientInput39.Name = "ctlAsphereCoefficientInput39";
            this.ctlAsphereCoefficientInput39.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput39.TabIndex = 38;
            // 
            // ctlAsphereCoefficientInput38
            // 
            this.ctlAsphereCoefficientInput38.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput38.Location = new System.Drawing.Point(540, 187);
            this.ctlAsphereCoefficientInput38.Name = "ctlAsphereCoefficientInput38";
            this.ctlAsphereCoefficientInput38.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput38.TabIndex = 37;
            // 
            // ctlAsphereCoefficientInput37
            // 
            this.ctlAsphereCoefficientInput37.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput37.Location = new System.Drawing.Point(540, 162);
            this.ctlAsphereCoefficientInput37.Name = "ctlAsphereCoefficientInput37";
            this.ctlAsphereCoefficientInput37.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput37.TabIndex = 36;
            // 
            // ctlAsphereCoefficientInput36
            // 
            this.ctlAsphereCoefficientInput36.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput36.Location = new System.Drawing.Point(540, 137);
            this.ctlAsphereCoefficientInput36.Name = "ctlAsphereCoefficientInput36";
            this.ctlAsphereCoefficientInput36.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput36.TabIndex = 35;
            // 
            // ctlAsphereCoefficientInput35
            // 
            this.ctlAsphereCoefficientInput35.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput35.Location = new System.Drawing.Point(540, 112);
            this.ctlAsphereCoefficientInput35.Name = "ctlAsphereCoefficientInput35";
            this.ctlAsphereCoefficientInput35.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput35.TabIndex = 34;
            // 
            // ctlAsphereCoefficientInput34
            // 
            this.ctlAsphereCoefficientInput34.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput34.Location = new System.Drawing.Point(540, 87);
            this.ctlAsphereCoefficientInput34.Name = "ctlAsphereCoefficientInput34";
            this.ctlAsphereCoefficientInput34.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput34.TabIndex = 33;
            // 
            // ctlAsphereCoefficientInput33
            // 
            this.ctlAsphereCoefficientInput33.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput33.Location = new System.Drawing.Point(540, 62);
            this.ctlAsphereCoefficientInput33.Name = "ctlAsphereCoefficientInput33";
            this.ctlAsphereCoefficientInput33.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput33.TabIndex = 32;
            // 
            // ctlAsphereCoefficientInput32
            // 
            this.ctlAsphereCoefficientInput32.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput32.Location = new System.Drawing.Point(540, 37);
            this.ctlAsphereCoefficientInput32.Name = "ctlAsphereCoefficientInput32";
            this.ctlAsphereCoefficientInput32.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput32.TabIndex = 31;
            // 
            // ctlAsphereCoefficientInput31
            // 
            this.ctlAsphereCoefficientInput31.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput31.Location = new System.Drawing.Point(540, 12);
            this.ctlAsphereCoefficientInput31.Name = "ctlAsphereCoefficientInput31";
            this.ctlAsphereCoefficientInput31.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput31.TabIndex = 30;
            // 
            // ctlAsphereCoefficientInput04
            // 
            this.ctlAsphereCoefficientInput04.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput04.Location = new System.Drawing.Point(12, 87);
            this.ctlAsphereCoefficientInput04.Name = "ctlAsphereCoefficientInput04";
            this.ctlAsphereCoefficientInput04.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput04.TabIndex = 3;
            // 
            // ctlAsphereCoefficientInput30
            // 
            this.ctlAsphereCoefficientInput30.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput30.Location = new System.Drawing.Point(364, 237);
            this.ctlAsphereCoefficientInput30.Name = "ctlAsphereCoefficientInput30";
            this.ctlAsphereCoefficientInput30.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput30.TabIndex = 29;
            // 
            // ctlAsphereCoefficientInput29
            // 
            this.ctlAsphereCoefficientInput29.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput29.Location = new System.Drawing.Point(364, 212);
            this.ctlAsphereCoefficientInput29.Name = "ctlAsphereCoefficientInput29";
            this.ctlAsphereCoefficientInput29.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput29.TabIndex = 28;
            // 
            // ctlAsphereCoefficientInput28
            // 
            this.ctlAsphereCoefficientInput28.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput28.Location = new System.Drawing.Point(364, 187);
            this.ctlAsphereCoefficientInput28.Name = "ctlAsphereCoefficientInput28";
            this.ctlAsphereCoefficientInput28.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput28.TabIndex = 27;
            // 
            // ctlAsphereCoefficientInput27
            // 
            this.ctlAsphereCoefficientInput27.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput27.Location = new System.Drawing.Point(364, 162);
            this.ctlAsphereCoefficientInput27.Name = "ctlAsphereCoefficientInput27";
            this.ctlAsphereCoefficientInput27.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput27.TabIndex = 26;
            // 
            // ctlAsphereCoefficientInput26
            // 
            this.ctlAsphereCoefficientInput26.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput26.Location = new System.Drawing.Point(364, 137);
            this.ctlAsphereCoefficientInput26.Name = "ctlAsphereCoefficientInput26";
            this.ctlAsphereCoefficientInput26.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput26.TabIndex = 25;
            // 
            // ctlAsphereCoefficientInput25
            // 
            this.ctlAsphereCoefficientInput25.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput25.Location = new System.Drawing.Point(364, 112);
            this.ctlAsphereCoefficientInput25.Name = "ctlAsphereCoefficientInput25";
            this.ctlAsphereCoefficientInput25.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput25.TabIndex = 24;
            // 
            // ctlAsphereCoefficientInput24
            // 
            this.ctlAsphereCoefficientInput24.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput24.Location = new System.Drawing.Point(364, 87);
            this.ctlAsphereCoefficientInput24.Name = "ctlAsphereCoefficientInput24";
            this.ctlAsphereCoefficientInput24.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput24.TabIndex = 23;
            // 
            // ctlAsphereCoefficientInput23
            // 
            this.ctlAsphereCoefficientInput23.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput23.Location = new System.Drawing.Point(364, 62);
            this.ctlAsphereCoefficientInput23.Name = "ctlAsphereCoefficientInput23";
            this.ctlAsphereCoefficientInput23.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput23.TabIndex = 22;
            // 
            // ctlAsphereCoefficientInput22
            // 
            this.ctlAsphereCoefficientInput22.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput22.Location = new System.Drawing.Point(364, 37);
            this.ctlAsphereCoefficientInput22.Name = "ctlAsphereCoefficientInput22";
            this.ctlAsphereCoefficientInput22.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput22.TabIndex = 21;
            // 
            // ctlAsphereCoefficientInput21
            // 
            this.ctlAsphereCoefficientInput21.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput21.Location = new System.Drawing.Point(364, 12);
            this.ctlAsphereCoefficientInput21.Name = "ctlAsphereCoefficientInput21";
            this.ctlAsphereCoefficientInput21.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput21.TabIndex = 20;
            // 
            // ctlAsphereCoefficientInput20
            // 
            this.ctlAsphereCoefficientInput20.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput20.Location = new System.Drawing.Point(188, 237);
            this.ctlAsphereCoefficientInput20.Name = "ctlAsphereCoefficientInput20";
            this.ctlAsphereCoefficientInput20.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput20.TabIndex = 19;
            // 
            // ctlAsphereCoefficientInput19
            // 
            this.ctlAsphereCoefficientInput19.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput19.Location = new System.Drawing.Point(188, 212);
            this.ctlAsphereCoefficientInput19.Name = "ctlAsphereCoefficientInput19";
            this.ctlAsphereCoefficientInput19.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput19.TabIndex = 18;
            // 
            // ctlAsphereCoefficientInput18
            // 
            this.ctlAsphereCoefficientInput18.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput18.Location = new System.Drawing.Point(188, 187);
            this.ctlAsphereCoefficientInput18.Name = "ctlAsphereCoefficientInput18";
            this.ctlAsphereCoefficientInput18.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput18.TabIndex = 17;
            // 
            // ctlAsphereCoefficientInput17
            // 
            this.ctlAsphereCoefficientInput17.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput17.Location = new System.Drawing.Point(188, 162);
            this.ctlAsphereCoefficientInput17.Name = "ctlAsphereCoefficientInput17";
            this.ctlAsphereCoefficientInput17.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput17.TabIndex = 16;
            // 
            // ctlAsphereCoefficientInput16
            // 
            this.ctlAsphereCoefficientInput16.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput16.Location = new System.Drawing.Point(188, 137);
            this.ctlAsphereCoefficientInput16.Name = "ctlAsphereCoefficientInput16";
            this.ctlAsphereCoefficientInput16.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput16.TabIndex = 15;
            // 
            // ctlAsphereCoefficientInput15
            // 
            this.ctlAsphereCoefficientInput15.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput15.Location = new System.Drawing.Point(188, 112);
            this.ctlAsphereCoefficientInput15.Name = "ctlAsphereCoefficientInput15";
            this.ctlAsphereCoefficientInput15.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput15.TabIndex = 14;
            // 
            // ctlAsphereCoefficientInput14
            // 
            this.ctlAsphereCoefficientInput14.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput14.Location = new System.Drawing.Point(188, 87);
            this.ctlAsphereCoefficientInput14.Name = "ctlAsphereCoefficientInput14";
            this.ctlAsphereCoefficientInput14.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput14.TabIndex = 13;
            // 
            // ctlAsphereCoefficientInput13
            // 
            this.ctlAsphereCoefficientInput13.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput13.Location = new System.Drawing.Point(188, 62);
            this.ctlAsphereCoefficientInput13.Name = "ctlAsphereCoefficientInput13";
            this.ctlAsphereCoefficientInput13.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput13.TabIndex = 12;
            // 
            // ctlAsphereCoefficientInput12
            // 
            this.ctlAsphereCoefficientInput12.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput12.Location = new System.Drawing.Point(188, 37);
            this.ctlAsphereCoefficientInput12.Name = "ctlAsphereCoefficientInput12";
            this.ctlAsphereCoefficientInput12.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput12.TabIndex = 11;
            // 
            // ctlAsphereCoefficientInput10
            // 
            this.ctlAsphereCoefficientInput10.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput10.Location = new System.Drawing.Point(12, 237);
            this.ctlAsphereCoefficientInput10.Name = "ctlAsphereCoefficientInput10";
            this.ctlAsphereCoefficientInput10.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput10.TabIndex = 9;
            // 
            // ctlAsphereCoefficientInput09
            // 
            this.ctlAsphereCoefficientInput09.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput09.Location = new System.Drawing.Point(12, 212);
            this.ctlAsphereCoefficientInput09.Name = "ctlAsphereCoefficientInput09";
            this.ctlAsphereCoefficientInput09.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput09.TabIndex = 8;
            // 
            // ctlAsphereCoefficientInput11
            // 
            this.ctlAsphereCoefficientInput11.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput11.Location = new System.Drawing.Point(188, 12);
            this.ctlAsphereCoefficientInput11.Name = "ctlAsphereCoefficientInput11";
            this.ctlAsphereCoefficientInput11.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput11.TabIndex = 10;
            // 
            // ctlAsphereCoefficientInput08
            // 
            this.ctlAsphereCoefficientInput08.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput08.Location = new System.Drawing.Point(12, 187);
            this.ctlAsphereCoefficientInput08.Name = "ctlAsphereCoefficientInput08";
            this.ctlAsphereCoefficientInput08.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput08.TabIndex = 7;
            // 
            // ctlAsphereCoefficientInput07
            // 
            this.ctlAsphereCoefficientInput07.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput07.Location = new System.Drawing.Point(12, 162);
            this.ctlAsphereCoefficientInput07.Name = "ctlAsphereCoefficientInput07";
            this.ctlAsphereCoefficientInput07.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput07.TabIndex = 6;
            // 
            // ctlAsphereCoefficientInput06
            // 
            this.ctlAsphereCoefficientInput06.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput06.Location = new System.Drawing.Point(12, 137);
            this.ctlAsphereCoefficientInput06.Name = "ctlAsphereCoefficientInput06";
            this.ctlAsphereCoefficientInput06.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput06.TabIndex = 5;
            // 
            // ctlAsphereCoefficientInput05
            // 
            this.ctlAsphereCoefficientInput05.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput05.Location = new System.Drawing.Point(12, 112);
            this.ctlAsphereCoefficientInput05.Name = "ctlAsphereCoefficientInput05";
            this.ctlAsphereCoefficientInput05.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput05.TabIndex = 4;
            // 
            // ctlAsphereCoefficientInput02
            // 
            this.ctlAsphereCoefficientInput02.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput02.Location = new System.Drawing.Point(12, 37);
            this.ctlAsphereCoefficientInput02.Name = "ctlAsphereCoefficientInput02";
            this.ctlAsphereCoefficientInput02.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput02.TabIndex = 1;
            // 
            // ctlAsphereCoefficientInput03
            // 
            this.ctlAsphereCoefficientInput03.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput03.Location = new System.Drawing.Point(12, 62);
            this.ctlAsphereCoefficientInput03.Name = "ctlAsphereCoefficientInput03";
            this.ctlAsphereCoefficientInput03.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput03.TabIndex = 2;
            // 
            // ctlAsphereCoefficientInput01
            // 
            this.ctlAsphereCoefficientInput01.LabelText = "lblNumber";
            this.ctlAsphereCoefficientInput01.Location = new System.Drawing.Point(12, 12);
            this.ctlAsphereCoefficientInput01.Name = "ctlAsphereCoefficientInput01";
            this.ctlAsphereCoefficientInput01.Size = new System.Drawing.Size(170, 20);
            this.ctlAsphereCoefficientInput01.TabIndex = 40;
            // 
            // FrmAsphereCoefficientInput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(718, 318);
            this.Controls.Add(this.ctlAsphereCoefficientInput01);
            this.Controls.Add(this.ctlAsphereCoefficientInput40);
            this.Controls.Add(this.ctlAsphereCoefficientInput39);
            this.Controls.Add(this.ctlAsphereCoefficientInput38);
            this.Controls.Add(this.ctlAsphereCoefficientInput37);
            this.Controls.Add(this.ctlAsphereCoefficientInput36);
            this.Controls.Add(this.ctlAsphereCoefficientInput35);
            this.Controls.Add(this.ctlAsphereCoefficientInput34);
            this.Controls.Add(this.ctlAsphereCoefficientInput33);
            this.Controls.Add(this.ctlAsphereCoefficientInput32);
            this.Controls.Add(this.ctlAsphereCoefficientInput31);
            this.Controls.Add(this.ctlAsphereCoefficientInput04);
            this.Controls.Add(this.ctlAsphereCoefficientInput30);
            this.Controls.Add(this.ctlAsphereCoefficientInput29);
            this.Controls.Add(this.ctlAsphereCoefficientInput28);
            this.Controls.Add(this.ctlAsphereCoefficientInput27);
            this.Controls.Add(this.ctlAsphereCoefficientInput26);
            this.Controls.Add(this.ctlAsphereCoefficientInput25);
            this.Controls.Add(this.ctlAsphereCoefficientInput24);
            this.Controls.Add(this.ctlAsphereCoefficientInput23);
            this.Controls.Add(this.ctlAsphereCoefficientInput22);
            this.Controls.Add(this.ctlAsphereCoefficientInput21);
            this.Controls.Add(this.ctlAsphereCoefficientInput20);
            this.Controls.Add(this.ctlAsphereCoefficientInput19);
            this.Controls.Add(this.ctlAsphereCoefficientInput18);
            this.Controls.Add(this.ctlAsphereCoefficientInput17);
            this.Controls.Add(this.ctlAsphereCoefficientInput16);
            this.Controls.Add(this.ctlAsphereCoefficientInput15);
            this.Controls.Add(this.ctlAsphereCoefficientInput14);
            this.Controls.Add(this.ctlAsphereCoefficientInput13);
            this.Controls.Add(this.ctlAsphereCoefficientInput12);
            this.Controls.Add(this.ctlAsphereCoefficientInput10);
            this.Controls.Add(this.ctlAsphereCoefficientInput09);
            this.Controls.Add(this.ctlAsphereCoefficientInput11);
            this.Controls.Add(this.ctlAsphereCoefficientInput08);
            this.Controls.Add(this.ctlAsphereCoefficientInput07);
            this.Controls.Add(this.ctlAsphereCoefficientInput06);
            this.Controls.Add(this.ctlAsphereCoefficientInput05);
            this.Controls.Add(this.ctlAsphereCoefficientInput02);
            this.Controls.Add(this.ctlAsphereCoefficientInput03);
            this.HelpButtonVisible = true;
            this.MapId = 1611080000;
            this.Name = "FrmAsphereCoefficientInput";
            this.OkButtonVisible = true;
            this.ResKey = "Res_AsphereCoefficientInput";
            this.Text = "FrmAsphereCoefficientInput";
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput03, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput02, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput05, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput06, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput07, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput08, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput11, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput09, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput10, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput12, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput13, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput14, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput15, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput16, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput17, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput18, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput19, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput20, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput21, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput22, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput23, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput24, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput25, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput26, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput27, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput28, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput29, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput30, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput04, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput31, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput32, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput33, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput34, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput35, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput36, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput37, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput38, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput39, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput40, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientInput01, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput02;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput03;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput04;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput05;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput06;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput07;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput08;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput09;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput10;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput11;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput12;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput13;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput14;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput15;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput16;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput17;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput18;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput19;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput20;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput21;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput22;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput23;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput24;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput25;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput26;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput27;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput28;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput29;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput30;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput31;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput32;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput33;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput34;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput35;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput36;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput37;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput38;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput39;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput40;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialInputStringLabel ctlAsphereCoefficientInput01;
    }
}
