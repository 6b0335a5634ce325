// Stand-in for Silverlight's Application and its host.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace System.Windows;

public class Application
{
    public static Application Current { get; private set; }
    public event EventHandler Startup;
    public FrameworkElement RootVisual { get; set; }
    public bool IsRunningOutOfBrowser { get; private set; }
    public bool HasElevatedPermissions { get; private set; }
    public Window MainWindow { get; private set; }

    internal void Start(bool outOfBrowser)
    {
        Current = this;
        IsRunningOutOfBrowser = outOfBrowser;
        MainWindow = outOfBrowser ? new Window() : null;
        // Elevated permissions come only from an embedded OutOfBrowserSettings.xml whose
        // SecuritySettings require them, whereas Silverlight grants them to an installed
        // out-of-browser app whose user accepted elevated trust.
        HasElevatedPermissions = outOfBrowser && GetType().Assembly.GetManifestResourceStream("OutOfBrowserSettings.xml") is { } settings
            && XElement.Load(settings).Descendants("SecuritySettings").Any(s => (string)s.Attribute("ElevatedPermissions") == "Required");
        Startup?.Invoke(this, EventArgs.Empty);
    }

    public static void LoadComponent(object component, Uri resourceLocator)
    {
        var page = (FrameworkElement)component;
        Build(page, XElement.Load(page.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString.Split("component/")[1])), page);
    }

    static void Build(FrameworkElement element, XElement xaml, FrameworkElement page)
    {
        var type = element.GetType();
        // Only Name, events and enum-valued properties are applied here, and other attributes are
        // ignored, whereas Silverlight's XAML loader sets every property the markup names.
        foreach (var attribute in xaml.Attributes())
            if (attribute.Name.LocalName == "Name")
                element.Name = attribute.Value;
            else if (type.GetEvent(attribute.Name.LocalName) is { } handler)
                handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, page, attribute.Value));
            else if (type.GetProperty(attribute.Name.LocalName) is { PropertyType.IsEnum: true } property)
                property.SetValue(element, Enum.Parse(property.PropertyType, attribute.Value));
        foreach (var childXaml in xaml.Elements())
        {
            var child = (FrameworkElement)Activator.CreateInstance(typeof(Application).Assembly.GetTypes().First(t => t.Name == childXaml.Name.LocalName));
            element.Children.Add(child);
            Build(child, childXaml, page);
        }
    }
}

public static class Host
{
    public static void Run(Application app, bool outOfBrowser)
    {
        app.Start(outOfBrowser);
        var page = app.RootVisual;
        page.OnLoaded();
        Print(page);
        for (string name; (name = Console.ReadLine()) != null; Print(page))
            if (Shown(page).FirstOrDefault(e => e.Name == name.Trim()) is { } element)
                element.Press();
            else
                Console.WriteLine($"{name}: not a shown element");
    }

    static IEnumerable<FrameworkElement> Shown(FrameworkElement element) =>
        element.Children.Where(c => c.Visibility == Visibility.Visible).SelectMany(c => Shown(c).Prepend(c));

    static void Print(FrameworkElement page)
    {
        var shown = Shown(page).ToList();
        foreach (var element in page.Descendants().Where(e => e.Name != null))
            Console.WriteLine($"{element.Name}: {(shown.Contains(element) ? "shown" : "hidden")}"
                + (element is Controls.Image { Source: { } picture } ? $", {picture.Bytes.Length} bytes" : ""));
    }
}
