/*
 * On startup, makes a new MainPage the application's root visual.
 */
using System.Windows;

namespace ElevatedMode
{
    public class App : Application
    {
        public App()
        {
            Startup += (sender, e) => RootVisual = new MainPage();
        }
    }
}
