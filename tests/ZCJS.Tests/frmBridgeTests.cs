/*
 * Exercises the pile-length form frmBridge through its own controls. Each test gets a new shown
 * form, and its file dialogs start in a fresh temporary folder. Get looks controls up by name and
 * Click presses buttons and radio buttons. Every modal dialog a click opens is answered through
 * Ui.Answer, so message boxes, the calculation report and file dialogs never block, and Calculate
 * gathers what the single dialog after BtnCount shows. ProgramTests runs the program's entry
 * point, and a bare frmBridge, each on an STA thread of its own, and reaches their controls
 * through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using WELNOBEX.ClientHome.PEGModel;
using Xunit;
using ZCJS;

/// <summary>
/// The pile-length program's jobs, through frmBridge as the program joins it.
/// </summary>
public class frmBridgeTests : IDisposable
{
    /// <summary>
    /// Created along with the test instance. It is shown only in the constructor, after the
    /// dialogs' folders have been set.
    /// </summary>
    private readonly frmBridge form = new frmBridge();
    private readonly string folder = Path.Combine(Path.GetTempPath(), "zcjs-" + Guid.NewGuid().ToString("N"));

    public frmBridgeTests()
    {
        Directory.CreateDirectory(folder);
        // Mono's file dialogs otherwise open in the last folder used, which an earlier test has deleted.
        foreach (string dialog in new[] { "ofdZC", "sfdZC" })
        {
            ((FileDialog)typeof(frmBridge).GetField(dialog, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).InitialDirectory = folder;
        }
        // Show raises the form's Load, and DoEvents lets queued work finish before a test reads
        // the defaults.
        form.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(folder, true);
    }

    private T Get<T>(string name) where T : Control
    {
        return Ui.Find<T>(form, name);
    }

    private DataGridView Soil { get { return Get<DataGridView>("dgViewSoilLayerDetail"); } }
    private DataGridView Rock { get { return Get<DataGridView>("dgViewRockLayerDetail"); } }

    /// <summary>
    /// RadioButton.PerformClick checks the button and raises its handlers. Any other named control
    /// must be an IButtonControl, or the cast throws.
    /// </summary>
    private void Click(string button)
    {
        RadioButton radio = Get<Control>(button) as RadioButton;
        if (radio != null) radio.PerformClick();
        else ((IButtonControl)Get<Control>(button)).PerformClick();
    }

    private string[] Row(DataGridView grid, int row)
    {
        // Convert.ToString turns a null cell into an empty string, so rows compare as arrays of
        // text.
        return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
    }

    private List<string> Calculate()
    {
        List<string> shown = new List<string>();
        // Exactly one dialog is expected, either the report or an error. Its text is recorded and
        // then the dialog is closed.
        Ui.Answer(() => Click("BtnCount"), Ui.Close(shown));
        return shown;
    }

    [Fact]
    public void PileTypeRebuildsTheGridsAndFillResetsEveryField()
    {
        Click("rdoBtnHit");
        // Each pile type rebuilds both grids. Hit gives six soil columns and no rock columns.
        // Support gives three soil columns, five rock columns and one rock row. Fill gives eight
        // soil columns and none for rock.
        Assert.Equal(new[] { 6, 0 }, new[] { Soil.Columns.Count, Rock.Columns.Count });
        Assert.False(Get<TextBox>("txtMudCoefficient").Enabled);

        Click("rdoBtnSupport");
        Assert.Equal(new[] { 3, 5, 1 }, new[] { Soil.Columns.Count, Rock.Columns.Count, Rock.Rows.Count });
        Assert.True(Get<TextBox>("txtStrength").Enabled);
        Assert.True(Get<ComboBox>("cboBoxRockLayerNum").Enabled);

        // Choosing fill resets the fields, so a pile load changed to 1000 returns to 2500, and the
        // enabled states of mud coefficient and strength swap.
        Get<TextBox>("txtStakeTop").Text = "1000";
        Click("rdoBtnFill");
        Assert.Equal(new[] { 8, 0 }, new[] { Soil.Columns.Count, Rock.Columns.Count });
        Assert.Equal("2500", Get<TextBox>("txtStakeTop").Text);
        Assert.True(Get<TextBox>("txtMudCoefficient").Enabled);
        Assert.False(Get<TextBox>("txtStrength").Enabled);
    }

    [Fact]
    public void LayerCountsResizeTheGridsAndKeepTheRowsAbove()
    {
        // A value set in row 0 must survive both growing and shrinking, so resizing adds or
        // removes rows only at the end.
        Soil.Rows[0].Cells[1].Value = "7";
        // Soil index 2 gives three rows, and rock index 3 also gives three, so the soil items
        // start at 1 and the rock items at 0. New rows carry default values and a label numbered
        // by row.
        Get<ComboBox>("cboBoxSoilLayerNum").SelectedIndex = 2;
        Assert.Equal(3, Soil.Rows.Count);
        Assert.Equal("7", Soil.Rows[0].Cells[1].Value);
        Assert.Equal(new[] { "第3层", "3.5", "200", "60", "是", "18.5", "2", "1" }, Row(Soil, 2));
        Get<ComboBox>("cboBoxSoilLayerNum").SelectedIndex = 1;
        Assert.Equal(2, Soil.Rows.Count);
        Assert.Equal("7", Soil.Rows[0].Cells[1].Value);

        Click("rdoBtnSupport");
        Get<ComboBox>("cboBoxRockLayerNum").SelectedIndex = 3;
        Assert.Equal(3, Rock.Rows.Count);
        Assert.Equal(new[] { "第3层", "3.5", "0.5", "0.04", "12" }, Row(Rock, 2));
    }

    [Fact]
    public void DoubleClickEditsACellAndTogglesPermeability()
    {
        Soil.CurrentCell = Soil.Rows[0].Cells[1];
        // The handler is protected and is raised by reflection. The arguments name column 1 of row
        // 0, matching CurrentCell, and there the double-click opens the cell for editing.
        Ui.Call(Soil, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(1, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));
        Assert.True(Soil.IsCurrentCellInEditMode);
        Soil.EndEdit();

        Soil.CurrentCell = Soil.Rows[0].Cells[4];
        // On column 4 a double-click does not open an edit.
        Ui.Call(Soil, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(4, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));
        Assert.False(Soil.IsCurrentCellInEditMode);
        // A double-click is two mouse-downs, then the double-click event; moving to another cell commits any open edit.
        Rectangle cell = Soil.GetCellDisplayRectangle(4, 0, false);
        MouseEventArgs down = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
        Ui.Call(Soil, "OnMouseDown", down);
        Ui.Call(Soil, "OnMouseDown", down);
        Assert.False(Soil.IsCurrentCellInEditMode);
        // The two mouse-downs alone leave the cell closed. The double-click toggles 是 to 否, and
        // moving the current cell commits it before the value is read.
        Ui.Call(Soil, "OnCellDoubleClick", new DataGridViewCellEventArgs(4, 0));
        Soil.CurrentCell = Soil.Rows[0].Cells[1];
        Assert.Equal("否", Soil.Rows[0].Cells[4].Value);
    }

    [Fact]
    public void LeavingANumericBoxChecksItsText()
    {
        List<string> shown = new List<string>();
        TextBox load = Get<TextBox>("txtStakeTop");
        load.Focus();
        load.Text = "12a";
        // Moving focus raises Leave on the pile-load box. Its check shows a message and puts focus
        // back, first for the letter in 12a.
        Ui.Answer(() => Get<TextBox>("txtDiameter").Focus(), Ui.Click("确定", shown));
        Assert.Same(load, form.ActiveControl);

        // 50001 is one past the 50000 limit, so a well-formed number is refused too.
        load.Text = "50001";
        Ui.Answer(() => Get<TextBox>("txtDiameter").Focus(), Ui.Click("确定", shown));
        Assert.Same(load, form.ActiveControl);
        Assert.Equal(new[] { "请输入11位以内的数字格式!", "不支持桩顶作用力大于50000！" }, shown);
    }

    [Theory]
    [InlineData("rdoBtnHit", "100", "桩基非嵌岩打入桩沉桩桩长计算", "4.400")]
    [InlineData("rdoBtnFill", "300", "非嵌岩钻(挖)孔灌注桩单桩轴向受压桩长计算", "4.400")]
    [InlineData("rdoBtnSupport", "2500", "嵌岩桩或支撑桩单桩轴向受压桩长计算", "28.100")]
    public void CalculateShowsTheReportAndTheLength(string pileType, string load, string title, string length)
    {
        // Hit at load 100 and fill at 300 both give 4.400. Support at 2500, with its single
        // default rock row, gives 28.100. The report carries the length as :length(米), and
        // txtGetResult carries the same value.
        Click(pileType);
        Get<TextBox>("txtStakeTop").Text = load;
        string report = Calculate().Single();
        Assert.Contains(title, report);
        Assert.Contains(":" + length + "(米)", report);
        Assert.Equal(length, Get<TextBox>("txtGetResult").Text);
    }

    [Fact]
    public void CalculateRefusesSocketedPilesWithoutRockAndShowsTheServiceError()
    {
        // With the defaults (a fill pile, no rock) the calculation's error comes back as its code
        // and message on separate lines, and the result box stays empty.
        string error = Calculate().Single();
        Assert.StartsWith("错误编码：3\n错误信息：", error);
        Assert.Equal("", Get<TextBox>("txtGetResult").Text);

        Click("rdoBtnSupport");
        Get<ComboBox>("cboBoxRockLayerNum").SelectedIndex = 0;
        // A support pile with zero rock layers is refused by the form itself, with one message.
        Assert.Equal(new[] { "支撑桩下不允许岩层为空！" }, Calculate());

        // Text that is not a number stops the calculation before anything is sent.
        Get<ComboBox>("cboBoxRockLayerNum").SelectedIndex = 1;
        // A non-number in the soil grid leads to two dialogs in turn: first the structure message,
        // then one whose text names FormatException.
        Soil.Rows[0].Cells[1].Value = "abc";
        List<string> shown = new List<string>();
        Ui.Answer(() => Click("BtnCount"), Ui.Close(shown), Ui.Close(shown));
        Assert.Equal("初始化结构体异常！", shown[0]);
        Assert.Contains("FormatException", shown[1]);
    }

    [Fact]
    public void SaveWritesTheParametersToAFile()
    {
        // The save writes a PEGClass.ClientPileData with BinaryFormatter, so reading it back the
        // same way checks the stored values: load 1234, iStakeType 1 for the default fill pile,
        // and height 3.5 from the first soil row.
        string path = Path.Combine(folder, "saved.zc");
        Get<TextBox>("txtStakeTop").Text = "1234";
        Ui.Answer(() => Click("btnSave"), Ui.File(path));
        PEGClass.ClientPileData saved;
        using (Stream stream = File.OpenRead(path))
        {
            saved = (PEGClass.ClientPileData)new BinaryFormatter().Deserialize(stream);
        }
        Assert.Equal(1234, saved.dStakeTop);
        Assert.Equal(1, saved.iStakeType);
        Assert.Equal(3.5, saved.dtSoilArray[0].m_dHeigh);
        Assert.Contains("保存成功", Get<Label>("lblMsg").Text);

        string bad = Path.Combine(folder, "bad.zc");
        Soil.Rows[0].Cells[1].Value = "abc";
        List<string> shown = new List<string>();
        // With bad grid text the file dialog is still answered, two message boxes follow, and no
        // file is left at the chosen path.
        Ui.Answer(() => Click("btnSave"), Ui.File(bad), Ui.Click("确定", shown), Ui.Click("确定", shown));
        Assert.Equal("初始化结构体异常！", shown[0]);
        Assert.StartsWith("文件保存时出现错误！", shown[1]);
        Assert.False(File.Exists(bad));
    }

    [Theory]
    [InlineData("rdoBtnHit")]
    [InlineData("rdoBtnFill")]
    [InlineData("rdoBtnSupport")]
    public void OpenReadsASavedFileBack(string pileType)
    {
        // Values move away from the defaults, then the form is saved, reset with btnReset and
        // reopened, and every changed value must come back. Soil index 1 gives two rows. For
        // support, rock index 2 gives two rows, which is the count expected after reopening, with
        // their values and C1.
        string path = Path.Combine(folder, "round.zc");
        Click(pileType);
        Get<TextBox>("txtStakeTop").Text = "1800";
        Get<TextBox>("txtWashDepth").Text = "1.5";
        Get<ComboBox>("cboBoxSoilLayerNum").SelectedIndex = 1;
        Soil.Rows[1].Cells[2].Value = "77";
        if (pileType == "rdoBtnSupport")
        {
            Get<ComboBox>("cboBoxRockLayerNum").SelectedIndex = 2;
            Rock.Rows[1].Cells[4].Value = "9";
            Get<TextBox>("txtC1").Text = "0.6";
        }
        string[][] before = { Row(Soil, 0), Row(Soil, 1) };
        Ui.Answer(() => Click("btnSave"), Ui.File(path));

        Click("btnReset");
        Ui.Answer(() => Click("btnOpen"), Ui.File(path));

        Assert.True(Get<RadioButton>(pileType).Checked);
        Assert.Equal("1800", Get<TextBox>("txtStakeTop").Text);
        Assert.Equal("1.5", Get<TextBox>("txtWashDepth").Text);
        Assert.Equal(before, new[] { Row(Soil, 0), Row(Soil, 1) });
        Assert.Equal(pileType == "rdoBtnSupport" ? 2 : 0, Rock.Rows.Count);
        if (pileType == "rdoBtnSupport")
        {
            Assert.Equal("9", Row(Rock, 1)[4]);
            Assert.Equal("0.6", Get<TextBox>("txtC1").Text);
        }
        Assert.Contains("加载成功", Get<Label>("lblMsg").Text);
    }

    [Fact]
    public void OpenRefusesFilesOfAnotherVersionOrWithForeignTypes()
    {
        // The first file is a valid ClientPileData whose version bytes are 99 followed by zeros,
        // and it is refused as a version mismatch. The second holds an ArrayList, refused with its
        // type named. Neither open may change the form, so the load stays at 2500.
        PEGClass.ClientPileData other = new PEGClass.ClientPileData();
        other.dataVersion.uiVersion = new byte[] { 99, 0, 0, 0, 0, 0, 0, 0 };
        other.dStakeTop = 1;
        string version = Path.Combine(folder, "version.zc");
        string foreign = Path.Combine(folder, "foreign.zc");
        using (Stream stream = File.Create(version)) new BinaryFormatter().Serialize(stream, other);
        using (Stream stream = File.Create(foreign)) new BinaryFormatter().Serialize(stream, new System.Collections.ArrayList { 1 });

        List<string> shown = new List<string>();
        Ui.Answer(() => Click("btnOpen"), Ui.File(version), Ui.Click("确定", shown));
        Ui.Answer(() => Click("btnOpen"), Ui.File(foreign), Ui.Click("确定", shown));
        Assert.Equal("文件版本与程序版本不匹配！", shown[0]);
        Assert.StartsWith("文件打开或读取错误！", shown[1]);
        Assert.Contains("不支持的文件内容类型：System.Collections.ArrayList", shown[1]);
        Assert.Equal("2500", Get<TextBox>("txtStakeTop").Text);
    }

    [Fact]
    public void NewRestoresTheDefaults()
    {
        Click("rdoBtnSupport");
        Get<TextBox>("txtStakeTop").Text = "1000";
        Get<TextBox>("txtDiameter").Text = "2";
        // Reset returns to the fill pile and its defaults, rebuilding the grids with fill's eight
        // soil columns.
        Click("btnReset");
        Assert.True(Get<RadioButton>("rdoBtnFill").Checked);
        Assert.Equal(new[] { "2500", "1.2", "1", "0" }, new[] { Get<TextBox>("txtStakeTop").Text, Get<TextBox>("txtDiameter").Text, Get<ComboBox>("cboBoxSoilLayerNum").Text, Get<ComboBox>("cboBoxRockLayerNum").Text });
        Assert.Equal(new[] { 8, 0 }, new[] { Soil.Columns.Count, Rock.Columns.Count });
    }

    [Fact]
    public void CopyAndPasteGoThroughTheClipboard()
    {
        // Copy places the rows on the clipboard as tab-separated text, one line per row. Pasting
        // two soil rows or three rock rows sets the layer-count combo to that number and fills the
        // rows in order.
        Click("btnSoilDgvCopy");
        Assert.Contains("第1层\t3.5\t200\t60\t是\t18.5\t2\t1", Clipboard.GetText());
        Clipboard.SetText("第1层\t1\t100\t50\t否\t17\t1.5\t0.8\r\n第2层\t2\t300\t70\t是\t19\t2.5\t0.9\r\n");
        Click("btnSoilDgvPaste");
        Assert.Equal("2", Get<ComboBox>("cboBoxSoilLayerNum").Text);
        Assert.Equal(new[] { "第2层", "2", "300", "70", "是", "19", "2.5", "0.9" }, Row(Soil, 1));

        Click("rdoBtnSupport");
        Click("btnRockDgvCopy");
        Assert.Contains("第1层\t3.5\t0.5\t0.04\t12", Clipboard.GetText());
        Clipboard.SetText("第1层\t1\t0.5\t0.04\t10\r\n第2层\t2\t0.6\t0.05\t11\r\n第3层\t3\t0.7\t0.06\t12\r\n");
        Click("btnRockDgvPaste");
        Assert.Equal("3", Get<ComboBox>("cboBoxRockLayerNum").Text);
        Assert.Equal(3, Rock.Rows.Count);
        Assert.Equal(new[] { "第3层", "3", "0.7", "0.06", "12" }, Row(Rock, 2));
    }

    [Fact]
    public void ExpandAndFoldFollowTheButtons()
    {
        // Expanding computes height*300/144 in integer arithmetic, multiplying first, so a folded
        // height of 144 becomes 300. Folding restores the exact folded height, and each button's
        // text switches with it.
        int folded = Get<GroupBox>("groupBoxSoil").Height;
        Click("btnSoilExpand");
        Click("btnRockExpand");
        Assert.Equal(new[] { folded * 300 / 144, folded * 300 / 144 }, new[] { Get<GroupBox>("groupBoxSoil").Height, Get<GroupBox>("groupBoxRock").Height });
        Assert.Equal(new[] { "折叠", "折叠" }, new[] { Get<Button>("btnSoilExpand").Text, Get<Button>("btnRockExpand").Text });
        Click("btnSoilExpand");
        Click("btnRockExpand");
        Assert.Equal(new[] { folded, folded }, new[] { Get<GroupBox>("groupBoxSoil").Height, Get<GroupBox>("groupBoxRock").Height });
        Assert.Equal(new[] { "展开", "展开" }, new[] { Get<Button>("btnSoilExpand").Text, Get<Button>("btnRockExpand").Text });
    }
}

/// <summary>
/// The program's start and end, each in a message loop of its own thread as Program.Main runs it. No other
/// frmBridge may be open meanwhile: Application.Exit closes every open form.
/// </summary>
public class ProgramTests
{
    private static Thread RunOnOwnThread(Action run)
    {
        // Windows Forms needs an STA thread for its message loop. The caller joins the returned
        // thread to see that the program ended.
        Thread thread = new Thread(() => run());
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return thread;
    }

    private static frmBridge WaitForMainWindow()
    {
        frmBridge found = null;
        // Polls every 20 ms, up to 500 times (about ten seconds), for a shown frmBridge that has a
        // handle.
        for (int i = 0; i < 500 && found == null; i++)
        {
            Thread.Sleep(20);
            found = Application.OpenForms.OfType<frmBridge>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
        }
        Assert.NotNull(found);
        // Returns once the message loop has handled what the start queued.
        found.Invoke(new Action(() => Application.DoEvents()));
        return found;
    }

    [Fact]
    public void StartOpensTheMainWindowWithItsDefaults()
    {
        // Main is a non-public static method of ZCJS.Program, found by reflection and invoked on
        // the program thread, so its message loop runs there.
        MethodInfo main = typeof(frmBridge).Assembly.GetType("ZCJS.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
        Thread program = RunOnOwnThread(() => main.Invoke(null, null));
        frmBridge started = WaitForMainWindow();
        string[] seen = null;
        // The controls belong to the program thread, so they are read inside Invoke, which returns
        // only once the values are set.
        started.Invoke(new Action(() =>
        {
            seen = new[]
            {
                Ui.Find<RadioButton>(started, "rdoBtnFill").Checked.ToString(), Ui.Find<ComboBox>(started, "cboBoxSoilLayerNum").Text,
                Ui.Find<ComboBox>(started, "cboBoxRockLayerNum").Text, Ui.Find<TextBox>(started, "txtStakeTop").Text,
                Ui.Find<DataGridView>(started, "dgViewSoilLayerDetail").Columns.Count + "x" + Ui.Find<DataGridView>(started, "dgViewSoilLayerDetail").Rows.Count,
                Ui.Find<DataGridView>(started, "dgViewRockLayerDetail").Columns.Count.ToString(),
            };
        }));
        Assert.Equal(new[] { "True", "1", "0", "2500", "8x1", "0" }, seen);

        // Closing asks for confirmation, so the answering has to run on the program thread through
        // BeginInvoke. Answering 确定 lets the form close and Main return.
        started.BeginInvoke(new Action(() => Ui.Answer(() => started.Close(), Ui.Click("确定"))));
        Assert.True(program.Join(10000));
    }

    [Fact]
    public void ExitAsksFirstAndCancelKeepsTheWindowOpen()
    {
        frmBridge running = null;
        // running is assigned before Application.Run shows the form, so it is set by the time
        // WaitForMainWindow finds the form.
        Thread program = RunOnOwnThread(() => { running = new frmBridge(); Application.Run(running); });
        WaitForMainWindow();
        List<string> asked = new List<string>();
        running.Invoke(new Action(() =>
        {
            // Cancel on the question from the exit button and on the one from Close both keep the
            // form open.
            Ui.Answer(() => Ui.Find<Button>(running, "btnExit").PerformClick(), Ui.Click("取消", asked));
            Ui.Answer(() => running.Close(), Ui.Click("取消", asked));
        }));
        // The program thread must still be running 300 ms later, because neither question was
        // accepted.
        Assert.False(program.Join(300));
        Assert.Equal(new[] { "确认退出本程序?", "确认退出本程序?" }, asked);

        running.BeginInvoke(new Action(() => Ui.Answer(() => Ui.Find<Button>(running, "btnExit").PerformClick(), Ui.Click("确定"))));
        Assert.True(program.Join(10000));
    }
}
