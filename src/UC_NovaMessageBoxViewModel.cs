/*
 * Holds seven strings for a message box view: a title, two captions, the OK and cancel button
 * texts and two radio-button texts. Every setter first stores its backing field and then calls
 * OnPropertyChanged with a name taken from nameof, so renaming a property also renames the event
 * it raises. OnPropertyChanged is the one place where listeners get notified.
 */
using System.ComponentModel;

namespace Controls.MessageBox
{
    /// <summary>
    /// The texts UC_NovaMessageBox.xaml binds to. The window sets them after the view model is its
    /// DataContext, so each setter raises PropertyChanged under the property's own name.
    /// </summary>
    public class UC_NovaMessageBoxViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until a binding or other listener subscribes, so the view model can be filled
        /// before any view exists.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each backing field starts null and changes only through its setter.
        /// </summary>
        private string title;
        public string Title
        {
            get { return title; }
            // There is no equality check, so assigning the same text again still raises the event.
            set { title = value; OnPropertyChanged(nameof(Title)); }
        }

        private string captionMain;
        public string CaptionMain
        {
            get { return captionMain; }
            set { captionMain = value; OnPropertyChanged(nameof(CaptionMain)); }
        }

        private string captionSecondary;
        public string CaptionSecondary
        {
            get { return captionSecondary; }
            set { captionSecondary = value; OnPropertyChanged(nameof(CaptionSecondary)); }
        }

        private string textCancel;
        public string TextCancel
        {
            get { return textCancel; }
            set { textCancel = value; OnPropertyChanged(nameof(TextCancel)); }
        }

        private string textOK;
        public string TextOK
        {
            get { return textOK; }
            set { textOK = value; OnPropertyChanged(nameof(TextOK)); }
        }

        private string textRadioButton1;
        public string TextRadioButton1
        {
            get { return textRadioButton1; }
            set { textRadioButton1 = value; OnPropertyChanged(nameof(TextRadioButton1)); }
        }

        private string textRadioButton2;
        public string TextRadioButton2
        {
            get { return textRadioButton2; }
            set { textRadioButton2 = value; OnPropertyChanged(nameof(TextRadioButton2)); }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // With no subscriber the null-conditional call does nothing, so a setter then only
            // stores its value.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
