using System;
using System.Windows;
using Controls.MessageBox;

namespace Example
{
    /// <summary>
    /// A host's part: create the Application, which the dialogs' pack paths need, then show them.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            new Application();

            if (NovaMessageBox.Show("Import the selected files?", MessageBoxButton.OKCancel))
            {
                NovaMessageBox.ShowSuccess("The files were imported.");
            }

            ThreeButtonResult result = NovaThreeButtonMessageBox.Show("The list already holds files.");
            Console.WriteLine("The three-button dialog returned " + result);
        }
    }
}
