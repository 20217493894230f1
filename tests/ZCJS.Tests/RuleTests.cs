/*
 * These xUnit tests pin down the program's rules by calling its static helpers, the report builder
 * and the file-type binder directly and comparing exact results. The paste tests run
 * GridViewOperate.AddDataGridView on real grids; the test that uses a selection first puts its
 * grid on a shown form. Pile builds one fixed pile, and the report tests vary its type, section
 * and enlarged hole. The short-data case goes through Ui.Answer with Ui.Click for the 确定 button,
 * and it expects the list of shown texts to hold exactly one error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using WELNOBEX.ClientHome.PEGModel;
using Xunit;
using ZCJS;

/// <summary>
/// The rules the program's jobs rest on: the grid paste, the input check, the struct bytes, the report and
/// the file-type binder.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// Reads the grid back as text, row by row; Convert.ToString turns a null cell value into an
    /// empty string, so an empty cell compares as "".
    /// </summary>
    private static string[][] Cells(DataGridView grid)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();
    }

    [Fact]
    public void PasteIntoAGridWithoutSelectionAddsEveryCompleteRow()
    {
        using (DataGridView grid = new DataGridView { AllowUserToAddRows = false })
        {
            int rows;
            // The last line has no line break and is expected to be left out. The two rows come
            // from "a\tb" and "c", and the short row "c" is expected to get "*" in its missing
            // second cell.
            GridViewOperate.AddDataGridView(grid, "a\tb\r\nc\r\nleft out", true, true, out rows);
            Assert.Equal(2, rows);
            Assert.Equal(new[] { new[] { "a", "b" }, new[] { "c", "*" } }, Cells(grid));

            // The expected two rows show that the second paste replaces the earlier rows instead
            // of appending to them.
            GridViewOperate.AddDataGridView(grid, "c\r\na\tb\r\n", true, true, out rows);
            Assert.Equal(new[] { new[] { "c", "*" }, new[] { "a", "b" } }, Cells(grid));

            // Here, with the first flag false, a single line without a line break is expected to
            // count as a row. The grid widens to three columns, and the empty middle field stays
            // an empty cell.
            GridViewOperate.AddDataGridView(grid, "x\t\tz", false, true, out rows);
            Assert.Equal(1, rows);
            Assert.Equal(new[] { new[] { "x", "", "z" } }, Cells(grid));
        }
    }

    [Fact]
    public void PasteIntoASelectionFillsItFromItsTopLeftCorner()
    {
        using (Form form = new Form())
        {
            DataGridView grid = new DataGridView { AllowUserToAddRows = false, ColumnCount = 3 };
            form.Controls.Add(grid);
            form.Show();
            for (int i = 0; i < 3; i++) grid.Rows.Add("0", "0", "0");
            grid.ClearSelection();
            grid.Rows[1].Cells[1].Selected = true;
            grid.Rows[2].Cells[2].Selected = true;

            int rows;
            // The selection spans rows 1 to 2 and columns 1 to 2, so only that 2-by-2 block is
            // filled, starting from (1,1). The third field and the third line fall outside the
            // block and are dropped, and the empty field before r leaves its cell at 0.
            GridViewOperate.AddDataGridView(grid, "p\tq\tcut\r\n\tr\r\ncut\r\n", false, false, out rows);
            Assert.Equal(new[] { new[] { "0", "0", "0" }, new[] { "0", "p", "q" }, new[] { "0", "0", "r" } }, Cells(grid));
        }
    }

    /// <summary>
    /// The cases mark the edges: a leading sign, a leading dot and the empty string pass; a
    /// trailing dot or an exponent fails; eleven characters pass and twelve fail.
    /// </summary>
    [Theory]
    [InlineData("-12.5", true)]
    [InlineData(".5", true)]
    [InlineData("", true)]
    [InlineData("5.", false)]
    [InlineData("1e3", false)]
    [InlineData("12345678901", true)]
    [InlineData("123456789012", false)]
    public void CheckInputTakesNumbersOfAtMostElevenCharacters(string text, bool accepted)
    {
        Assert.Equal(accepted, Common.Common.CheckInput(text));
    }

    [Fact]
    public void StructBytesRoundTripAndShortDataIsRefused()
    {
        PEGClass.ReturnPileData sent = new PEGClass.ReturnPileData { dAxleStrength = 1.5, dBearingCapacity = 2.5, dDepth = 31.25 };
        byte[] bytes = Common.Common.StructToBytes(sent, 4);
        // The 28 bytes are the 4 leading bytes that were asked for, left at zero, plus 24 bytes
        // for the struct's three doubles; the round trip reads the struct back from offset 4.
        Assert.Equal(28, bytes.Length);
        Assert.Equal(new byte[4], bytes.Take(4));
        Assert.Equal(sent, (PEGClass.ReturnPileData)Common.Common.BytesToStruct(bytes, 4, typeof(PEGClass.ReturnPileData)));

        List<string> shown = new List<string>();
        object result = "not called";
        // 23 bytes are one byte short of the struct's 24, so BytesToStruct is expected to show one
        // error text and return null.
        Ui.Answer(() => result = Common.Common.BytesToStruct(new byte[23], 0, typeof(PEGClass.ReturnPileData)), Ui.Click("确定", shown));
        Assert.Null(result);
        Assert.Equal(new[] { "服务器端返回数据为空！" }, shown);
    }

    private static PEGClass.ClientPileData Pile(int type)
    {
        PEGClass.ClientPileData data = new PEGClass.ClientPileData
        {
            iStakeType = type, iSoilLayerNum = 1, iRockLayerNum = 1, dDiameter = 1, dStakeTop = 1000, dStakeContent = 25,
            dWashDepth = 2, dStakeLength = 10, dC1 = 0.5, dC2 = 0.04, dStrength = 30,
            dtSoilArray = new PEGClass.CInPileSoil[40], dtRockArray = new PEGClass.CInPileRock[40],
        };
        // A layer height of 3.14159 and a rock value of 12 let the report's one-decimal columns be
        // told apart: soil-pile reports are expected to show 3.1, and the type-2 report 12.0.
        data.dtSoilArray[0].m_dHeigh = 3.14159;
        // With this non-zero m_bDank, only the type-1 report is expected to contain 是.
        data.dtSoilArray[0].m_bDank = 2;
        data.dtRockArray[0].m_dFrk = 12;
        return data;
    }

    [Theory]
    [InlineData(0, "桩基非嵌岩打入桩沉桩桩长计算", "打（沉）入桩计算桩长(含冲刷深度)(m):7.250(米)")]
    [InlineData(1, "非嵌岩钻(挖)孔灌注桩单桩轴向受压桩长计算", "钻(挖)孔桩计算桩长（含冲刷深度）(m) :7.250(米)")]
    [InlineData(2, "嵌岩桩或支撑桩单桩轴向受压桩长计算", "计算桩长（含岩面以上桩长）(m) :7.250(米)")]
    public void ReportShowsEachPileTypeWithTheServiceResult(int type, string title, string length)
    {
        // The service result dDepth of 7.25 is expected in every report as 7.250, so the length
        // line shows it to three decimals.
        string report = PEGClass.popShowResult(new PEGClass.ReturnPileData { dDepth = 7.25 }, Pile(type));
        Assert.Contains(title, report);
        Assert.Contains(length, report);
        Assert.Contains(type == 2 ? "      12.0" : "       3.1", report);
        Assert.Equal(type == 1, report.Contains("是"));
    }

    [Fact]
    public void ReportShowsTheSectionOfItsShapeAndTheEnlargedHole()
    {
        string report = PEGClass.popShowResult(new PEGClass.ReturnPileData(), Pile(2));
        // For the round section of diameter 1, the perimeter is π × 1 ≈ 3.142 and the area is π/4
        // ≈ 0.785. The rectangle of side 1 gives 4.000 and 1.000. The hole widened by 0.03 gives
        // 1.030 and a perimeter of π × 1.030 ≈ 3.236.
        Assert.Contains("嵌岩周长(m) :3.142", report);
        Assert.Contains("桩底截面积(㎡):0.785", report);

        PEGClass.ClientPileData square = Pile(2);
        square.ePileSect = PEGClass.PileSection.kPSRectangle;
        report = PEGClass.popShowResult(new PEGClass.ReturnPileData(), square);
        Assert.Contains("嵌岩周长(m) :4.000", report);
        Assert.Contains("桩底截面积(㎡):1.000", report);

        PEGClass.ClientPileData bored = Pile(1);
        bored.dDiameterAdd = 0.03;
        Assert.Contains("成孔直径(m) :1.030\t成孔周长(m) :3.236", PEGClass.popShowResult(new PEGClass.ReturnPileData(), bored));
    }

    [Fact]
    public void ReportTurnsAFaultIntoErrorText()
    {
        PEGClass.ClientPileData data = Pile(0);
        // A null soil array makes the report fail, and that failure is expected to come back as
        // text starting with the error line, not as an exception.
        data.dtSoilArray = null;
        Assert.StartsWith("计算过程出现错误！", PEGClass.popShowResult(new PEGClass.ReturnPileData(), data));
    }

    [Theory]
    [InlineData("WELNOBEX.ClientHome.PEGModel.PEGClass+ClientPileData", typeof(PEGClass.ClientPileData))]
    [InlineData("System.Double", typeof(double))]
    [InlineData("System.String", typeof(string))]
    [InlineData("System.DateTime", null)]
    [InlineData("System.Collections.ArrayList", null)]
    public void ParameterFilesMayNameOnlyPileDataPrimitivesAndStrings(string typeName, Type expected)
    {
        // PileDataBinder is private and nested in frmBridge, so it is created through reflection;
        // passing true lets its non-public constructor be used.
        SerializationBinder binder = (SerializationBinder)Activator.CreateInstance(typeof(frmBridge).GetNestedType("PileDataBinder", BindingFlags.NonPublic), true);
        if (expected == null)
        {
            Assert.Throws<SerializationException>(() => binder.BindToType("mscorlib", typeName));
        }
        else
        {
            // Allowed names bind regardless of the assembly name, as "any" shows; refused names
            // throw SerializationException instead.
            Assert.Equal(expected, binder.BindToType("any", typeName));
        }
    }
}
