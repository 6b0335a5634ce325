// Stand-ins for the COM objects WScript.Shell and Excel: they print what they are asked to do.
using System;
using System.Runtime.InteropServices;

namespace ComObjects;

[ProgId("WScript.Shell")]
public class Shell : IDisposable
{
    public void Run(string command) => Console.WriteLine($"Run {command}");
    public void Dispose() { }
}

[ProgId("Excel.Application")]
public class Excel : IDisposable
{
    public bool Visible { get; set; }
    public Workbooks Workbooks { get; } = new();
    public Worksheet ActiveSheet => Workbooks.ActiveSheet;
    public void Dispose() { }
}

public class Workbooks
{
    internal Worksheet ActiveSheet;
    public void Add() => ActiveSheet = new();
}

public class Worksheet
{
    public Range Range(string address) => new(address);
    /// <summary>
    /// Calculate does nothing in this stub, whereas Excel recalculates the worksheet's formulas.
    /// </summary>
    public void Calculate() { }
}

public class Range(string address)
{
    public object Value { set => Console.WriteLine($"{address} Value {value}"); }
    public string Formula { set => Console.WriteLine($"{address} Formula {value}"); }
}
