/*
 * Holds observable lists of files and directories together with the current file and directory
 * selection, raising PropertyChanged whenever a selection is set to a different object.
 */
using System.Windows;
using System.Windows.Controls;

using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

namespace ElevatedMode.ViewModels
{
    public class FileExplorerViewModel : INotifyPropertyChanged
    {
        #region Instance_Variables

            /// <summary>
            /// Backing fields for the selection properties, null until something is assigned.
            /// </summary>
            private FileInfo m_SelectedFile;
            private DirectoryInfo m_SelectedDirectory;

        #endregion

        #region Public_Properties
        
            /// <summary>
            /// Both collections have public setters and are never created here, so they stay null
            /// until assigned.
            /// </summary>
            public ObservableCollection<FileInfo> Files { get; set; }
            public ObservableCollection<DirectoryInfo> Directories { get; set; }

            private FileInfo SelectedFile
            {
                get
                {
                    return m_SelectedFile;
                }

                set
                {
                    // FileInfo is compared by reference, so assigning the same object raises
                    // nothing, while a new FileInfo for the same path does raise the event.
                    if (m_SelectedFile != value)
                    {
                        m_SelectedFile = value;
                        OnPropertyChanged("SelectedFile");
                    }
                }
            }

            private DirectoryInfo SelectedDirectory
            {
                get
                {
                    return m_SelectedDirectory;
                }

                set
                {
                    // Uses the same reference check as SelectedFile.
                    if (m_SelectedDirectory != value)
                    {
                        m_SelectedDirectory = value;
                        OnPropertyChanged("SelectedDirectory");
                    }
                }
            }

        #endregion



        #region INotifyPropertyChanged_Implementation

            public event PropertyChangedEventHandler PropertyChanged;

            public void OnPropertyChanged(string propertyName)
            {
                // The null check skips raising the event when nothing has subscribed.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

        #endregion
    }
}
