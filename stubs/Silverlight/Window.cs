// Stand-in for Silverlight's out-of-browser window: each call prints one line.
namespace System.Windows;

public enum WindowState { Normal, Minimized }
public enum WindowResizeEdge { BottomRight }

public class Window
{
    public WindowState WindowState { get; set => Console.WriteLine($"WindowState {field = value}"); }
    public void DragMove() => Console.WriteLine("DragMove");
    public void DragResize(WindowResizeEdge edge) => Console.WriteLine($"DragResize {edge}");
    public void Close() => Console.WriteLine("Close");
}
