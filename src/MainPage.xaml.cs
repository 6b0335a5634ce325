/*
 * Drives the main page of an out-of-browser app running with elevated trust. Once the page has
 * loaded, it shows BdrTitle, rctResize and a picture taken from the user's Pictures folder. Where
 * COM automation is available, it also shows spElevated. Mouse handlers drag-move and drag-resize
 * the window, and button handlers minimize or close it. The remaining handlers start a program
 * through a shell object or fill a new worksheet through COM automation.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.Automation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using ElevatedMode.ViewModels;


namespace ElevatedMode
{
    public partial class MainPage : UserControl
    {
        #region Constructors


        public MainPage()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(MainPage_Loaded);
       }
        #endregion



        #region Methods

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {

            // Both conditions must hold: the window chrome and the file access below only work for
            // an elevated out-of-browser app, and otherwise nothing on the page changes.
            if (Application.Current.IsRunningOutOfBrowser && Application.Current.HasElevatedPermissions)
            {
                BdrTitle.Visibility = Visibility.Visible;
                rctResize.Visibility = Visibility.Visible;
                SetPicture();


                // The automation panel also needs COM automation, so an elevated app without it
                // still shows the picture but not spElevated.
                if (AutomationFactory.IsAvailable)
                {
                   
                        spElevated.Visibility = Visibility.Visible;
                }
            }
    }



        private void DragBottomRight(object sender, MouseButtonEventArgs e)
        {

            // Resizing is only attempted when the app is out of browser with elevated trust.
            if (Application.Current.IsRunningOutOfBrowser && Application.Current.HasElevatedPermissions)
            {
                Application.Current.MainWindow.DragResize(
            WindowResizeEdge.BottomRight);
            }

        }
        private void DragWindow(object sender, MouseButtonEventArgs e)
        {

            Application.Current.MainWindow.DragMove();

        }
        private void btnMini(object sender, RoutedEventArgs e)
        {
            Application.Current.MainWindow.WindowState = WindowState.Minimized;
           
        }
        private void btnClose(object sender, RoutedEventArgs e)
        {

            Application.Current.MainWindow.Close();
        }


        private void SetPicture()
        {


            var picturesPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            var dir = new DirectoryInfo(picturesPath);
            var myFiles = dir.EnumerateFiles();

            // Picks the first file whose lowercased extension contains .jpg or .png, so .JPG
            // matches but .jpeg does not; if nothing matches, imgpic is left unchanged.
            var photo = myFiles.Where(p => p.Extension.ToLower().Contains(".jpg") || p.Extension.ToLower().Contains(".png")).FirstOrDefault();
            if (photo != null)
            {

                // The file is opened read-only and closed when the block ends.
                using (FileStream fs = File.OpenRead(photo.FullName))
                {
                    BitmapImage photoImage = new BitmapImage();
                    photoImage.SetSource(fs);
                    imgpic.Source = photoImage;
                }
            }
        }

        private void btnCalc_Click(object sender, RoutedEventArgs e)
        {
            // Runs calc through the WScript.Shell COM object, which is disposed after the call.
            using (dynamic wshShell = AutomationFactory.CreateObject("WScript.Shell"))
            {
                wshShell.Run(@"c:\windows\system32\calc.exe");
            }
        }
        private void btnExcel_Click(object sender, RoutedEventArgs e)
        {


            if (AutomationFactory.IsAvailable)
            {
                // Opens a visible spreadsheet instance and adds a workbook, then writes a heading
                // to A1, two values to A2 and A3, and a formula over them to A4 before
                // recalculating; the dynamic object is disposed when the block ends.
                using (dynamic xlApp = AutomationFactory.CreateObject("Excel.Application"))
                {
                    xlApp.Visible = true;
                    dynamic xlWorkBooks = xlApp.Workbooks;
                    xlWorkBooks.Add();
                    dynamic xlWorkSheet = xlApp.ActiveSheet;
                    xlWorkSheet.Range("A1").Value = "Populated From Silverlight";
                    xlWorkSheet.Range("A2").Value = "10000";
                    xlWorkSheet.Range("A3").Value = "20000";
                    xlWorkSheet.Range("A4").Formula = "=@Sum(A2..A3)";
                    xlWorkSheet.Calculate();
                }
                // Writes text to the clipboard after the automation block, so it can be pasted
                // into the new sheet or elsewhere.
                Clipboard.SetText("I can also Paste from the Silverlight ClipBoard");


            }
        }
        #endregion
    }
}
