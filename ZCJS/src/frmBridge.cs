/*
 * Runs a Windows Forms pile-length calculator. The user picks one of three pile types, enters
 * scalar fields and per-layer soil and rock tables, and can save or load these as binary .zc files
 * or send them to the RDScom component for computation. InitState is the hub: it sets each grid's
 * column headers for the chosen type, enables the matching fields, and through the layer-count
 * handlers has InitGridView rebuild the grids, with addDataGridViewRows filling new rows with
 * defaults. Defaults, loading, saving and soil-cell editing all branch on which pile-type radio
 * button is checked. InitSendPegData turns the controls into a ClientPileData for saving and
 * computing, and InitLoadData does the reverse for a file that has been read back.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using WELNOBEX.ClientHome.PEGModel;
using static WELNOBEX.ClientHome.PEGModel.PEGClass;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using RDSCOMMLib;
using Common;


namespace ZCJS
{
    public partial class frmBridge : Form
    {
        private int FUNCTION_ID = 1;
        //低四位表示大版本,其他4位表示小版本,如5.2.000.0, 25+0*256+0*256^2+0*256^3
        private readonly byte[] GOLD_SOFT_VERSION = { 100, 0, 0, 0, 0, 0, 0, 0 };
        //低四位表示系统版本,第5位表示单双核,如2表示双核结果,1表示单核结果.
        private readonly byte[] GOLD_OS_VERSION = { 32, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Opened by lklbl_LinkClicked through Process.Start.
        /// </summary>
        public string strURL = "http://www.sample-studio.example/";
        /// <summary>
        /// Created together with the form and used only by BtnCount_Click to run DirectCompute.
        /// </summary>
        RDSCOMMLib.CCommunicationClass RDScom = new RDSCOMMLib.CCommunicationClass();

        /// <summary>
        /// Column headers for the soil grid in the current pile type, replaced by InitState.
        /// InitGridView compares their count with the grid's column count to decide whether to
        /// rebuild the columns.
        /// </summary>
        private string[] arrayColumnNameSoil = new string[] { };
        /// <summary>
        /// Rock grid headers. They are empty except in the support state, and an empty array makes
        /// InitGridView clear the rock grid entirely.
        /// </summary>
        private string[] arrayColumnNameRock = new string[] { };

        /// <summary>
        /// The enum order matches the iStakeType codes used in files and requests (hit 0, fill 1,
        /// support 2). InitSendPegData and InitLoadData still write and test the literal numbers,
        /// not these members.
        /// </summary>
        public enum State : int
        {
            hit,        //打入桩
            fill,       //非嵌岩钻孔
            support,    //嵌岩钻孔
        }

        //只允许参数文件中出现的类型参与反序列化
        private sealed class PileDataBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves each type named in a .zc file during BinaryFormatter deserialization,
            /// ignoring assemblyName. It first looks the full type name up in the assembly that
            /// defines ClientPileData. Failing that, it takes a core-library type only if it is
            /// primitive or string. Any other name throws SerializationException, which
            /// btnOpen_Click's catch reports to the user.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = typeof(ClientPileData).Assembly.GetType(typeName);
                if (type == null)
                {
                    Type systemType = typeof(object).Assembly.GetType(typeName);
                    if (systemType != null && (systemType.IsPrimitive || systemType == typeof(string)))
                    {
                        type = systemType;
                    }
                }
                if (type == null)
                {
                    throw new SerializationException("不支持的文件内容类型：" + typeName);
                }
                return type;
            }
        }

        /// <summary>
        /// Only builds the controls. Combo items, default values and grid columns are filled later
        /// by frmBridge_Load.
        /// </summary>
        public frmBridge()
        {
            InitializeComponent();
        }

        private void frmBridge_Load(object sender, EventArgs e)
        {
            // InitControl must come first, because InitData sets SelectedIndex on combos whose
            // items InitControl creates. With empty item lists, those assignments would throw.
            InitControl();
            InitData();
            // Adds the shared numeric Leave handler to the text boxes. Load runs once, so each box
            // gets it once; a second call would subscribe it again.
            ReferenceEvent();
            ToolTipDefine();
            InitTabIndex();
        }

        private void txtStakeTop_Leave(object sender, EventArgs e)
        {
            // Loads above 50000 (kN, per the label) are refused. Focus returns to the box with its
            // text selected. Text that is not a number is left to Common.textBox_Leave.
            double load;
            if (double.TryParse(txtStakeTop.Text.Trim(), out load) && load > 50000)
            {
                Common.Common.MsgBoxError("不支持桩顶作用力大于50000！");
                txtStakeTop.SelectAll();
                txtStakeTop.Focus();
            }
        }

        /// <summary>
        /// Only changes the state. Values typed into the text boxes stay, but the soil grid is
        /// rebuilt because its column count differs per pile type.
        /// </summary>
        private void rdoBtnHit_Click(object sender, EventArgs e)
        {
            InitState(State.hit);
        }

        private void rdoBtnFill_Click(object sender, EventArgs e)
        {
            // Unlike hit and support, selecting fill rebuilds the combo items and puts back every
            // default value. This is also the reset path used by btnReset_Click.
            InitControl();
            InitData();
        }

        private void rdoBtnSupport_Click(object sender, EventArgs e)
        {
            InitState(State.support);
        }

        /// <summary>
        /// Called by InitState as well as by the combo. It brings the soil grid's columns and row
        /// count in line with the current headers and selected layer count.
        /// </summary>
        private void cboBoxLayerNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitGridView(dgViewSoilLayerDetail, cboBoxSoilLayerNum, arrayColumnNameSoil);
        }

        private void cboBoxRockLayerNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitGridView(dgViewRockLayerDetail, cboBoxRockLayerNum, arrayColumnNameRock);
        }

        /// <summary>
        /// The grids use EditProgrammatically, so a double-click is the only way into text editing.
        /// In the fill state, column 4 (permeability) is left to
        /// dgViewSoilLayerDetail_CellDoubleClick, which toggles it instead.
        /// </summary>
        private void dgViewLayerDetail_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex != 4 || !rdoBtnFill.Checked)
            {
                dgViewSoilLayerDetail.BeginEdit(false);
            }
        }

        /// <summary>
        /// The rock grid has no toggle column, so any double-clicked cell starts editing.
        /// </summary>
        private void dgViewRockLayerDetail_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgViewRockLayerDetail.BeginEdit(false);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Passes null sender and args; rdoBtnFill_Click does not use them.
            rdoBtnFill_Click(null, null);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Only *.zc files are offered. These are what btnSave_Click writes.
                ofdZC.Filter = "桩长计算参数文件(*.zc)|*.zc";
                if (ofdZC.ShowDialog() == DialogResult.OK)
                {
                    // Guards against a name typed into the dialog that does not exist.
                    if (!File.Exists(ofdZC.FileName))
                    {
                        Common.Common.MsgBoxError("此文件不存在！");
                        return;
                    }

                    IFormatter formatter = new BinaryFormatter();
                    // Without this binder, any type named in the file could be instantiated during
                    // deserialization. With it, unknown types stop the load with an exception.
                    formatter.Binder = new PileDataBinder();
                    ClientPileData objNew;
                    // Read-only access with FileShare.Read lets other readers keep the file open
                    // while it loads.
                    using (Stream stream = new FileStream(ofdZC.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        // A file holding a different root type fails at this cast and is reported
                        // by the catch below.
                        objNew = (ClientPileData)formatter.Deserialize(stream);
                    }
                    // Version checks, the pile-type switch and grid filling all happen inside
                    // InitLoadData. The success message below is set even when InitLoadData has
                    // already shown its own error and returned early.
                    InitLoadData(objNew);
                    lblMsg.Text = "备注:文件-->" + ofdZC.FileName + "加载成功!";
                }
            }
            catch (System.Exception xe)
            {
                Common.Common.MsgBoxError("文件打开或读取错误！" + xe.ToString());
                return;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //1.弹出保存文件对话框
                sfdZC.FileName = "桩长计算参数";
                // Appended when the user types a name without an extension.
                sfdZC.DefaultExt = ".zc";
                sfdZC.Filter = "桩长计算参数文件(*.zc)|*.zc";
                if (sfdZC.ShowDialog() == DialogResult.OK)
                {
                    //2.初始化要保存的数据结构
                    ClientPileData pegObj = this.InitSendPegData();

                    //3.序列化的方式保存数据为二进制文件
                    IFormatter formatter = new BinaryFormatter();
                    // FileMode.Create overwrites a file that already exists.
                    using (Stream stream = new FileStream(sfdZC.FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                    {
                        formatter.Serialize(stream, pegObj);
                    }
                    lblMsg.Text = "备注:文件-->" + sfdZC.FileName + "保存成功!";
                }
            }
            catch (System.Exception xe)
            {
                Common.Common.MsgBoxError("文件保存时出现错误！" + xe);
            }
        }

        private void InitData()
        {
            // These defaults are also the fixed values InitSendPegData sends for fields the
            // current pile type does not use, such as 0.70, 0.03, 30000, 0.5 and 0.04.
            txtStakeTop.Text = "2500";
            txtDiameter.Text = "1.2";
            txtvertical.Text = "2.0";
            txthorizontal.Text = "3.0";
            txtStakeContent.Text = "25.5";
            txtWaterProportion.Text = "10.0";
            txtMudCoefficient.Text = "0.70";
            txtDiameterAdd.Text = "0.03"; //增大直径为0.03m
            txtStrength.Text = "30000";
            txtC1.Text = "0.5";
            txtC2.Text = "0.04";
            txtDownWaterDepth.Text = "0.0";
            txtWashDepth.Text = "2.0";
            txtStakeHeight.Text = "0.0";
            txtStakeLength.Text = "28.0";

            // InitState sets the radio buttons and rebuilds the grids. Selecting soil index 0
            // afterwards means one layer, because soil items start at 1. Rock index 0 means zero
            // layers, since rock items start at 0.
            InitState(State.fill);
            rdoBtnFill.Checked = true;
            // If the soil index was already 0, no SelectedIndexChanged fires; the grid was rebuilt
            // anyway by InitState's explicit handler call.
            cboBoxSoilLayerNum.SelectedIndex = 0;
            cboBoxRockLayerNum.SelectedIndex = 0;
            cboBoxShape.SelectedIndex = 0;
        }

        private void InitControl()
        {
            cboBoxSoilLayerNum.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBoxSoilLayerNum.DropDownHeight = 122;
            cboBoxSoilLayerNum.Items.Clear();
            // Soil counts run from 1 to IN_PILE_MAX_SOIL_COUNT - 1, so soil index = count - 1. For
            // example, index 0 is 1 layer and index 3 is 4 layers.
            for (int i = 1; i < IN_PILE_MAX_SOIL_COUNT; i++)
            {
                cboBoxSoilLayerNum.Items.Add(i);
            }
            cboBoxRockLayerNum.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBoxRockLayerNum.DropDownHeight = 122;
            cboBoxRockLayerNum.Items.Clear();
            // Rock counts start at 0, so here index and count are equal. This is why the two paste
            // handlers convert row counts differently.
            for (int i = 0; i < IN_PILE_MAX_SOIL_COUNT; i++)
            {
                cboBoxRockLayerNum.Items.Add(i);
            }

            cboBoxShape.Items.Clear();
            // Only one shape is offered, so index 0 (the circular section) is the only choice. The
            // rectangle size boxes stay disabled.
            cboBoxShape.Items.Add("圆形截面");
            cboBoxShape.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Order matters: each case assigns the header arrays and checks the radio button before
        /// setting cboBoxRockLayerNum.SelectedIndex. That assignment can fire the rock handler,
        /// which must see the new headers, and addDataGridViewRows picks default values by the
        /// checked radio button.
        /// </summary>
        private void InitState(State state)
        {
            txtvertical.Enabled = false;
            txthorizontal.Enabled = false;

            switch (state)
            {
                case State.hit:
                    arrayColumnNameSoil = new string[] { "土 层", "土层厚度(m)", "容许承载力(kPa)", "极限摩阻力(kPa)", "桩侧摩阻力影响系数(ai)", "桩侧桩端承载力影响系数(ar)" };
                    arrayColumnNameRock = new string[] { };

                    cboBoxSoilLayerNum.Enabled = true;
                    rdoBtnHit.Checked = true;
                    rdoBtnFill.Checked = false;
                    rdoBtnSupport.Checked = false;
                    txtMudCoefficient.Enabled = false;
                    txtDiameterAdd.Enabled = false;
                    txtStrength.Enabled = false;
                    txtC1.Enabled = false;
                    txtC2.Enabled = false;
                    // Switching from support (index 1) to 0 fires the rock handler, which clears
                    // the rock grid because the rock headers are now empty.
                    cboBoxRockLayerNum.SelectedIndex = 0;
                    cboBoxRockLayerNum.Enabled = false;
                    dgViewRockLayerDetail.Enabled = false;
                    break;
                case State.fill:
                    arrayColumnNameSoil = new string[] { "土 层", "土层厚度(m)", "容许承载力(kPa)", "极限摩阻力(kPa)", "透水性", "土层容重(KN/m^3)", "深度修正系数", "液化折减系数" };
                    arrayColumnNameRock = new string[] { };

                    cboBoxSoilLayerNum.Enabled = true;
                    rdoBtnHit.Checked = false;
                    rdoBtnFill.Checked = true;
                    rdoBtnSupport.Checked = false;
                    txtMudCoefficient.Enabled = true;
                    txtDiameterAdd.Enabled = true;
                    txtStrength.Enabled = false;
                    txtC1.Enabled = false;
                    txtC2.Enabled = false;
                    cboBoxRockLayerNum.SelectedIndex = 0;
                    cboBoxRockLayerNum.Enabled = false;
                    dgViewRockLayerDetail.Enabled = false;
                    break;
                case State.support:
                    arrayColumnNameSoil = new string[] { "土 层", "土层厚度(m)", "极限摩阻力(kPa)" };
                    arrayColumnNameRock = new string[] { "岩 层", "岩层厚度(m)", "端阻发挥系数C1", "端阻发挥系数C2", "抗压强度(MPa)" };

                    rdoBtnHit.Checked = false;
                    rdoBtnFill.Checked = false;
                    rdoBtnSupport.Checked = true;
                    cboBoxSoilLayerNum.Enabled = true;
                    txtMudCoefficient.Enabled = false;
                    txtDiameterAdd.Enabled = false;
                    txtStrength.Enabled = true;
                    txtC1.Enabled = true;
                    txtC2.Enabled = true;
                    // Coming from hit or fill (index 0), this fires the rock handler and builds
                    // the five rock columns with one default row.
                    cboBoxRockLayerNum.SelectedIndex = 1;
                    cboBoxRockLayerNum.Enabled = true;
                    dgViewRockLayerDetail.Enabled = true;
                    break;
            }
            // The soil combo's index does not change when the state changes, so no event fires.
            // This explicit call rebuilds the soil grid for the new headers.
            cboBoxLayerNum_SelectedIndexChanged(null, null);
        }

        private void InitGridView(DataGridView dataGridView, ComboBox cboBox, string[] arrayColumnName)
        {
            // Empty headers mean the grid is unused in this state, so it is cleared regardless of
            // the combo.
            if (arrayColumnName.Length == 0) {
                dataGridView.Rows.Clear();
                dataGridView.Columns.Clear();
                return;
            }

            // The combo has no selection (for example, while its items are being rebuilt), so the
            // grid is left as it is.
            if (cboBox.SelectedIndex == -1)
            {
                return;
            }

            int columnNum = dataGridView.Columns.Count;
            // The three soil header sets have 6, 8 and 3 columns, so a count mismatch detects a
            // pile-type change. All existing rows are dropped, since their cells belong to the old
            // columns.
            if (columnNum != arrayColumnName.Length)
            {
                dataGridView.Rows.Clear();
                dataGridView.Columns.Clear();

                for (int i = 0; i < arrayColumnName.Length; i++)
                {
                    dataGridView.Columns.Add("column" + i, arrayColumnName[i]);
                }
                // Restyles only after columns are recreated, not after rows are added or removed.
                GridViewOperate.initDataGridViewStyle(dataGridView);
            }

            int iRowsNum = dataGridView.Rows.Count;     //Grid控件中行数
            int iInputNum = int.Parse(cboBox.SelectedItem.ToString());    //下拉框选中值
            // Removes rows from the bottom. For example, with 5 rows and 2 chosen, RemoveAt
            // removes indexes 4, 3 and 2, and the first two layers keep their values.
            if (iRowsNum > iInputNum)
            {
                for (int i = 0; i < iRowsNum - iInputNum; i++)
                {
                    dataGridView.Rows.RemoveAt(iRowsNum - 1 - i);
                }
            }
            else if (iRowsNum < iInputNum)
            {
                //自动添加行数
                addDataGridViewRows(iRowsNum, iInputNum, dataGridView, arrayColumnName);
            }
        }

        /// <summary>
        /// iBeginNum must equal the grid's current row count. Because AllowUserToAddRows is false,
        /// Rows.Add() then appends at index iCount_temp. For example, going from 3 to 5 adds rows 3
        /// and 4, labelled 第4层 and 第5层.
        /// </summary>
        public void addDataGridViewRows(int iBeginNum, int iAimNum, DataGridView ParamDataGridView, string[] arrayColumnName)
        {
            //自动添加行数
            for (int iCount_temp = iBeginNum; iCount_temp < iAimNum; iCount_temp++)
            {
                // iBeginNum is reused here as the 1-based layer number for the row label.
                iBeginNum = 1 + iCount_temp;
                ParamDataGridView.Rows.Add();
                ParamDataGridView.Rows[iCount_temp].Cells[0].Value = "第" + iBeginNum + "层"; //自动添加行名称

                // Headers are told apart by their first text. A header set starting with anything
                // else gets only the row label.
                if (arrayColumnName[0].Equals("土 层"))
                {
                    ParamDataGridView.Rows[iCount_temp].Cells[1].Value = "3.5";
                    if (rdoBtnHit.Checked)
                    {
                        ParamDataGridView.Rows[iCount_temp].Cells[2].Value = "18.5";
                        ParamDataGridView.Rows[iCount_temp].Cells[3].Value = "200";
                        ParamDataGridView.Rows[iCount_temp].Cells[4].Value = "0.2";
                        ParamDataGridView.Rows[iCount_temp].Cells[5].Value = "0.2";
                    }
                    else if (rdoBtnFill.Checked)
                    {
                        ParamDataGridView.Rows[iCount_temp].Cells[2].Value = "200";
                        ParamDataGridView.Rows[iCount_temp].Cells[3].Value = "60";
                        // The permeability column holds 是 or 否 as text. InitSendPegData stores 是
                        // as 1 and anything else as 0, and InitLoadData maps 0 back to 否.
                        ParamDataGridView.Rows[iCount_temp].Cells[4].Value = "是";  //按照0或1存储
                        ParamDataGridView.Rows[iCount_temp].Cells[5].Value = "18.5";
                        ParamDataGridView.Rows[iCount_temp].Cells[6].Value = "2";
                        ParamDataGridView.Rows[iCount_temp].Cells[7].Value = "1";
                    }
                    else if (rdoBtnSupport.Checked)
                    {
                        ParamDataGridView.Rows[iCount_temp].Cells[2].Value = "60";
                    }
                }
                else if (arrayColumnName[0].Equals("岩 层"))
                {
                    ParamDataGridView.Rows[iCount_temp].Cells[1].Value = "3.5";
                    ParamDataGridView.Rows[iCount_temp].Cells[2].Value = "0.5";
                    ParamDataGridView.Rows[iCount_temp].Cells[3].Value = "0.04";
                    ParamDataGridView.Rows[iCount_temp].Cells[4].Value = "12";
                }

            }
        }

        private void InitTabIndex()
        {
            int tabIndex = 0;
            // tabIndex is post-incremented, so each following control gets the next number in the
            // order listed below.
            grpInfo.TabIndex = tabIndex;
            rdoBtnHit.TabIndex = tabIndex++;
            rdoBtnFill.TabIndex = tabIndex++;
            rdoBtnSupport.TabIndex = tabIndex++;

            grpLayerNum.TabIndex = tabIndex++;
            txtStakeTop.TabIndex = tabIndex++;
            cboBoxSoilLayerNum.TabIndex = tabIndex++;

            grpMeasure.TabIndex = tabIndex++;
            cboBoxShape.TabIndex = tabIndex++;
            txtDiameter.TabIndex = tabIndex++;
            txtvertical.TabIndex = tabIndex++;
            txthorizontal.TabIndex = tabIndex++;
            txtStakeContent.TabIndex = tabIndex++;
            txtWaterProportion.TabIndex = tabIndex++;

            groupBoxSoil.TabIndex = tabIndex++;

            grpFillData.TabIndex = tabIndex++;
            txtMudCoefficient.TabIndex = tabIndex++;
            txtDiameterAdd.TabIndex = tabIndex++;

            grpSupport.TabIndex = tabIndex++;
            txtStrength.TabIndex = tabIndex++;
            txtC1.TabIndex = tabIndex++;
            txtC2.TabIndex = tabIndex++;

            grpWater.TabIndex = tabIndex++;
            txtDownWaterDepth.TabIndex = tabIndex++;
            txtWashDepth.TabIndex = tabIndex++;
            txtStakeHeight.TabIndex = tabIndex++;
            txtStakeLength.TabIndex = tabIndex++;

            grpCountResult.TabIndex = tabIndex++;
            txtGetResult.TabIndex = tabIndex++;
            BtnCount.TabIndex = tabIndex++;
        }

        public void ReferenceEvent()
        {
            // txtStakeTop already has txtStakeTop_Leave from the designer, so leaving it runs that
            // range check first and then this shared handler.
            txtStakeTop.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtDiameter.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtStakeContent.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtWaterProportion.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtMudCoefficient.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtDiameterAdd.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtStrength.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtC1.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtC2.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtDownWaterDepth.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtWashDepth.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtStakeHeight.Leave += new EventHandler(Common.Common.textBox_Leave);
            txtStakeLength.Leave += new EventHandler(Common.Common.textBox_Leave);
        }

        private void ToolTipDefine()
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(this.txtStakeHeight, "nihao\nnimasdfasd");
        }

        protected void InitLoadData(ClientPileData data)
        {
            try
            {
                // Runs before any control is touched. A file whose first RESOURCE_OS_VERSION_NUM
                // version bytes differ from GOLD_SOFT_VERSION leaves the form as it was.
                for (int i = 0; i < RESOURCE_OS_VERSION_NUM; i++)
                {
                    if (GOLD_SOFT_VERSION[i] != data.dataVersion.uiVersion[i])
                    {
                        Common.Common.MsgBoxError("文件版本与程序版本不匹配！");
                        return;
                    }
                }

                int eStakeType = data.iStakeType;
                // 1 is fill and 2 is support; any other code, including 0, loads as hit. InitState
                // then resets headers and rebuilds the grids for that type before the file's
                // values are written into them.
                if (eStakeType == 1)
                {
                    rdoBtnFill.Checked = true;
                    InitState(State.fill);
                }
                else if (eStakeType == 2)
                {
                    rdoBtnSupport.Checked = true;
                    InitState(State.support);
                }
                else
                {
                    rdoBtnHit.Checked = true;
                    InitState(State.hit);
                }

                txtStakeTop.Text = data.dStakeTop.ToString();
                // The stored PileSection enum value is used directly as the shape combo index.
                cboBoxShape.SelectedIndex = Convert.ToInt32(data.ePileSect);


                txtDiameter.Text = data.dDiameter.ToString();
                txtvertical.Text = data.dVertical.ToString();
                txthorizontal.Text = data.dHorizontal.ToString();
                txtStakeContent.Text = data.dStakeContent.ToString();
                txtWaterProportion.Text = data.dWaterProportion.ToString();

                txtMudCoefficient.Text = data.dMudCoefficient.ToString();
                txtDiameterAdd.Text = data.dDiameterAdd.ToString();
                txtStrength.Text = data.dStrength.ToString();
                txtC1.Text = data.dC1.ToString();
                txtC2.Text = data.dC2.ToString();

                txtDownWaterDepth.Text = data.dDownWaterDepth.ToString();
                txtWashDepth.Text = data.dWashDepth.ToString();
                txtStakeHeight.Text = data.dStakeHeight.ToString();
                txtStakeLength.Text = data.dStakeLength.ToString();

                // Setting Text on the DropDownList combo selects the item with that count, which
                // can already resize the grid through SelectedIndexChanged. The explicit
                // InitGridView calls make sure the row count matches either way.
                cboBoxSoilLayerNum.Text = data.iSoilLayerNum.ToString();
                InitGridView(dgViewSoilLayerDetail, cboBoxSoilLayerNum, arrayColumnNameSoil);
                cboBoxRockLayerNum.Text = data.iRockLayerNum.ToString();
                InitGridView(dgViewRockLayerDetail, cboBoxRockLayerNum, arrayColumnNameRock);

                // Rows are filled only up to the file's layer counts, and only the columns of the
                // current pile type are read. For example, a support file restores only height and
                // friction for each soil layer.
                for (int i = 0; i < data.iSoilLayerNum; i++)
                {
                    dgViewSoilLayerDetail.Rows[i].Cells[1].Value = data.dtSoilArray[i].m_dHeigh;

                    if (rdoBtnHit.Checked)
                    {
                        dgViewSoilLayerDetail.Rows[i].Cells[2].Value = data.dtSoilArray[i].m_dCarry;
                        dgViewSoilLayerDetail.Rows[i].Cells[3].Value = data.dtSoilArray[i].m_dFriction;
                        dgViewSoilLayerDetail.Rows[i].Cells[4].Value = data.dtSoilArray[i].m_dAi;
                        dgViewSoilLayerDetail.Rows[i].Cells[5].Value = data.dtSoilArray[i].m_dAr;
                    }
                    else if (rdoBtnFill.Checked)
                    {
                        dgViewSoilLayerDetail.Rows[i].Cells[2].Value = data.dtSoilArray[i].m_dCarry;
                        dgViewSoilLayerDetail.Rows[i].Cells[3].Value = data.dtSoilArray[i].m_dFriction;
                        // 0 becomes 否 and any other byte becomes 是, matching the 1/0 written by
                        // InitSendPegData.
                        dgViewSoilLayerDetail.Rows[i].Cells[4].Value = data.dtSoilArray[i].m_bDank == 0 ? "否" : "是";
                        dgViewSoilLayerDetail.Rows[i].Cells[5].Value = data.dtSoilArray[i].m_dWeight;
                        dgViewSoilLayerDetail.Rows[i].Cells[6].Value = data.dtSoilArray[i].m_dAmend;
                        dgViewSoilLayerDetail.Rows[i].Cells[7].Value = data.dtSoilArray[i].m_dDevol;
                    }
                    else if (rdoBtnSupport.Checked)
                    {
                        dgViewSoilLayerDetail.Rows[i].Cells[2].Value = data.dtSoilArray[i].m_dFriction;
                    }

                }
                for (int i = 0; i < data.iRockLayerNum; i++)
                {
                    dgViewRockLayerDetail.Rows[i].Cells[1].Value = data.dtRockArray[i].m_dHeigh;
                    dgViewRockLayerDetail.Rows[i].Cells[2].Value = data.dtRockArray[i].m_dC1;
                    dgViewRockLayerDetail.Rows[i].Cells[3].Value = data.dtRockArray[i].m_dC2;
                    dgViewRockLayerDetail.Rows[i].Cells[4].Value = data.dtRockArray[i].m_dFrk;
                }

            }
            catch (System.Exception xe)
            {
                Common.Common.MsgBoxError("参数文件解析失败！" + xe.ToString());
                return;
            }
        }

        //初始化发送的结构体信息
        public ClientPileData InitSendPegData()
        {
            // Used by both btnSave_Click and BtnCount_Click, so a saved file holds exactly the
            // same data as a compute request.
            ClientPileData dtSend = new ClientPileData();
            try
            {
                dtSend.dataVersion.uiVersion = GOLD_SOFT_VERSION;
                dtSend.dataVersion.uiOSBit = GOLD_OS_VERSION;
                dtSend.dStakeTop = double.Parse(txtStakeTop.Text.Trim());
                // Starts as hit (0) and is overridden when fill (1) or support (2) is checked.
                dtSend.iStakeType = 0;
                if (rdoBtnFill.Checked)
                {
                    dtSend.iStakeType = 1;
                }
                else if (rdoBtnSupport.Checked)
                {
                    dtSend.iStakeType = 2;
                }
                // Index 0 maps to kPSCicle and any other index to kPSRectangle.
                dtSend.ePileSect = cboBoxShape.SelectedIndex == 0 ? PileSection.kPSCicle : PileSection.kPSRectangle;
                dtSend.dDiameter = double.Parse(txtDiameter.Text.Trim());
                // Always 2.0 and 3.0, the same values InitData puts in txtvertical and
                // txthorizontal; those boxes are never read because InitState keeps them disabled.
                dtSend.dVertical = 2.0;
                dtSend.dHorizontal = 3.0;
                dtSend.dStakeContent = double.Parse(txtStakeContent.Text.Trim());
                dtSend.dWaterProportion = double.Parse(txtWaterProportion.Text.Trim());
                // Only fill takes the mud coefficient and diameter increase from the text boxes, and
                // only support the strength, C1 and C2. Otherwise the values InitData puts in the
                // boxes are sent: 0.7, 0.03, 30000, 0.5 and 0.04.
                if (rdoBtnHit.Checked)
                {
                    dtSend.dMudCoefficient = 0.7;
                    dtSend.dDiameterAdd = 0.03;
                    dtSend.dStrength = 30000;
                    dtSend.dC1 = 0.5;
                    dtSend.dC2 = 0.04;
                }
                else if (rdoBtnFill.Checked)
                {
                    dtSend.dMudCoefficient = Convert.ToDouble(txtMudCoefficient.Text.Trim());
                    dtSend.dDiameterAdd = Convert.ToDouble(txtDiameterAdd.Text.Trim());
                    dtSend.dStrength = 30000;
                    dtSend.dC1 = 0.5;
                    dtSend.dC2 = 0.04;
                }
                else
                {
                    dtSend.dMudCoefficient = 0.7;
                    dtSend.dDiameterAdd = 0.03;
                    dtSend.dStrength = Convert.ToDouble(txtStrength.Text.Trim());
                    dtSend.dC1 = Convert.ToDouble(txtC1.Text.Trim());
                    dtSend.dC2 = Convert.ToDouble(txtC2.Text.Trim());
                }
                
                dtSend.dDownWaterDepth = Convert.ToDouble(txtDownWaterDepth.Text.Trim());
                dtSend.dWashDepth = Convert.ToDouble(txtWashDepth.Text.Trim());
                dtSend.dStakeHeight = Convert.ToDouble(txtStakeHeight.Text.Trim());
                dtSend.dStakeLength = Convert.ToDouble(txtStakeLength.Text.Trim());
                // Counts come from the combo text, not from the grid, so they match the rows only
                // while the combo and the grid agree.
                dtSend.iSoilLayerNum = Convert.ToInt32(cboBoxSoilLayerNum.Text.Trim());
                dtSend.iRockLayerNum = Convert.ToInt32(cboBoxRockLayerNum.Text.Trim());
                // The array always has IN_PILE_MAX_SOIL_COUNT entries. Only the first Rows.Count
                // entries are set, and the rest keep default values.
                dtSend.dtSoilArray = new CInPileSoil[IN_PILE_MAX_SOIL_COUNT];
                // Each row has every cell read and parsed. A cell emptied by the user gives a null
                // Value, and the resulting exception goes to the catch below.
                for (int i = 0; i < dgViewSoilLayerDetail.Rows.Count; i++)
                {
                    dtSend.dtSoilArray[i].m_dHeigh = Convert.ToDouble(dgViewSoilLayerDetail.Rows[i].Cells[1].Value.ToString());
                    if (rdoBtnHit.Checked)
                    {
                        dtSend.dtSoilArray[i].m_dCarry = Convert.ToDouble(dgViewSoilLayerDetail.Rows[i].Cells[2].Value.ToString());
                        dtSend.dtSoilArray[i].m_dFriction = Convert.ToDouble(dgViewSoilLayerDetail.Rows[i].Cells[3].Value.ToString());
                        dtSend.dtSoilArray[i].m_dAi = Convert.ToDouble(dgViewSoilLayerDetail.Rows[i].Cells[4].Value.ToString());
                        dtSend.dtSoilArray[i].m_dAr = Convert.ToDouble(dgViewSoilLayerDetail.Rows[i].Cells[5].Value.ToString());
                    }
                    else if (rdoBtnFill.Checked)
                    {
                        dtSend.dtSoilArray[i].m_dCarry = Convert.ToDouble(dgViewSoilLayerDetail.Rows[i].Cells[2].Value.ToString());
                        dtSend.dtSoilArray[i].m_dFriction = Convert.ToDouble(dgViewSoilLayerDetail.Rows[i].Cells[3].Value.ToString());
                        // Anything other than exactly 是 is stored as 0.
                        dtSend.dtSoilArray[i].m_bDank = (byte)(dgViewSoilLayerDetail.Rows[i].Cells[4].Value.ToString().Equals("是") ? 1 : 0);
                        dtSend.dtSoilArray[i].m_dWeight = Convert.ToDouble(dgViewSoilLayerDetail.Rows[i].Cells[5].Value.ToString());
                        dtSend.dtSoilArray[i].m_dAmend = Convert.ToDouble(dgViewSoilLayerDetail.Rows[i].Cells[6].Value.ToString());
                        dtSend.dtSoilArray[i].m_dDevol = Convert.ToDouble(dgViewSoilLayerDetail.Rows[i].Cells[7].Value.ToString());
                    }

                    else if (rdoBtnSupport.Checked)
                    {
                        dtSend.dtSoilArray[i].m_dFriction = Convert.ToDouble(dgViewSoilLayerDetail.Rows[i].Cells[2].Value.ToString());
                    }
                }
                    

                // Rock rows are read even outside the support state. In hit and fill the rock grid
                // has no rows, so the array stays at defaults.
                dtSend.dtRockArray = new CInPileRock[IN_PILE_MAX_SOIL_COUNT];
                for (int i = 0; i < dgViewRockLayerDetail.Rows.Count; i++)
                {
                    dtSend.dtRockArray[i].m_dHeigh = Convert.ToDouble(dgViewRockLayerDetail.Rows[i].Cells[1].Value.ToString());
                    dtSend.dtRockArray[i].m_dC1 = Convert.ToDouble(dgViewRockLayerDetail.Rows[i].Cells[2].Value.ToString());
                    dtSend.dtRockArray[i].m_dC2 = Convert.ToDouble(dgViewRockLayerDetail.Rows[i].Cells[3].Value.ToString());
                    dtSend.dtRockArray[i].m_dFrk = Convert.ToDouble(dgViewRockLayerDetail.Rows[i].Cells[4].Value.ToString());
                }
            }
            catch (System.Exception)
            {
                // Parse errors are shown here and passed on, so callers such as btnSave_Click
                // neither save nor send the partly filled object.
                Common.Common.MsgBoxError("初始化结构体异常！");
                throw;
            }

            return dtSend;
        }

        public bool validateCountParam()
        {


            // Only the support type needs rock layers. InitState starts it at one, but the user
            // can still choose 0.
            if (rdoBtnSupport.Checked)
            {
                if (cboBoxRockLayerNum.Text.Equals("0"))
                {
                    Common.Common.MsgBoxError("支撑桩下不允许岩层为空！");
                    return false;
                }
            }

            return true;
        }

        private void BtnCount_Click(object sender, EventArgs e)
        {
            if (!validateCountParam())
            {
                return;
            }

            //报文发送至COM
            try
            {
                ClientPileData dtSend = this.InitSendPegData();
                // The struct is serialized to bytes starting at offset 0 of the buffer. The bytes
                // are then reinterpreted as sbyte for the DirectCompute signature.
                byte[] paraData = Common.Common.StructToBytes(dtSend, 0);

                int iCoreNum=int.Parse(txtThread.Text.Trim());

                // dstLength starts at the 24-byte buffer size and is passed by ref together with
                // the buffer.
                sbyte[] dstData = new sbyte[24];
                int dstLength = 24;

                int err = 0;
                sbyte[] strData = new sbyte[512];

                sbyte[] paraData_sbyte = byteToSbyte(paraData);
                // Each buffer is passed as a ref to its first element, together with its length.
                // err and the 512-byte strData carry any failure code and message back, and
                // dstLength the size written.
                RDScom.DirectCompute(1203, 1, ref paraData_sbyte[0], paraData_sbyte.Length, ref dstData[0], ref dstLength, ref err, ref strData[0]);
                // The message bytes are decoded with Encoding.Default, the system's ANSI code
                // page.
                string strInfo = System.Text.Encoding.Default.GetString(SbyteToByte(strData));
                if (err != 0)
                {
                    // Any nonzero err stops here, without opening the result window or changing
                    // txtGetResult.
                    Common.Common.MsgBoxRDSError(err, strInfo);
                    return;
                }
                else
                {
                    // ReturnPileData is read from the start of dstData, whatever length came back
                    // in dstLength.
                    ReturnPileData returnData = (ReturnPileData)Common.Common.BytesToStruct(SbyteToByte(dstData), 0, typeof(ReturnPileData));
                    frmShowResult showResult = new frmShowResult();
                    // The text is built from both the returned data and the request, so the input
                    // values can be shown next to the result.
                    showResult.strShow = PEGClass.popShowResult(returnData, dtSend);
                    showResult.ShowDialog();
                    // Set only after the result window closes. F3 gives three decimals, so 31.25
                    // is shown as 31.250.
                    txtGetResult.Text = returnData.dDepth.ToString("F3");
                }
            }
            catch (Exception xe)
            {
                // A parse failure in InitSendPegData shows its own message first, then this catch
                // shows the exception text.
                Common.Common.MsgBoxError(xe.ToString());
                return;
            }
        }

        private void frmBridge_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and keeps the form open.
            if (Common.Common.MsgBoxAlert("确认退出本程序?") == EvroRen.WELNOBEXMessageBox.MessageBoxResult.No)
            {
                e.Cancel = true;
                return;
            }
                e.Cancel = false;
                Dispose();
                Application.Exit();
            

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Answering No leaves the program running.
            if (Common.Common.MsgBoxAlert("确认退出本程序?") == EvroRen.WELNOBEXMessageBox.MessageBoxResult.No)
            {                
                return;
            }
            Dispose();
            Application.Exit();          
        }

        private void lklbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(strURL);
        }

        /// <summary>
        /// Reinterprets each byte as a signed value with the same bit pattern. Values above 127 are
        /// shifted down by 256, so 200 becomes -56 and 127 stays 127.
        /// </summary>
        public sbyte[] byteToSbyte(byte[] byteIn)
        {
            sbyte[] sbyteOut = new sbyte[byteIn.Length];
            for(int i=0;i<byteIn.Length;i++)
            {
                if (byteIn[i] > 127)
                {
                    sbyteOut[i] = (sbyte)(byteIn[i] - 256);
                }
                else
                {
                    sbyteOut[i] = (sbyte)byteIn[i];
                }
            }
            return sbyteOut;
        }

        /// <summary>
        /// The reverse of byteToSbyte. In C#'s default unchecked context the cast keeps the bits,
        /// so -56 becomes 200 again.
        /// </summary>
        public byte[] SbyteToByte(sbyte[] sbyteIn)
        {
            byte[] byteOut = new byte[sbyteIn.Length];
            for(int i=0;i<sbyteIn.Length;i++)
            {
                byteOut[i] = (byte)sbyteIn[i];
            }

            return byteOut;
        }

        //表格的复制按钮
        private void btnSoilDgvCopy_Click(object sender, EventArgs e)
        {
            // Selects all cells first, so the copy always takes the whole table rather than the
            // user's current selection.
            dgViewSoilLayerDetail.SelectAll();
            GridViewOperate.CopyDataGridView(dgViewSoilLayerDetail);
        }

        //粘贴按钮
        private void btnSoilDgvPaste_Click(object sender, EventArgs e)
        {
            int iRowNum = 0;
            // Pastes the clipboard text into the grid and reports the resulting number of rows in
            // iRowNum.
            GridViewOperate.AddDataGridView(dgViewSoilLayerDetail, Clipboard.GetText(), true, true, out iRowNum);
            GridViewOperate.initDataGridViewStyle(dgViewSoilLayerDetail);
            // Soil items start at 1, so 4 pasted rows select index 3, which is the item 4. That
            // fires InitGridView, which finds the row count already matching and changes nothing.
            cboBoxSoilLayerNum.SelectedIndex = iRowNum - 1;
        }

        /// <summary>
        /// 展开或折叠控件
        /// </summary>
        public void expandFoldControl(Control control, int maxHeight, int normalHeight)
        {
            // The heights are the designer's, scaled as the form was for its font (designed at 12
            // pixels a line).
            maxHeight = (int)(maxHeight * CurrentAutoScaleDimensions.Height / 12);
            normalHeight = (int)(normalHeight * CurrentAutoScaleDimensions.Height / 12);
            // Any height other than normalHeight counts as expanded and collapses back.
            // BringToFront matters because groupBoxSoil starts at y=177 and reaches 477 at height
            // 300, covering groupBoxRock at y=327.
            if (control.Height == normalHeight)
            {
                control.Height = maxHeight;
                control.BringToFront();
            }
            else
            {
                control.Height = normalHeight;
            }
        }

        //岩层表格复制
        private void btnRockDgvCopy_Click(object sender, EventArgs e)
        {
            dgViewRockLayerDetail.SelectAll();
            GridViewOperate.CopyDataGridView(dgViewRockLayerDetail);
        }

        //岩层表格粘贴
        private void btnRockDgvPaste_Click(object sender, EventArgs e)
        {
            int iRowNum = 0;
            GridViewOperate.AddDataGridView(dgViewRockLayerDetail, Clipboard.GetText(), true, true, out iRowNum);
            GridViewOperate.initDataGridViewStyle(dgViewRockLayerDetail);
            // Rock items start at 0, so the index equals the row count.
            cboBoxRockLayerNum.SelectedIndex = iRowNum;
        }

        //岩层折叠按钮
        private void btnRockExpand_Click(object sender, EventArgs e)
        {
            // The designer height is 144 and the expanded height 300. With a font scale of 15
            // pixels a line, these become 180 and 375. The button text toggles on its own, so text
            // and height stay paired only because both start collapsed.
            expandFoldControl(groupBoxRock, 300, 144);
            if (btnRockExpand.Text.Equals("折叠"))
            {
                btnRockExpand.Text = "展开";
            }
            else
            {
                btnRockExpand.Text = "折叠";
            }
        }

        //土层折叠按钮
        private void btnSoilExpand_Click(object sender, EventArgs e)
        {
            // groupBoxSoil starts at the same designer height of 144 as groupBoxRock, so the same
            // pair of heights toggles it.
            expandFoldControl(groupBoxSoil, 300, 144);
            if (btnSoilExpand.Text.Equals("折叠"))
            {
                btnSoilExpand.Text = "展开";
            }
            else
            {
                btnSoilExpand.Text = "折叠";
            }
        }

        private void dgViewSoilLayerDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // In the fill state, double-clicking a permeability cell flips it between 是 and 否.
            // RowIndex >= 0 excludes the column header row. dgViewLayerDetail_CellMouseDoubleClick
            // skips BeginEdit for this cell, so the toggle is the only way to change it.
            if (e.ColumnIndex == 4 && e.RowIndex >= 0 && rdoBtnFill.Checked)
            {
                if (dgViewSoilLayerDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.Equals("是"))
                {
                    dgViewSoilLayerDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "否";
                }
                else
                    dgViewSoilLayerDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "是";
            }
        }

        private void dgViewSoilLayerDetail_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Mono begins an edit on a mouse-down in the current cell; in fill state column 4 is not edited as text.
            if (e.ColumnIndex == 4 && rdoBtnFill.Checked)
            {
                // Cancelling here stops any edit of the permeability cell, so it keeps only the 是
                // or 否 values that InitSendPegData reads.
                e.Cancel = true;
            }
        }
    }
}
