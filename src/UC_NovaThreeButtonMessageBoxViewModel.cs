/*
 * Holds five strings for a three-button dialog view: a title, a main caption, a cancel text and
 * the texts of two further buttons. It follows the same pattern as UC_NovaMessageBoxViewModel:
 * each setter writes its field and then raises PropertyChanged under a nameof name, so the raised
 * name stays in step with the property.
 */
using System.ComponentModel;

namespace Controls.MessageBox
{
    /// <summary>
    /// The texts UC_NovaThreeButtonMessageBox.xaml binds to. The window sets them after the view
    /// model is its DataContext, so each setter raises PropertyChanged under the property's own
    /// name.
    /// </summary>
    public class UC_NovaThreeButtonMessageBoxViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string title;
        public string Title
        {
            get { return title; }
            set { title = value; OnPropertyChanged(nameof(Title)); }
        }

        private string captionMain;
        public string CaptionMain
        {
            get { return captionMain; }
            set { captionMain = value; OnPropertyChanged(nameof(CaptionMain)); }
        }

        private string textCancel;
        public string TextCancel
        {
            get { return textCancel; }
            // Raises the event even when the value is unchanged, because no comparison is made.
            set { textCancel = value; OnPropertyChanged(nameof(TextCancel)); }
        }

        private string textButton2;
        public string TextButton2
        {
            get { return textButton2; }
            set { textButton2 = value; OnPropertyChanged(nameof(TextButton2)); }
        }

        private string textButton3;
        public string TextButton3
        {
            get { return textButton3; }
            set { textButton3 = value; OnPropertyChanged(nameof(TextButton3)); }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Skips raising while nothing is subscribed, so values set before binding are just
            // stored.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
