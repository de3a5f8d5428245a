/*
 * Static entry points that build a UC_NovaMessageBox or UC_NovaThreeButtonMessageBox, fill in its
 * texts, icon and radio labels, show it modally and on top, and turn the outcome into a bool, an
 * int code or nothing. Each method calls Splasher.Close first. It then sets properties in an
 * object initializer, which runs after the window's constructor has loaded its view, so the
 * property callbacks can reach the view's elements. Title, OK and cancel texts come either from
 * the caller or from LangStrResource.ModeBase.GetLangStrEx. Only the void Show and ShowAutoHeight
 * catch exceptions; every other method lets a failure in building or showing the window reach the
 * caller.
 */
using System;
using System.Windows;

namespace Controls.MessageBox
{
    /// <summary>
    /// MessageBox
    /// </summary>
    public class NovaMessageBox
    {
        /// <summary>
        /// 获取MessageBoxResul
        /// </summary>

        public static bool ShowTwoLine(string title, string captionMain, string captionSecondary, string textOK = "确定", string textCancel = "取消")
        {
            Nova.Base.SplashToWPF.Splasher.Close();
            // ShowTwoLine is the only method here that passes caller text into CaptionSecondary;
            // the others always set it to an empty string.
            var mb = new UC_NovaMessageBox
            {
                TitleValue = title,
                CaptionMain = captionMain,
                CaptionSecondary = captionSecondary,
                TextOK = textOK,
                TextCancel = textCancel
            };
            mb.Topmost = true;
            // The null-coalescing maps a null dialog result to false, so the method returns true
            // only when the window's DialogResult ended as true.
            return mb.ShowDialog() ?? false;
        }
        /// <summary>
        /// Shows a one-button notice and drops its result. The cancel text is empty, and the title
        /// and OK text are looked up. Any exception is swallowed, including the
        /// InvalidOperationException the constructor throws when the view fails to load, so the
        /// call can return with nothing shown.
        /// </summary>
        public static void Show(string captionMain, NovaMessageBoxImage image = NovaMessageBoxImage.Information)
        {
            try
            {
                Nova.Base.SplashToWPF.Splasher.Close();
                string title = LangStrResource.ModeBase.GetLangStrEx("提示", "Lib_tips");
                string textOK = LangStrResource.ModeBase.GetLangStrEx("确定", "Module_Ok_Str");
                var mb = new UC_NovaMessageBox
                {
                    TitleValue = title,
                    CaptionMain = captionMain,
                    CaptionSecondary = "",
                    TextOK = textOK,
                    TextCancel = ""
                };
                // The default Information differs from the property's default Warning, so the icon
                // callback runs. Passing Warning raises no change on a new window, so the callback
                // does not pick an image.
                mb.TipIconImage = image;
                mb.Topmost = true;
                mb.ShowDialog();
            }
            catch (Exception)
            {


            }
        }
        //同Show，增加自动高度
        public static void ShowAutoHeight(string captionMain, NovaMessageBoxImage image = NovaMessageBoxImage.Information)
        {
            try
            {
                Nova.Base.SplashToWPF.Splasher.Close();
                string title = LangStrResource.ModeBase.GetLangStrEx("提示", "Lib_tips");
                string textOK = LangStrResource.ModeBase.GetLangStrEx("确定", "Module_Ok_Str");
                // Same as Show except that SizeToContent.WidthAndHeight lets the window size
                // itself to fit its content in both directions.
                var mb = new UC_NovaMessageBox
                {
                    TitleValue = title,
                    CaptionMain = captionMain,
                    CaptionSecondary = "",
                    TextOK = textOK,
                    TextCancel = "",
                    SizeToContent = SizeToContent.WidthAndHeight
                };
                mb.TipIconImage = image;
                mb.Topmost = true;
                mb.ShowDialog();
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Delegates to the void Show with the Error icon, so failures are swallowed here too.
        /// </summary>
        public static void ShowError(string captionMain)
        {
            Show(captionMain, NovaMessageBoxImage.Error);
        }


        /// <summary>
        /// Delegates to ShowAutoHeight with the OK icon and inherits its swallowed exceptions.
        /// </summary>
        public static void ShowSuccessAutoHeight(string captionMain)
        {
            ShowAutoHeight(captionMain, NovaMessageBoxImage.OK);
        }
        public static void ShowErrorAutoHeight(string captionMain)
        {
            ShowAutoHeight(captionMain, NovaMessageBoxImage.Error);
        }
        /// <summary>
        /// 获取MessageBoxResul
        /// </summary>
        public static bool Show(string captionMain, MessageBoxButton messageBoxButton)
        {
            Nova.Base.SplashToWPF.Splasher.Close();
            string title = LangStrResource.ModeBase.GetLangStrEx("提示", "Lib_tips");
            string textOK = LangStrResource.ModeBase.GetLangStrEx("确定", "Module_Ok_Str");
            string textCancel = "";

            // Only YesNo, OKCancel and YesNoCancel get a looked-up cancel text; OK leaves it
            // empty. The window has just an OK text and a cancel text, so even YesNoCancel yields
            // only true or false.
            if (messageBoxButton == MessageBoxButton.YesNo || messageBoxButton == MessageBoxButton.OKCancel || messageBoxButton == MessageBoxButton.YesNoCancel)
            {
                textCancel = LangStrResource.ModeBase.GetLangStrEx("取消", "Module_cancel_Str");
            }
            else
            {
                textCancel = "";
            }

            // No TipIconImage is set, so the image stays as the view defines it.
            var mb = new UC_NovaMessageBox
            {
                TitleValue = title,
                CaptionMain = captionMain,
                CaptionSecondary = "",
                TextOK = textOK,
                TextCancel = textCancel
            };
            mb.Topmost = true;
            return mb.ShowDialog() ?? false;
        }

        /// <summary>
        /// The default button texts are fixed literals that are not looked up, and the caller
        /// supplies the title; no icon is set.
        /// </summary>
        public static bool Show(string title, string captionMain, string textOK = "确定", string textCancel = "取消")
        {
            Nova.Base.SplashToWPF.Splasher.Close();
            var mb = new UC_NovaMessageBox
            {
                TitleValue = title,
                CaptionMain = captionMain,
                CaptionSecondary = "",
                TextOK = textOK,
                TextCancel = textCancel
            };
            mb.Topmost = true;
            return mb.ShowDialog() ?? false;
        }
        /// <summary>
        /// 获取MessageBoxResul
        /// </summary>
        public static bool Show(string title, string captionMain, MessageBoxButton messageBoxButton)
        {
            // Uses the same button mapping as the overload without a title, but takes the caller's
            // title instead of the looked-up one.
            Nova.Base.SplashToWPF.Splasher.Close();
            string textOK = LangStrResource.ModeBase.GetLangStrEx("确定", "Module_Ok_Str");
            string textCancel = "";

            if (messageBoxButton == MessageBoxButton.YesNo || messageBoxButton == MessageBoxButton.OKCancel || messageBoxButton == MessageBoxButton.YesNoCancel)
            {
                textCancel = LangStrResource.ModeBase.GetLangStrEx("取消", "Module_cancel_Str");
            }
            else
            {
                textCancel = "";
            }

            var mb = new UC_NovaMessageBox
            {
                TitleValue = title,
                CaptionMain = captionMain,
                CaptionSecondary = "",
                TextOK = textOK,
                TextCancel = textCancel
            };
            mb.Topmost = true;
            return mb.ShowDialog() ?? false;
        }
        /// <summary>
        /// 获取MessageBoxResul
        /// </summary>
        public static bool Show(string title, string captionMain, MessageBoxButton messageBoxButton, NovaMessageBoxImage messageBoxImage)
        {
            Nova.Base.SplashToWPF.Splasher.Close();
            string textOK = LangStrResource.ModeBase.GetLangStrEx("确定", "Module_Ok_Str");
            string textCancel = "";

            if (messageBoxButton == MessageBoxButton.YesNo || messageBoxButton == MessageBoxButton.OKCancel || messageBoxButton == MessageBoxButton.YesNoCancel)
            {
                textCancel = LangStrResource.ModeBase.GetLangStrEx("取消", "Module_cancel_Str");
            }
            else
            {
                textCancel = "";
            }

            // TipIconImage is set in the initializer, after the constructor has loaded the view,
            // so the icon callback can reach the image element.
            var mb = new UC_NovaMessageBox
            {
                TitleValue = title,
                CaptionMain = captionMain,
                CaptionSecondary = "",
                TextOK = textOK,
                TextCancel = textCancel,
                TipIconImage = messageBoxImage
            };
            mb.Topmost = true;
            return mb.ShowDialog() ?? false;
        }

        /// <summary>
        /// 提供是否覆盖先有数据选择
        /// 确定：2，取消：0；选中另存为新数据时再加1
        /// </summary>
        public static int ShowAndViewSelect(string title, string captionMain, string textOK = "确定", string textCancel = "取消", string textRadio1 = "覆盖原有数据", string textRadio2 = "另存为新数据")
        {
            Nova.Base.SplashToWPF.Splasher.Close();
            var mb = new UC_NovaMessageBox
            {
                TitleValue = title,
                CaptionMain = captionMain,
                CaptionSecondary = "",
                TextOK = textOK,
                TextCancel = textCancel,
                TextRadioButton1 = textRadio1,
                TextRadioButton2 = textRadio2,
            };
            mb.Topmost = true;
            bool? result = mb.ShowDialog();

            // Adds 2 when the dialog result is true and 1 when rbtn2 is checked on the closed
            // window. OK with rbtn2 gives 3, OK with rbtn1 gives 2, cancel with rbtn2 gives 1, and
            // cancel otherwise gives 0. The radio state counts even after a cancel, so a value of
            // 2 or more is what marks OK.
            return ((result.HasValue && result.Value)? 2 : 0) + ((mb.rbtn2.IsChecked.HasValue && mb.rbtn2.IsChecked.Value) ? 1 : 0);
        }

        /// <summary>
        /// 提供一个单选表示满足条件的配置
        /// </summary>
        public static int ShowAndRidioSelect(string title, string captionMain, string textOK = "确定", string textCancel = "取消",string textRadio1 = "", NovaMessageBoxImage image = NovaMessageBoxImage.Information)
        {
            Nova.Base.SplashToWPF.Splasher.Close();
            var mb = new UC_NovaMessageBox
            {
                TitleValue = title,
                CaptionMain = captionMain,
                CaptionSecondary = "",
                TextOK = textOK,
                TextCancel = textCancel,
                TextRadioButton1 = textRadio1,
                TipIconImage = image
            };
            mb.Topmost = true;
            bool? result = mb.ShowDialog();

            // Uses the same scheme with rbtn1. OK with rbtn1 checked gives 3 and OK without it
            // gives 2. A cancel gives 1 or 0, depending on rbtn1.
            return ((result.HasValue && result.Value) ? 2 : 0) + ((mb.rbtn1.IsChecked.HasValue && mb.rbtn1.IsChecked.Value) ? 1 : 0);
        }

        /// <summary>
        /// Maps the parameters to the three-button window: textOK becomes button 2 and textRadio1
        /// becomes button 3. Returns the int value of the window's Result when the dialog returns
        /// true, otherwise that of Cancel.
        /// </summary>
        public static int ShowThreeButton(string title, string captionMain, string textOK = "确定", string textCancel = "取消", string textRadio1 = "", NovaMessageBoxImage image = NovaMessageBoxImage.Information)
        {
            Nova.Base.SplashToWPF.Splasher.Close();
            UC_NovaThreeButtonMessageBox mb = new UC_NovaThreeButtonMessageBox
            {
                TitleValue = title,
                CaptionMain = captionMain,
                TextButton2 = textOK,
                TextCancel = textCancel,
                TextButton3 = textRadio1,
                TipIconImage = image
            };
            mb.Topmost = true;
            bool? result = mb.ShowDialog();

            // Any dialog result other than true, including null, returns Cancel's value, even when
            // the window's Result holds another choice.
            if (result.HasValue && result.Value)
            {
                return (int)mb.Result;
            }
            else
                return (int)ThreeButtonResult.Cancel;
        }

        /// <summary>
        /// Delegates to the void Show with the OK icon, so failures are swallowed.
        /// </summary>
        public static void ShowSuccess(string captionMain)
        {
            Show(captionMain, NovaMessageBoxImage.OK);
        }

        /// <summary>
        /// Unlike the one-argument ShowSuccess, this overload takes caller button texts, returns
        /// the dialog outcome and lets exceptions propagate.
        /// </summary>
        public static bool ShowSuccess(string captionMain, string textOK, string textCancel)
        {
            Nova.Base.SplashToWPF.Splasher.Close();
            string title = LangStrResource.ModeBase.GetLangStrEx("提示", "Lib_tips");
            var mb = new UC_NovaMessageBox
            {
                TitleValue = title,
                CaptionMain = captionMain,
                CaptionSecondary = "",
                TextOK = textOK,
                TextCancel = textCancel
            };
            mb.TipIconImage = NovaMessageBoxImage.OK;
            mb.Topmost = true;
            return mb.ShowDialog() ?? false;
        }

    }
}
