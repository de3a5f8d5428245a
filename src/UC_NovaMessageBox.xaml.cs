/*
 * A modal message window whose view is loaded at construction through LoadViewFromUri and bound to
 * a private UC_NovaMessageBoxViewModel set as DataContext. Callers set string dependency
 * properties, and each change callback copies the new value into the matching view-model property.
 * The icon property instead sets the Source of the view's image element directly. OK and cancel
 * clicks, Enter and Escape set DialogResult, which ends ShowDialog, and callers read rbtn1 and
 * rbtn2 after it returns. The constructor must finish before any property is set, because the
 * callbacks use both the view model and the view's elements.
 */
using System.Windows.Input;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Controls.MessageBox
{
    public partial class UC_NovaMessageBox : Window
    {
        /// <summary>
        /// Registered without a default value, so the callback runs only when a set value differs
        /// from the current one; until then the view model's Title keeps whatever it starts with.
        /// </summary>
        public static readonly DependencyProperty TitleValueProperty = DependencyProperty.Register("TitleValue", typeof(string), typeof(UC_NovaMessageBox), new PropertyMetadata(new PropertyChangedCallback(TitleValuePropertyChangedCallback)));

        public static readonly DependencyProperty CaptionMainProperty = DependencyProperty.Register("CaptionMain", typeof(string), typeof(UC_NovaMessageBox), new PropertyMetadata(new PropertyChangedCallback(CaptionMainPropertyChangedCallback)));
        public static readonly DependencyProperty CaptionSecondaryProperty = DependencyProperty.Register("CaptionSecondary", typeof(string), typeof(UC_NovaMessageBox), new PropertyMetadata(new PropertyChangedCallback(CaptionSecondaryPropertyChangedCallback)));
        public static readonly DependencyProperty TextCancelProperty = DependencyProperty.Register("TextCancel", typeof(string), typeof(UC_NovaMessageBox), new PropertyMetadata(new PropertyChangedCallback(TextCancelPropertyChangedCallback)));

        public static readonly DependencyProperty TextOKProperty = DependencyProperty.Register("TextOK", typeof(string), typeof(UC_NovaMessageBox), new PropertyMetadata(new PropertyChangedCallback(TextOKPropertyChangedCallback)));
        public static readonly DependencyProperty TextRadioButton1Property = DependencyProperty.Register("TextRadioButton1", typeof(string), typeof(UC_NovaMessageBox), new PropertyMetadata(new PropertyChangedCallback(TextRadioButton1PropertyChangedCallback)));
        public static readonly DependencyProperty TextRadioButton2Property = DependencyProperty.Register("TextRadioButton2", typeof(string), typeof(UC_NovaMessageBox), new PropertyMetadata(new PropertyChangedCallback(TextRadioButton2PropertyChangedCallback)));
        /// <summary>
        /// The field initializer runs before the constructor body, so the view model exists before
        /// DataContext is assigned and before any property callback can fire.
        /// </summary>
        private UC_NovaMessageBoxViewModel viewModel = new UC_NovaMessageBoxViewModel();
        static SolidColorBrush colorDefault = new SolidColorBrush(Color.FromRgb(0xf0, 0xa7, 0x17));
        /// <summary>
        /// Defaults to Warning. A callback runs only on a change, so setting Warning on a new
        /// window leaves image.Source as the view defines it, while any other value picks its icon.
        /// </summary>
        public static readonly DependencyProperty TipIconImageProperty
    = DependencyProperty.Register("TipIconImage", typeof(NovaMessageBoxImage), typeof(UC_NovaMessageBox), new PropertyMetadata(NovaMessageBoxImage.Warning, new PropertyChangedCallback(TipIconImagePropertyChangedCallback)));



        public UC_NovaMessageBox()
        {
            // This path must match where the view is compiled; on failure the constructor throws.
            this.LoadViewFromUri("/Controls.MessageBox;component/UC_NovaMessageBox.xaml");

            // Assigned after the view is loaded, so the view's bindings resolve against this view
            // model.
            DataContext = viewModel;
            // Enter closes with true and Escape with false.
            this.KeyDown += new KeyEventHandler(UC_NovaMessageBox_KeyDown);
        }

        /// <summary>
        /// Unlike ClickOK and ClickCancel, this handler has no IsThreadModal check, so the window
        /// must be shown with ShowDialog. Setting DialogResult on a window shown modelessly throws
        /// InvalidOperationException. Keys other than Enter and Escape do nothing.
        /// </summary>
        private void UC_NovaMessageBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                DialogResult = true;
            }
            if (e.Key == Key.Escape)
            {
                DialogResult = false;
            }
        }

        /// <summary>
        /// Title
        /// </summary>
        public string TitleValue
        {
            get
            {
                return (string)base.GetValue(TitleValueProperty);
            }
            set
            {
                base.SetValue(TitleValueProperty, value);
            }
        }

        /// <summary>
        /// String.Format with "{0}" turns null into an empty string and any other value into its
        /// text, so the view model never receives null.
        /// </summary>
        private static void TitleValuePropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static; the cast gives it access to the instance's private
            // viewModel, and senders of any other type are skipped.
            UC_NovaMessageBox window = sender as UC_NovaMessageBox;
            if (window != null)
            {
                window.viewModel.Title = String.Format("{0}", e.NewValue);
            }
        }

        /// <summary>
        /// CaptionMain
        /// </summary>
        public string CaptionMain
        {
            get
            {
                return (string)base.GetValue(CaptionMainProperty);
            }
            set
            {
                base.SetValue(CaptionMainProperty, value);
            }
        }

        /// <summary>
        /// Same forwarding as TitleValue, for the main message text.
        /// </summary>
        private static void CaptionMainPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_NovaMessageBox window = sender as UC_NovaMessageBox;
            if (window != null)
            {
                window.viewModel.CaptionMain = String.Format("{0}", e.NewValue);
            }
        }

        /// <summary>
        /// CaptionSecondary
        /// </summary>
        public string CaptionSecondary
        {
            get
            {
                return (string)base.GetValue(CaptionSecondaryProperty);
            }
            set
            {
                base.SetValue(CaptionSecondaryProperty, value);
            }
        }

        /// <summary>
        /// Same forwarding as TitleValue; most NovaMessageBox methods pass an empty string here.
        /// </summary>
        private static void CaptionSecondaryPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_NovaMessageBox window = sender as UC_NovaMessageBox;
            if (window != null)
            {
                window.viewModel.CaptionSecondary = String.Format("{0}", e.NewValue);
            }
        }


        /// <summary>
        /// TextCancel
        /// </summary>
        public string TextCancel
        {
            get
            {
                return (string)base.GetValue(TextCancelProperty);
            }
            set
            {
                base.SetValue(TextCancelProperty, value);
            }
        }

        /// <summary>
        /// Forwards the cancel text. One-button notices in NovaMessageBox pass an empty string,
        /// which reaches the view model as is.
        /// </summary>
        private static void TextCancelPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_NovaMessageBox window = sender as UC_NovaMessageBox;
            if (window != null)
            {
                window.viewModel.TextCancel = String.Format("{0}", e.NewValue);
            }
        }

        /// <summary>
        /// TextOK
        /// </summary>
        public string TextOK
        {
            get
            {
                return (string)base.GetValue(TextOKProperty);
            }
            set
            {
                base.SetValue(TextOKProperty, value);
            }
        }

        /// <summary>
        /// Same forwarding as TitleValue, for the OK text.
        /// </summary>
        private static void TextOKPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_NovaMessageBox window = sender as UC_NovaMessageBox;
            if (window != null)
            {
                window.viewModel.TextOK = String.Format("{0}", e.NewValue);
            }
        }
        /// <summary>
        /// TextRadioButton1
        /// </summary>
        public string TextRadioButton1
        {
            get
            {
                return (string)base.GetValue(TextRadioButton1Property);
            }
            set
            {
                base.SetValue(TextRadioButton1Property, value);
            }
        }

        /// <summary>
        /// ShowAndViewSelect and ShowAndRidioSelect set this label, and they read rbtn1 or rbtn2
        /// after the dialog closes.
        /// </summary>
        private static void TextRadioButton1PropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_NovaMessageBox window = sender as UC_NovaMessageBox;
            if (window != null)
            {
                window.viewModel.TextRadioButton1 = String.Format("{0}", e.NewValue);
            }
        }


        /// <summary>
        /// TextRadioButton2
        /// </summary>
        public string TextRadioButton2
        {
            get
            {
                return (string)base.GetValue(TextRadioButton2Property);
            }
            set
            {
                base.SetValue(TextRadioButton2Property, value);
            }
        }

        /// <summary>
        /// Set only by ShowAndViewSelect, whose return value adds 1 when rbtn2 is checked.
        /// </summary>
        private static void TextRadioButton2PropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_NovaMessageBox window = sender as UC_NovaMessageBox;
            if (window != null)
            {
                window.viewModel.TextRadioButton2 = String.Format("{0}", e.NewValue);
            }
        }


        public NovaMessageBoxImage TipIconImage
        {
            get
            {
                return (NovaMessageBoxImage)base.GetValue(TipIconImageProperty);
            }
            set
            {
                base.SetValue(TipIconImageProperty, value);
            }
        }

        /// <summary>
        /// Depends on the constructor having already loaded the view, since it sets the Source of
        /// the view's image element.
        /// </summary>
        private static void TipIconImagePropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UC_NovaMessageBox window = sender as UC_NovaMessageBox;
            if (window != null)
            {
                NovaMessageBoxImage value = (NovaMessageBoxImage)e.NewValue;
                switch (value)
                {
                    case NovaMessageBoxImage.Question:
                        // The relative component paths point to images in the Controls.MessageBox
                        // assembly, in the same form as the view path passed to LoadViewFromUri.
                        window.image.Source = new BitmapImage(new Uri("/Controls.MessageBox;component/Image/icon_question.png", UriKind.RelativeOrAbsolute));
                        break;
                    case NovaMessageBoxImage.OK:
                        window.image.Source = new BitmapImage(new Uri("/Controls.MessageBox;component/Image/icon_success.png", UriKind.RelativeOrAbsolute));
                        break;
                    case NovaMessageBoxImage.Error:
                        window.image.Source = new BitmapImage(new Uri("/Controls.MessageBox;component/Image/icon_error.png", UriKind.RelativeOrAbsolute));
                        break;
                    case NovaMessageBoxImage.ErrorX:
                        window.image.Source = new BitmapImage(new Uri("/Controls.MessageBox;component/Image/icon_errorX.png", UriKind.RelativeOrAbsolute));
                        break;
                    case NovaMessageBoxImage.Information:
                        window.image.Source = new BitmapImage(new Uri("/Controls.MessageBox;component/Image/icon_info.png", UriKind.RelativeOrAbsolute));
                        break;
                    // Warning and any unlisted value get the warning icon. Because Warning is the
                    // default, it reaches this case only after the value has changed from
                    // something else.
                    default:
                        window.image.Source = new BitmapImage(new Uri("/Controls.MessageBox;component/Image/icon_warning.png", UriKind.RelativeOrAbsolute));
                        break;
                }

            }
        }

        /// <summary>
        /// The view wires this to a mouse button event. The IsThreadModal check skips setting
        /// DialogResult when no modal loop is running, where setting it would throw. Any other
        /// exception is logged and not rethrown.
        /// </summary>
        private void ClickCancel(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (System.Windows.Interop.ComponentDispatcher.IsThreadModal)
                    this.DialogResult = false;
            }
            catch (Exception ex)
            {
                Common.Log.LogHelper.WriteLog(new Common.Log.MsgInfo() { Content = ex.ToString() });
            }
        }

        /// <summary>
        /// Uses the same guard as ClickCancel. The true result becomes ShowDialog's return value,
        /// which NovaMessageBox turns into true, 2 or 3.
        /// </summary>
        private void ClickOK(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (System.Windows.Interop.ComponentDispatcher.IsThreadModal)
                    this.DialogResult = true;
            }
            catch (Exception ex)
            {
                Common.Log.LogHelper.WriteLog(new Common.Log.MsgInfo() { Content = ex.ToString() });
            }
        }

        /// <summary>
        /// Left press anywhere on the body but the buttons starts a window drag, since the window
        /// has no system frame. DragMove throws if the button is already released; that is ignored.
        /// </summary>
        private void Grid_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Right and middle presses, and presses over buttonPanel, pass through. The event is
            // never marked handled, so it still reaches the element under the pointer.
            if (e.ChangedButton == MouseButton.Left && !buttonPanel.IsMouseOver)
            {
                try
                {
                    // The drag loop takes the release, so a press on a button must not start it
                    // or the button's MouseLeftButtonUp handler never runs.
                    this.DragMove();
                }
                catch (System.Exception)
                {


                }
            }
        }
    }
}
