/*
 * Shows a draggable three-button dialog whose title, caption, button texts and icon are set
 * through dependency properties. Each property's change callback copies the new value into a
 * private view model that serves as the window's DataContext, except the icon callback, which sets
 * the image element's source directly. The cancel handler and the two other button handlers record
 * a ThreeButtonResult and, only while a modal dialog is running, set DialogResult to close the
 * window. The Escape key does the same for cancel. A caller sets the properties, calls ShowDialog,
 * and then reads Result to learn which button closed the dialog.
 */
using Common.Log;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Controls.MessageBox
{

    /// <summary>
    /// UC_NovaThreeButtonMessageBox.xaml 的交互逻辑
    /// </summary>
    public partial class UC_NovaThreeButtonMessageBox : Window
    {
        /// <summary>
        /// Starts as Cancel, so a dialog closed without any button click reports Cancel. Button2
        /// and Button3 both set DialogResult to true, so only Result tells them apart.
        /// </summary>
        public ThreeButtonResult Result { get; private set; }
            = ThreeButtonResult.Cancel;
        public UC_NovaThreeButtonMessageBox()
        {
            // Field initializers run before this constructor body, so viewModel already exists
            // when the next line assigns it as the DataContext.
            this.LoadViewFromUri("/Controls.MessageBox;component/UC_NovaThreeButtonMessageBox.xaml");
            this.DataContext = viewModel;
            KeyDown += UC_NovaThreeButtonMessageBox_KeyDown;
        }
        /// <summary>
        /// One view model per window. The static change callbacks reach it through the sender
        /// instance and write the new texts into it.
        /// </summary>
        private UC_NovaThreeButtonMessageBoxViewModel viewModel = new UC_NovaThreeButtonMessageBoxViewModel();

        private void UC_NovaThreeButtonMessageBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting DialogResult closes the dialog, but the handler still runs the next line, so
            // Result is Cancel by the time ShowDialog returns.
            if (e.Key == Key.Escape)
            {
                DialogResult = false;
                Result = ThreeButtonResult.Cancel;
            }
        }

        public string TitleValue
        {
            get { return (string)GetValue(TitleValueProperty); }
            set { SetValue(TitleValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for TitleValue.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TitleValueProperty =
            DependencyProperty.Register("TitleValue", typeof(string), typeof(UC_NovaThreeButtonMessageBox),
                new PropertyMetadata(TitleValuePropertyChangedCallback));

        /// <summary>
        /// string.Format with "{0}" turns a null new value into an empty string, so clearing
        /// TitleValue sets the view model's Title to "" rather than null. The same conversion is
        /// used by the other text callbacks.
        /// </summary>
        private static void TitleValuePropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var window = sender as UC_NovaThreeButtonMessageBox;
            if (window != null)
            {
                window.viewModel.Title = string.Format("{0}", e.NewValue);
            }
        }
        public string CaptionMain
        {
            get { return (string)GetValue(CaptionMainProperty); }
            set { SetValue(CaptionMainProperty, value); }
        }

        // Using a DependencyProperty as the backing store for CaptionMain.This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CaptionMainProperty =
            DependencyProperty.Register("CaptionMain", typeof(string), typeof(UC_NovaThreeButtonMessageBox),
                new PropertyMetadata(CaptionMainPropertyChangedCallback));

        /// <summary>
        /// Mirrors CaptionMain into the view model. The cast with a null check skips any sender
        /// that is not this window type.
        /// </summary>
        private static void CaptionMainPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var window = sender as UC_NovaThreeButtonMessageBox;
            if (window != null)
            {
                window.viewModel.CaptionMain = string.Format("{0}", e.NewValue);
            }
        }
        public string TextCancel
        {
            get { return (string)GetValue(TextCancelProperty); }
            set { SetValue(TextCancelProperty, value); }
        }

        // Using a DependencyProperty as the backing store for TextCancel.This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TextCancelProperty =
            DependencyProperty.Register("TextCancel", typeof(string), typeof(UC_NovaThreeButtonMessageBox),
               new PropertyMetadata(TextCancelPropertyChangedCallback));

        /// <summary>
        /// Same pattern for the cancel button's text.
        /// </summary>
        private static void TextCancelPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var window = sender as UC_NovaThreeButtonMessageBox;
            if (window != null)
            {
                window.viewModel.TextCancel = string.Format("{0}", e.NewValue);
            }
        }



        public string TextButton2
        {
            get { return (string)GetValue(TextButton2Property); }
            set { SetValue(TextButton2Property, value); }
        }

        // Using a DependencyProperty as the backing store for TextButton2.This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TextButton2Property =
            DependencyProperty.Register("TextButton2", typeof(string), typeof(UC_NovaThreeButtonMessageBox),
                new PropertyMetadata(TextButton2PropertyChangedCallback));

        /// <summary>
        /// Same pattern for the second button's text.
        /// </summary>
        private static void TextButton2PropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var window = sender as UC_NovaThreeButtonMessageBox;
            if (window != null)
            {
                window.viewModel.TextButton2 = string.Format("{0}", e.NewValue);
            }
        }
        public string TextButton3
        {
            get { return (string)GetValue(TextButton3Property); }
            set { SetValue(TextButton3Property, value); }
        }

        // Using a DependencyProperty as the backing store for TextButton3.This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TextButton3Property =
            DependencyProperty.Register("TextButton3", typeof(string), typeof(UC_NovaThreeButtonMessageBox),
                new PropertyMetadata(TextButton3PropertyChangedCallback));

        /// <summary>
        /// Same pattern for the third button's text.
        /// </summary>
        private static void TextButton3PropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var window = sender as UC_NovaThreeButtonMessageBox;
            if (window != null)
            {
                window.viewModel.TextButton3 = string.Format("{0}", e.NewValue);
            }
        }
        private static SolidColorBrush colorDefault =
            new SolidColorBrush(Color.FromRgb(240, 167, 23));
        public NovaMessageBoxImage TipIconImage
        {
            get { return (NovaMessageBoxImage)GetValue(TipIconImageProperty); }
            set { SetValue(TipIconImageProperty, value); }
        }

        // Using a DependencyProperty as the backing store for TipIconImage.This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TipIconImageProperty =
            DependencyProperty.Register("TipIconImage", typeof(NovaMessageBoxImage), typeof(UC_NovaThreeButtonMessageBox),
                new PropertyMetadata(NovaMessageBoxImage.Warning, TipIconImagePropertyChangedCallback));

        /// <summary>
        /// WPF calls this only when the value actually changes. Because the registered default is
        /// Warning, assigning Warning to a fresh window does not run it, and the image keeps
        /// whatever source the XAML gives it.
        /// </summary>
        private static void TipIconImagePropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var window = sender as UC_NovaThreeButtonMessageBox;
            if (window != null)
            {
                NovaMessageBoxImage image = (NovaMessageBoxImage)e.NewValue;
                // Each case builds a new BitmapImage from a pack URI into this assembly's Image
                // folder.
                switch (image)
                {
                    case NovaMessageBoxImage.Question:
                        {
                            window.image.Source = new BitmapImage(new Uri("/Controls.MessageBox;component/Image/icon_question.png", UriKind.RelativeOrAbsolute));
                        }
                        break;
                    case NovaMessageBoxImage.OK:
                        {
                            window.image.Source = new BitmapImage(new Uri("/Controls.MessageBox;component/Image/icon_success.png", UriKind.RelativeOrAbsolute));
                        }
                        break;
                    case NovaMessageBoxImage.Error:
                        {
                            window.image.Source = new BitmapImage(new Uri("/Controls.MessageBox;component/Image/icon_error.png", UriKind.RelativeOrAbsolute));
                        }
                        break;
                    case NovaMessageBoxImage.Information:
                        {
                            window.image.Source = new BitmapImage(new Uri("/Controls.MessageBox;component/Image/icon_info.png", UriKind.RelativeOrAbsolute));
                        }
                        break;
                    // Catches Warning, ErrorX and any value outside the enum, so all of them show
                    // the warning icon.
                    default:
                        {
                            window.image.Source = new BitmapImage(new Uri("/Controls.MessageBox;component/Image/icon_warning.png", UriKind.RelativeOrAbsolute));
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// ComponentDispatcher.IsThreadModal is true while a modal loop such as ShowDialog runs on
        /// this thread. Without a modal loop only Result changes and the window stays open.
        /// Exceptions are written to the log instead of being passed up to the input event.
        /// </summary>
        private void ClickCancel(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Result = ThreeButtonResult.Cancel;
                if (ComponentDispatcher.IsThreadModal)
                    DialogResult = false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo { Content = ex.ToString() });
            }
        }
        /// <summary>
        /// Records Button2 and, in a modal dialog, closes it with DialogResult true. That true
        /// value is shared with Button3.
        /// </summary>
        private void ClickButton2(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Result = ThreeButtonResult.Button2;
                if (ComponentDispatcher.IsThreadModal)
                    DialogResult = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo { Content = ex.ToString() });
            }
        }

        /// <summary>
        /// Records Button3. It closes the same way as Button2, so callers must check Result to tell
        /// the two apart.
        /// </summary>
        private void ClickButton3(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Result = ThreeButtonResult.Button3;
                if (ComponentDispatcher.IsThreadModal)
                    DialogResult = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo { Content = ex.ToString() });
            }
        }

        private void Grid_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only the left button drags. DragMove throws InvalidOperationException when the left
            // button is not pressed, and that exception is ignored so the window just stays where
            // it is. A press on a button starts no drag, as the drag loop takes the release and
            // the button's MouseLeftButtonUp handler would never run.
            if (e.ChangedButton == MouseButton.Left && !buttonPanel.IsMouseOver)
            {
                // Runs only for a left press outside buttonPanel. DragMove returns once the button
                // is released.
                try
                {
                    this.DragMove();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
