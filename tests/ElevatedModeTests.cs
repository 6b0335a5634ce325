using System;
using System.IO;
using System.Linq;
using Xunit;

public class ElevatedModeTests
{
    /// <summary>
    /// Host.Run reads lines until the input ends and reprints the element list after each one, so
    /// an empty input prints the list exactly once.
    /// </summary>
    static string Run(string input, bool outOfBrowser = true, bool picture = true)
    {
        var pictures = Directory.CreateTempSubdirectory().CreateSubdirectory("Pictures").FullName;
        File.WriteAllText(pictures + "/notes.txt", "");
        if (picture)
            File.WriteAllBytes(pictures + "/photo.PNG", new byte[1234]);
        // Held open for reading, as by a picture viewer.
        using var viewer = picture ? File.OpenRead(pictures + "/photo.PNG") : null;
        Environment.SetEnvironmentVariable("HOME", Path.GetDirectoryName(pictures));
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        System.Windows.Host.Run(new ElevatedMode.App(), outOfBrowser);
        return output.ToString();
    }

    [Theory]
    [InlineData(false, true, "hidden", "imgpic: shown\n")]
    [InlineData(true, true, "shown", "imgpic: shown, 1234 bytes\n")]
    [InlineData(true, false, "shown", "imgpic: shown\n")]
    public void OnlyOutOfBrowserShowsTheChromeAndTheFirstPicture(bool outOfBrowser, bool picture, string chrome, string image)
    {
        // When the app runs out of browser with a picture, imgpic reports 1234 bytes, which is the
        // size of photo.PNG written in Run, and the other two cases show no byte count.
        Assert.Equal($"BdrTitle: {chrome}\nbtnMinimize: {chrome}\nbtnCloseWindow: {chrome}\n{image}spElevated: {chrome}\nbtnCalc: {chrome}\nbtnExcel: {chrome}\nrctResize: {chrome}\n",
            Run("", outOfBrowser, picture));
    }

    [Fact]
    public void OnPropertyChangedNamesThePropertyAndNeedsNoHandler()
    {
        var model = new ElevatedMode.ViewModels.FileExplorerViewModel();
        // This first call has no subscriber, so it must simply return.
        model.OnPropertyChanged("Files");
        Assert.PropertyChanged(model, "Files", () => model.OnPropertyChanged("Files"));
    }

    [Fact]
    public void TheChromeDragsResizesMinimizesAndCloses()
    {
        // Dropping lines that contain a colon removes the element lists printed after each input,
        // and the last empty entry comes from splitting after the final newline.
        var output = Run("BdrTitle\nrctResize\nbtnMinimize\nbtnCloseWindow\n").Split('\n').Where(line => !line.Contains(':'));
        Assert.Equal(["DragMove", "DragResize BottomRight", "WindowState Minimized", "Close", ""], output);
    }

    [Fact]
    public void CalcRunsTheCalculator() => Assert.Contains(@"Run c:\windows\system32\calc.exe", Run("btnCalc\n"));

    [Fact]
    public void ExcelFillsTheSheetThenSetsTheClipboard() => Assert.Contains(
        "A1 Value Populated From Silverlight\nA2 Value 10000\nA3 Value 20000\nA4 Formula =@Sum(A2..A3)\nClipboard I can also Paste from the Silverlight ClipBoard\n",
        Run("btnExcel\n"));
}
