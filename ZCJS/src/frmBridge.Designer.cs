namespace ZCJS
{
    partial class frmBridge
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBridge));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ofdZC = new System.Windows.Forms.OpenFileDialog();
            this.sfdZC = new System.Windows.Forms.SaveFileDialog();
            this.grpCountResult = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtThread = new System.Windows.Forms.TextBox();
            this.txtGetResult = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.BtnCount = new System.Windows.Forms.Button();
            this.grpWater = new System.Windows.Forms.GroupBox();
            this.txtStakeHeight = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtWashDepth = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDownWaterDepth = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtStakeLength = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.grpSupport = new System.Windows.Forms.GroupBox();
            this.txtC2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtC1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtStrength = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.grpFillData = new System.Windows.Forms.GroupBox();
            this.txtDiameterAdd = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMudCoefficient = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBoxSoil = new System.Windows.Forms.GroupBox();
            this.btnSoilExpand = new System.Windows.Forms.Button();
            this.btnSoilDgvPaste = new System.Windows.Forms.Button();
            this.dgViewSoilLayerDetail = new System.Windows.Forms.DataGridView();
            this.btnSoilDgvCopy = new System.Windows.Forms.Button();
            this.grpMeasure = new System.Windows.Forms.GroupBox();
            this.cboBoxShape = new System.Windows.Forms.ComboBox();
            this.txtWaterProportion = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtStakeContent = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txthorizontal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtvertical = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDiameter = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpLayerNum = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cboBoxRockLayerNum = new System.Windows.Forms.ComboBox();
            this.cboBoxSoilLayerNum = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStakeTop = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.rdoBtnSupport = new System.Windows.Forms.RadioButton();
            this.rdoBtnFill = new System.Windows.Forms.RadioButton();
            this.rdoBtnHit = new System.Windows.Forms.RadioButton();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lklbl = new System.Windows.Forms.LinkLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBoxRock = new System.Windows.Forms.GroupBox();
            this.btnRockExpand = new System.Windows.Forms.Button();
            this.btnRockDgvPaste = new System.Windows.Forms.Button();
            this.dgViewRockLayerDetail = new System.Windows.Forms.DataGridView();
            this.btnRockDgvCopy = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.grpCountResult.SuspendLayout();
            this.grpWater.SuspendLayout();
            this.grpSupport.SuspendLayout();
            this.grpFillData.SuspendLayout();
            this.groupBoxSoil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewSoilLayerDetail)).BeginInit();
            this.grpMeasure.SuspendLayout();
            this.grpLayerNum.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.groupBoxRock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewRockLayerDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(779, 500);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基桩";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(779, 500);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ofdZC
            // 
            this.ofdZC.FileName = "openFileDialog1";
            // 
            // grpCountResult
            // 
            this.grpCountResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCountResult.BackColor = System.Drawing.Color.Transparent;
            this.grpCountResult.Controls.Add(this.label19);
            this.grpCountResult.Controls.Add(this.txtThread);
            this.grpCountResult.Controls.Add(this.txtGetResult);
            this.grpCountResult.Controls.Add(this.label18);
            this.grpCountResult.Controls.Add(this.BtnCount);
            this.grpCountResult.Location = new System.Drawing.Point(19, 613);
            this.grpCountResult.Name = "grpCountResult";
            this.grpCountResult.Size = new System.Drawing.Size(690, 60);
            this.grpCountResult.TabIndex = 29;
            this.grpCountResult.TabStop = false;
            this.grpCountResult.Text = "计算结果";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(324, 26);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 12);
            this.label19.TabIndex = 37;
            this.label19.Text = "线程数:";
            this.label19.Visible = false;
            // 
            // txtThread
            // 
            this.txtThread.Location = new System.Drawing.Point(376, 20);
            this.txtThread.Name = "txtThread";
            this.txtThread.Size = new System.Drawing.Size(29, 21);
            this.txtThread.TabIndex = 37;
            this.txtThread.Text = "1";
            this.txtThread.Visible = false;
            // 
            // txtGetResult
            // 
            this.txtGetResult.Location = new System.Drawing.Point(233, 20);
            this.txtGetResult.Name = "txtGetResult";
            this.txtGetResult.Size = new System.Drawing.Size(79, 21);
            this.txtGetResult.TabIndex = 10;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(31, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(197, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "计算桩长(含冲刷深度和地表桩长)：";
            // 
            // BtnCount
            // 
            this.BtnCount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnCount.Location = new System.Drawing.Point(469, 20);
            this.BtnCount.Name = "BtnCount";
            this.BtnCount.Size = new System.Drawing.Size(167, 33);
            this.BtnCount.TabIndex = 20;
            this.BtnCount.Text = "计 算";
            this.BtnCount.UseVisualStyleBackColor = true;
            this.BtnCount.Click += new System.EventHandler(this.BtnCount_Click);
            // 
            // grpWater
            // 
            this.grpWater.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpWater.BackColor = System.Drawing.Color.Transparent;
            this.grpWater.Controls.Add(this.txtStakeHeight);
            this.grpWater.Controls.Add(this.label14);
            this.grpWater.Controls.Add(this.txtWashDepth);
            this.grpWater.Controls.Add(this.label15);
            this.grpWater.Controls.Add(this.txtDownWaterDepth);
            this.grpWater.Controls.Add(this.label16);
            this.grpWater.Location = new System.Drawing.Point(18, 527);
            this.grpWater.Name = "grpWater";
            this.grpWater.Size = new System.Drawing.Size(693, 80);
            this.grpWater.TabIndex = 28;
            this.grpWater.TabStop = false;
            this.grpWater.Text = "水位、冲刷、桩长数据";
            // 
            // txtStakeHeight
            // 
            this.txtStakeHeight.Location = new System.Drawing.Point(203, 51);
            this.txtStakeHeight.Name = "txtStakeHeight";
            this.txtStakeHeight.Size = new System.Drawing.Size(79, 21);
            this.txtStakeHeight.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(75, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(119, 12);
            this.label14.TabIndex = 8;
            this.label14.Text = "土层以上桩基高度(m)";
            // 
            // txtWashDepth
            // 
            this.txtWashDepth.Location = new System.Drawing.Point(462, 27);
            this.txtWashDepth.Name = "txtWashDepth";
            this.txtWashDepth.Size = new System.Drawing.Size(79, 21);
            this.txtWashDepth.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(337, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(119, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "桩顶以下冲刷深度(m)";
            // 
            // txtDownWaterDepth
            // 
            this.txtDownWaterDepth.Location = new System.Drawing.Point(203, 27);
            this.txtDownWaterDepth.Name = "txtDownWaterDepth";
            this.txtDownWaterDepth.Size = new System.Drawing.Size(79, 21);
            this.txtDownWaterDepth.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(75, 31);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(119, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "桩顶以下水位深度(m)";
            // 
            // txtStakeLength
            // 
            this.txtStakeLength.Location = new System.Drawing.Point(220, 6);
            this.txtStakeLength.Name = "txtStakeLength";
            this.txtStakeLength.Size = new System.Drawing.Size(79, 21);
            this.txtStakeLength.TabIndex = 11;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(106, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(119, 12);
            this.label17.TabIndex = 10;
            this.label17.Text = "岩面以上拟定桩长(m)";
            // 
            // grpSupport
            // 
            this.grpSupport.BackColor = System.Drawing.Color.Transparent;
            this.grpSupport.Controls.Add(this.txtStakeLength);
            this.grpSupport.Controls.Add(this.txtC2);
            this.grpSupport.Controls.Add(this.label17);
            this.grpSupport.Controls.Add(this.label13);
            this.grpSupport.Controls.Add(this.txtC1);
            this.grpSupport.Controls.Add(this.label11);
            this.grpSupport.Controls.Add(this.txtStrength);
            this.grpSupport.Controls.Add(this.label12);
            this.grpSupport.Location = new System.Drawing.Point(167, 699);
            this.grpSupport.Name = "grpSupport";
            this.grpSupport.Size = new System.Drawing.Size(315, 99);
            this.grpSupport.TabIndex = 27;
            this.grpSupport.TabStop = false;
            this.grpSupport.Text = "桩基嵌岩或支撑桩数据";
            this.grpSupport.Visible = false;
            // 
            // txtC2
            // 
            this.txtC2.Location = new System.Drawing.Point(208, 64);
            this.txtC2.Name = "txtC2";
            this.txtC2.Size = new System.Drawing.Size(79, 21);
            this.txtC2.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(31, 73);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(173, 12);
            this.label13.TabIndex = 8;
            this.label13.Text = "与嵌入基岩清孔相关影响系数C2";
            // 
            // txtC1
            // 
            this.txtC1.Location = new System.Drawing.Point(208, 40);
            this.txtC1.Name = "txtC1";
            this.txtC1.Size = new System.Drawing.Size(79, 21);
            this.txtC1.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(31, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(173, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "与嵌入基岩破碎相关影响系数C1";
            // 
            // txtStrength
            // 
            this.txtStrength.Location = new System.Drawing.Point(208, 16);
            this.txtStrength.Name = "txtStrength";
            this.txtStrength.Size = new System.Drawing.Size(79, 21);
            this.txtStrength.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(31, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(173, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "天然湿度岩石单轴极限抗压强度";
            // 
            // grpFillData
            // 
            this.grpFillData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFillData.BackColor = System.Drawing.Color.Transparent;
            this.grpFillData.Controls.Add(this.txtDiameterAdd);
            this.grpFillData.Controls.Add(this.label10);
            this.grpFillData.Controls.Add(this.txtMudCoefficient);
            this.grpFillData.Controls.Add(this.label9);
            this.grpFillData.Location = new System.Drawing.Point(18, 473);
            this.grpFillData.Name = "grpFillData";
            this.grpFillData.Size = new System.Drawing.Size(691, 48);
            this.grpFillData.TabIndex = 26;
            this.grpFillData.TabStop = false;
            this.grpFillData.Text = "桩基非嵌岩钻挖孔灌注桩数据";
            // 
            // txtDiameterAdd
            // 
            this.txtDiameterAdd.Location = new System.Drawing.Point(462, 19);
            this.txtDiameterAdd.Name = "txtDiameterAdd";
            this.txtDiameterAdd.Size = new System.Drawing.Size(79, 21);
            this.txtDiameterAdd.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(337, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(119, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "桩成孔直径增大值(m)";
            // 
            // txtMudCoefficient
            // 
            this.txtMudCoefficient.Location = new System.Drawing.Point(203, 19);
            this.txtMudCoefficient.Name = "txtMudCoefficient";
            this.txtMudCoefficient.Size = new System.Drawing.Size(79, 21);
            this.txtMudCoefficient.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(33, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(161, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "考虑孔底淤泥影响的清底系数";
            // 
            // groupBoxSoil
            // 
            this.groupBoxSoil.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSoil.Controls.Add(this.btnSoilExpand);
            this.groupBoxSoil.Controls.Add(this.btnSoilDgvPaste);
            this.groupBoxSoil.Controls.Add(this.dgViewSoilLayerDetail);
            this.groupBoxSoil.Controls.Add(this.btnSoilDgvCopy);
            this.groupBoxSoil.Location = new System.Drawing.Point(19, 177);
            this.groupBoxSoil.Name = "groupBoxSoil";
            this.groupBoxSoil.Size = new System.Drawing.Size(692, 144);
            this.groupBoxSoil.TabIndex = 25;
            this.groupBoxSoil.TabStop = false;
            this.groupBoxSoil.Text = "土层地质资料";
            // 
            // btnSoilExpand
            // 
            this.btnSoilExpand.Location = new System.Drawing.Point(481, 11);
            this.btnSoilExpand.Name = "btnSoilExpand";
            this.btnSoilExpand.Size = new System.Drawing.Size(59, 23);
            this.btnSoilExpand.TabIndex = 40;
            this.btnSoilExpand.Text = "展开";
            this.btnSoilExpand.UseVisualStyleBackColor = true;
            this.btnSoilExpand.Click += new System.EventHandler(this.btnSoilExpand_Click);
            // 
            // btnSoilDgvPaste
            // 
            this.btnSoilDgvPaste.Location = new System.Drawing.Point(611, 11);
            this.btnSoilDgvPaste.Name = "btnSoilDgvPaste";
            this.btnSoilDgvPaste.Size = new System.Drawing.Size(60, 23);
            this.btnSoilDgvPaste.TabIndex = 39;
            this.btnSoilDgvPaste.Text = "粘贴";
            this.btnSoilDgvPaste.UseVisualStyleBackColor = true;
            this.btnSoilDgvPaste.Click += new System.EventHandler(this.btnSoilDgvPaste_Click);
            // 
            // dgViewSoilLayerDetail
            // 
            this.dgViewSoilLayerDetail.AllowUserToAddRows = false;
            this.dgViewSoilLayerDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgViewSoilLayerDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgViewSoilLayerDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgViewSoilLayerDetail.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgViewSoilLayerDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgViewSoilLayerDetail.Location = new System.Drawing.Point(3, 40);
            this.dgViewSoilLayerDetail.Name = "dgViewSoilLayerDetail";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgViewSoilLayerDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgViewSoilLayerDetail.RowTemplate.Height = 23;
            this.dgViewSoilLayerDetail.Size = new System.Drawing.Size(686, 98);
            this.dgViewSoilLayerDetail.TabIndex = 0;
            this.dgViewSoilLayerDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgViewSoilLayerDetail_CellDoubleClick);
            this.dgViewSoilLayerDetail.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgViewSoilLayerDetail_CellBeginEdit);
            this.dgViewSoilLayerDetail.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgViewLayerDetail_CellMouseDoubleClick);
            // 
            // btnSoilDgvCopy
            // 
            this.btnSoilDgvCopy.Location = new System.Drawing.Point(546, 11);
            this.btnSoilDgvCopy.Name = "btnSoilDgvCopy";
            this.btnSoilDgvCopy.Size = new System.Drawing.Size(59, 23);
            this.btnSoilDgvCopy.TabIndex = 38;
            this.btnSoilDgvCopy.Text = "复制";
            this.btnSoilDgvCopy.UseVisualStyleBackColor = true;
            this.btnSoilDgvCopy.Click += new System.EventHandler(this.btnSoilDgvCopy_Click);
            // 
            // grpMeasure
            // 
            this.grpMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMeasure.BackColor = System.Drawing.Color.Transparent;
            this.grpMeasure.Controls.Add(this.cboBoxShape);
            this.grpMeasure.Controls.Add(this.txtWaterProportion);
            this.grpMeasure.Controls.Add(this.label8);
            this.grpMeasure.Controls.Add(this.txtStakeContent);
            this.grpMeasure.Controls.Add(this.label7);
            this.grpMeasure.Controls.Add(this.txthorizontal);
            this.grpMeasure.Controls.Add(this.label6);
            this.grpMeasure.Controls.Add(this.txtvertical);
            this.grpMeasure.Controls.Add(this.label5);
            this.grpMeasure.Controls.Add(this.label4);
            this.grpMeasure.Controls.Add(this.txtDiameter);
            this.grpMeasure.Controls.Add(this.label3);
            this.grpMeasure.Location = new System.Drawing.Point(19, 102);
            this.grpMeasure.Name = "grpMeasure";
            this.grpMeasure.Size = new System.Drawing.Size(691, 69);
            this.grpMeasure.TabIndex = 24;
            this.grpMeasure.TabStop = false;
            this.grpMeasure.Text = "桩基截面尺寸及容重";
            // 
            // cboBoxShape
            // 
            this.cboBoxShape.FormattingEnabled = true;
            this.cboBoxShape.Location = new System.Drawing.Point(108, 18);
            this.cboBoxShape.Name = "cboBoxShape";
            this.cboBoxShape.Size = new System.Drawing.Size(79, 20);
            this.cboBoxShape.TabIndex = 3;
            // 
            // txtWaterProportion
            // 
            this.txtWaterProportion.Location = new System.Drawing.Point(572, 41);
            this.txtWaterProportion.Name = "txtWaterProportion";
            this.txtWaterProportion.Size = new System.Drawing.Size(79, 21);
            this.txtWaterProportion.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(471, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "水的比重(kN/m³)";
            // 
            // txtStakeContent
            // 
            this.txtStakeContent.Location = new System.Drawing.Point(572, 18);
            this.txtStakeContent.Name = "txtStakeContent";
            this.txtStakeContent.Size = new System.Drawing.Size(79, 21);
            this.txtStakeContent.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(471, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "桩的容重(kN/m³)";
            // 
            // txthorizontal
            // 
            this.txthorizontal.Location = new System.Drawing.Point(363, 41);
            this.txthorizontal.Name = "txthorizontal";
            this.txthorizontal.Size = new System.Drawing.Size(79, 21);
            this.txthorizontal.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(248, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "矩形桩横桥尺寸(m)";
            // 
            // txtvertical
            // 
            this.txtvertical.Location = new System.Drawing.Point(363, 18);
            this.txtvertical.Name = "txtvertical";
            this.txtvertical.Size = new System.Drawing.Size(79, 21);
            this.txtvertical.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(248, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "矩形桩顺桥尺寸(m)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(49, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "截面形状";
            // 
            // txtDiameter
            // 
            this.txtDiameter.Location = new System.Drawing.Point(108, 41);
            this.txtDiameter.Name = "txtDiameter";
            this.txtDiameter.Size = new System.Drawing.Size(79, 21);
            this.txtDiameter.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "桩基直径(m)";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(441, 12);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(268, 84);
            this.panel1.TabIndex = 23;
            // 
            // grpLayerNum
            // 
            this.grpLayerNum.BackColor = System.Drawing.Color.Transparent;
            this.grpLayerNum.Controls.Add(this.label21);
            this.grpLayerNum.Controls.Add(this.cboBoxRockLayerNum);
            this.grpLayerNum.Controls.Add(this.cboBoxSoilLayerNum);
            this.grpLayerNum.Controls.Add(this.label2);
            this.grpLayerNum.Controls.Add(this.txtStakeTop);
            this.grpLayerNum.Controls.Add(this.label1);
            this.grpLayerNum.Location = new System.Drawing.Point(237, 9);
            this.grpLayerNum.Name = "grpLayerNum";
            this.grpLayerNum.Size = new System.Drawing.Size(201, 87);
            this.grpLayerNum.TabIndex = 22;
            this.grpLayerNum.TabStop = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(32, 65);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 12);
            this.label21.TabIndex = 5;
            this.label21.Text = "穿过岩层数";
            // 
            // cboBoxRockLayerNum
            // 
            this.cboBoxRockLayerNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxRockLayerNum.FormattingEnabled = true;
            this.cboBoxRockLayerNum.Location = new System.Drawing.Point(103, 61);
            this.cboBoxRockLayerNum.Name = "cboBoxRockLayerNum";
            this.cboBoxRockLayerNum.Size = new System.Drawing.Size(89, 20);
            this.cboBoxRockLayerNum.TabIndex = 4;
            this.cboBoxRockLayerNum.SelectedIndexChanged += new System.EventHandler(this.cboBoxRockLayerNum_SelectedIndexChanged);
            // 
            // cboBoxSoilLayerNum
            // 
            this.cboBoxSoilLayerNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxSoilLayerNum.FormattingEnabled = true;
            this.cboBoxSoilLayerNum.Location = new System.Drawing.Point(103, 39);
            this.cboBoxSoilLayerNum.Name = "cboBoxSoilLayerNum";
            this.cboBoxSoilLayerNum.Size = new System.Drawing.Size(89, 20);
            this.cboBoxSoilLayerNum.TabIndex = 3;
            this.cboBoxSoilLayerNum.SelectedIndexChanged += new System.EventHandler(this.cboBoxLayerNum_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "穿过土层数";
            // 
            // txtStakeTop
            // 
            this.txtStakeTop.Location = new System.Drawing.Point(103, 16);
            this.txtStakeTop.Name = "txtStakeTop";
            this.txtStakeTop.Size = new System.Drawing.Size(89, 21);
            this.txtStakeTop.TabIndex = 1;
            this.txtStakeTop.Leave += new System.EventHandler(this.txtStakeTop_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "桩顶作用力(kN)";
            // 
            // grpInfo
            // 
            this.grpInfo.BackColor = System.Drawing.Color.Transparent;
            this.grpInfo.Controls.Add(this.rdoBtnSupport);
            this.grpInfo.Controls.Add(this.rdoBtnFill);
            this.grpInfo.Controls.Add(this.rdoBtnHit);
            this.grpInfo.Location = new System.Drawing.Point(19, 9);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(212, 87);
            this.grpInfo.TabIndex = 21;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "桩基信息";
            // 
            // rdoBtnSupport
            // 
            this.rdoBtnSupport.AutoSize = true;
            this.rdoBtnSupport.Location = new System.Drawing.Point(23, 63);
            this.rdoBtnSupport.Name = "rdoBtnSupport";
            this.rdoBtnSupport.Size = new System.Drawing.Size(167, 16);
            this.rdoBtnSupport.TabIndex = 2;
            this.rdoBtnSupport.Text = "桩基嵌岩钻(挖)孔桩、沉桩";
            this.rdoBtnSupport.UseVisualStyleBackColor = true;
            this.rdoBtnSupport.Click += new System.EventHandler(this.rdoBtnSupport_Click);
            // 
            // rdoBtnFill
            // 
            this.rdoBtnFill.AutoSize = true;
            this.rdoBtnFill.Location = new System.Drawing.Point(23, 40);
            this.rdoBtnFill.Name = "rdoBtnFill";
            this.rdoBtnFill.Size = new System.Drawing.Size(167, 16);
            this.rdoBtnFill.TabIndex = 1;
            this.rdoBtnFill.TabStop = true;
            this.rdoBtnFill.Text = "桩基非嵌岩钻孔挖孔灌注桩";
            this.rdoBtnFill.UseVisualStyleBackColor = true;
            this.rdoBtnFill.Click += new System.EventHandler(this.rdoBtnFill_Click);
            // 
            // rdoBtnHit
            // 
            this.rdoBtnHit.AutoSize = true;
            this.rdoBtnHit.Location = new System.Drawing.Point(23, 16);
            this.rdoBtnHit.Name = "rdoBtnHit";
            this.rdoBtnHit.Size = new System.Drawing.Size(143, 16);
            this.rdoBtnHit.TabIndex = 0;
            this.rdoBtnHit.TabStop = true;
            this.rdoBtnHit.Text = "桩基非嵌岩打入桩沉桩";
            this.rdoBtnHit.UseVisualStyleBackColor = true;
            this.rdoBtnHit.Click += new System.EventHandler(this.rdoBtnHit_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpen.Location = new System.Drawing.Point(439, 676);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 30;
            this.btnOpen.Text = "打 开";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(526, 676);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 31;
            this.btnSave.Text = "保 存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExit.Location = new System.Drawing.Point(613, 676);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 33;
            this.btnExit.Text = "退 出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblMsg.Location = new System.Drawing.Point(23, 708);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(53, 12);
            this.lblMsg.TabIndex = 5;
            this.lblMsg.Text = "提示信息";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(165, 684);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(47, 12);
            this.lblVersion.TabIndex = 34;
            this.lblVersion.Text = "1.0.727";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(112, 684);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(47, 12);
            this.label20.TabIndex = 35;
            this.label20.Text = "版本号:";
            // 
            // lklbl
            // 
            this.lklbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lklbl.AutoSize = true;
            this.lklbl.BackColor = System.Drawing.Color.Transparent;
            this.lklbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lklbl.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lklbl.Location = new System.Drawing.Point(17, 684);
            this.lklbl.Name = "lklbl";
            this.lklbl.Size = new System.Drawing.Size(89, 12);
            this.lklbl.TabIndex = 36;
            this.lklbl.TabStop = true;
            this.lklbl.Text = "示例工作室";
            this.lklbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbl_LinkClicked);
            // 
            // groupBoxRock
            // 
            this.groupBoxRock.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxRock.Controls.Add(this.btnRockExpand);
            this.groupBoxRock.Controls.Add(this.btnRockDgvPaste);
            this.groupBoxRock.Controls.Add(this.dgViewRockLayerDetail);
            this.groupBoxRock.Controls.Add(this.btnRockDgvCopy);
            this.groupBoxRock.Location = new System.Drawing.Point(19, 327);
            this.groupBoxRock.Name = "groupBoxRock";
            this.groupBoxRock.Size = new System.Drawing.Size(692, 144);
            this.groupBoxRock.TabIndex = 26;
            this.groupBoxRock.TabStop = false;
            this.groupBoxRock.Text = "岩层地质资料";
            // 
            // btnRockExpand
            // 
            this.btnRockExpand.Location = new System.Drawing.Point(481, 15);
            this.btnRockExpand.Name = "btnRockExpand";
            this.btnRockExpand.Size = new System.Drawing.Size(59, 23);
            this.btnRockExpand.TabIndex = 42;
            this.btnRockExpand.Text = "展开";
            this.btnRockExpand.UseVisualStyleBackColor = true;
            this.btnRockExpand.Click += new System.EventHandler(this.btnRockExpand_Click);
            // 
            // btnRockDgvPaste
            // 
            this.btnRockDgvPaste.Location = new System.Drawing.Point(611, 15);
            this.btnRockDgvPaste.Name = "btnRockDgvPaste";
            this.btnRockDgvPaste.Size = new System.Drawing.Size(60, 23);
            this.btnRockDgvPaste.TabIndex = 41;
            this.btnRockDgvPaste.Text = "粘贴";
            this.btnRockDgvPaste.UseVisualStyleBackColor = true;
            this.btnRockDgvPaste.Click += new System.EventHandler(this.btnRockDgvPaste_Click);
            // 
            // dgViewRockLayerDetail
            // 
            this.dgViewRockLayerDetail.AllowUserToAddRows = false;
            this.dgViewRockLayerDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgViewRockLayerDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgViewRockLayerDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgViewRockLayerDetail.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgViewRockLayerDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgViewRockLayerDetail.Location = new System.Drawing.Point(3, 44);
            this.dgViewRockLayerDetail.Name = "dgViewRockLayerDetail";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgViewRockLayerDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgViewRockLayerDetail.RowTemplate.Height = 23;
            this.dgViewRockLayerDetail.Size = new System.Drawing.Size(686, 94);
            this.dgViewRockLayerDetail.TabIndex = 0;
            this.dgViewRockLayerDetail.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgViewRockLayerDetail_CellMouseDoubleClick);
            // 
            // btnRockDgvCopy
            // 
            this.btnRockDgvCopy.Location = new System.Drawing.Point(546, 15);
            this.btnRockDgvCopy.Name = "btnRockDgvCopy";
            this.btnRockDgvCopy.Size = new System.Drawing.Size(59, 23);
            this.btnRockDgvCopy.TabIndex = 40;
            this.btnRockDgvCopy.Text = "复制";
            this.btnRockDgvCopy.UseVisualStyleBackColor = true;
            this.btnRockDgvCopy.Click += new System.EventHandler(this.btnRockDgvCopy_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnReset.Location = new System.Drawing.Point(352, 676);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 37;
            this.btnReset.Text = "新 建";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmBridge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(722, 726);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.groupBoxRock);
            this.Controls.Add(this.lklbl);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.grpCountResult);
            this.Controls.Add(this.grpWater);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpSupport);
            this.Controls.Add(this.grpFillData);
            this.Controls.Add(this.groupBoxSoil);
            this.Controls.Add(this.grpMeasure);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grpLayerNum);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.lblMsg);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Name", global::ZCJS.Properties.Settings.Default, "frmBridge", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1200, 1000);
            this.Name = global::ZCJS.Properties.Settings.Default.frmBridge;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "桩长计算----示例工作室";
            this.Load += new System.EventHandler(this.frmBridge_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBridge_FormClosing);
            this.grpCountResult.ResumeLayout(false);
            this.grpCountResult.PerformLayout();
            this.grpWater.ResumeLayout(false);
            this.grpWater.PerformLayout();
            this.grpSupport.ResumeLayout(false);
            this.grpSupport.PerformLayout();
            this.grpFillData.ResumeLayout(false);
            this.grpFillData.PerformLayout();
            this.groupBoxSoil.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgViewSoilLayerDetail)).EndInit();
            this.grpMeasure.ResumeLayout(false);
            this.grpMeasure.PerformLayout();
            this.grpLayerNum.ResumeLayout(false);
            this.grpLayerNum.PerformLayout();
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            this.groupBoxRock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgViewRockLayerDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.OpenFileDialog ofdZC;
        private System.Windows.Forms.SaveFileDialog sfdZC;
        private System.Windows.Forms.GroupBox grpCountResult;
        private System.Windows.Forms.GroupBox grpWater;
        private System.Windows.Forms.TextBox txtStakeLength;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtStakeHeight;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtWashDepth;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtDownWaterDepth;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button BtnCount;
        private System.Windows.Forms.GroupBox grpSupport;
        private System.Windows.Forms.TextBox txtC2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtC1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtStrength;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox grpFillData;
        private System.Windows.Forms.TextBox txtDiameterAdd;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtMudCoefficient;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBoxSoil;
        private System.Windows.Forms.DataGridView dgViewSoilLayerDetail;
        private System.Windows.Forms.GroupBox grpMeasure;
        private System.Windows.Forms.ComboBox cboBoxShape;
        private System.Windows.Forms.TextBox txtWaterProportion;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtStakeContent;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txthorizontal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtvertical;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDiameter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpLayerNum;
        private System.Windows.Forms.ComboBox cboBoxSoilLayerNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtStakeTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.RadioButton rdoBtnSupport;
        private System.Windows.Forms.RadioButton rdoBtnFill;
        private System.Windows.Forms.RadioButton rdoBtnHit;
        private System.Windows.Forms.TextBox txtGetResult;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.LinkLabel lklbl;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtThread;
        private System.Windows.Forms.GroupBox groupBoxRock;
        private System.Windows.Forms.DataGridView dgViewRockLayerDetail;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cboBoxRockLayerNum;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnSoilDgvCopy;
        private System.Windows.Forms.Button btnSoilDgvPaste;
        private System.Windows.Forms.Button btnSoilExpand;
        private System.Windows.Forms.Button btnRockDgvPaste;
        private System.Windows.Forms.Button btnRockDgvCopy;
        private System.Windows.Forms.Button btnRockExpand;
    }
}
