/*
 * Two xUnit tests cover the message-box assembly. One checks that its compiled WPF resources hold
 * both dialog views and six icons. The other checks that both view models raise PropertyChanged
 * for every bound text, driving each property by reflection through one shared helper.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using Xunit;

namespace Controls.MessageBox.Tests
{
    public class MessageBoxTests
    {
        [Fact]
        public void AssemblyCarriesTheViewsAndIconsItsPackPathsName()
        {
            var names = new HashSet<string>();
            // WPF compiles XAML and images into this resource set, keyed by lowercase relative
            // paths, with .xaml becoming .baml. This is why the expected names are written in
            // lowercase.
            using (var stream = typeof(NovaMessageBox).Assembly.GetManifestResourceStream("Controls.MessageBox.g.resources"))
            using (var reader = new ResourceReader(stream))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    names.Add((string)entry.Key);
                }
            }

            // Subset lets the assembly carry other entries; the test fails only if a listed one is
            // missing.
            Assert.Subset(names, new HashSet<string>
            {
                "uc_novamessagebox.baml",
                "uc_novathreebuttonmessagebox.baml",
                "image/icon_warning.png",
                "image/icon_question.png",
                "image/icon_success.png",
                "image/icon_error.png",
                "image/icon_errorx.png",
                "image/icon_info.png",
            });
        }

        [Fact]
        public void ViewModelsRaisePropertyChangedForEveryBoundText()
        {
            AssertRaisesForEach(new UC_NovaMessageBoxViewModel(),
                "Title", "CaptionMain", "CaptionSecondary", "TextCancel", "TextOK", "TextRadioButton1", "TextRadioButton2");
            AssertRaisesForEach(new UC_NovaThreeButtonMessageBoxViewModel(),
                "Title", "CaptionMain", "TextCancel", "TextButton2", "TextButton3");
        }

        private static void AssertRaisesForEach(INotifyPropertyChanged viewModel, params string[] propertyNames)
        {
            var raised = new List<string>();
            // Records every raised name in order, so the last entry belongs to the most recent
            // set.
            viewModel.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            foreach (var name in propertyNames)
            {
                // A name with no matching property returns null here, and the next line then
                // throws and fails the test.
                var property = viewModel.GetType().GetProperty(name);
                // Each property gets a distinct text, so a getter that reads another property's
                // field fails the equality check.
                property.SetValue(viewModel, "text of " + name);

                Assert.Equal("text of " + name, property.GetValue(viewModel));
                Assert.Equal(name, raised[raised.Count - 1]);
            }
        }
    }
}
