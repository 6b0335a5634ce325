// Stand-in for Silverlight's elements: nothing is drawn.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }
    public class RoutedEventArgs : EventArgs { }
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class FrameworkElement
    {
        /// <summary>
        /// Any element holds children here, while in Silverlight only panels have a Children
        /// collection.
        /// </summary>
        internal List<FrameworkElement> Children = new();
        internal string Name;
        public Visibility Visibility { get; set; }
        public event RoutedEventHandler Loaded;
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonDown;
        public object FindName(string name) => Descendants().FirstOrDefault(e => e.Name == name);
        internal IEnumerable<FrameworkElement> Descendants() => Children.SelectMany(c => c.Descendants().Prepend(c));
        internal void OnLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());
        internal virtual void Press() => MouseLeftButtonDown?.Invoke(this, new MouseButtonEventArgs());
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement { }
    public class StackPanel : FrameworkElement { }
    public class Border : FrameworkElement { }
    public class Image : FrameworkElement { public Media.Imaging.BitmapImage Source { get; set; } }

    public class Button : FrameworkElement
    {
        public event RoutedEventHandler Click;
        internal override void Press() => Click?.Invoke(this, new RoutedEventArgs());
    }
}

namespace System.Windows.Shapes { public class Rectangle : FrameworkElement { } }

namespace System.Windows.Input { public class MouseButtonEventArgs : RoutedEventArgs { } }

namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
        internal MemoryStream Bytes;
        /// <summary>
        /// Copies the bytes without decoding them, unlike Silverlight, which decodes them as an
        /// image.
        /// </summary>
        public void SetSource(Stream stream) => stream.CopyTo(Bytes = new());
    }
}
