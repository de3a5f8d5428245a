/*
 * Shows a UC_NovaThreeButtonMessageBox modally and on top and returns its Result; by default the
 * icon is Warning. The second overload only fills in a title looked up through
 * LangStrResource.ModeBase.GetLangStrEx.
 */
using LangStrResource;

namespace Controls.MessageBox
{
   public class NovaThreeButtonMessageBox
    {
        public static ThreeButtonResult Show(string title, string captionMain, string textCancel = "取消", string textButton2 = "重新选择", string textButton3 = "清空并导入", NovaMessageBoxImage image = NovaMessageBoxImage.Warning)
        {
            Nova.Base.SplashToWPF.Splasher.Close();
            var messageBox = new UC_NovaThreeButtonMessageBox();
            messageBox.TitleValue = title;
            messageBox.CaptionMain = captionMain;
            messageBox.TextCancel = textCancel;
            messageBox.TextButton2 = textButton2;
            messageBox.TextButton3 = textButton3;
            messageBox.TipIconImage = image;
            messageBox.Topmost = true;
            messageBox.ShowDialog();

            // Result is read whatever ShowDialog returned, unlike NovaMessageBox.ShowThreeButton,
            // which maps any non-true dialog result to Cancel.
            return messageBox.Result;
        }


        public static ThreeButtonResult Show(string captionMain, string textCancel = "取消", string textButton2 = "重新选择", string textButton3 = "清空并导入", NovaMessageBoxImage image = NovaMessageBoxImage.Warning)
        {
            string title = LangStrResource.ModeBase.GetLangStrEx("提示", "Lib_tips");
            return Show(title, captionMain, textCancel, textButton2, textButton3, image);
        }
    }
}
