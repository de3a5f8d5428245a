using System;
using System.Reflection;
using System.IO.Packaging;
using System.Windows.Markup;
using System.Windows;
using System.Windows.Navigation;

namespace Controls.MessageBox
{
    /// <summary>
    /// Extension methods for loading a window's compiled XAML through framework internals reached
    /// by reflection.
    /// </summary>
    public static class Extension
    {
        /// <summary>
        /// Loads the compiled view at a relative pack path into an existing window, in place of the
        /// generated InitializeComponent. Any failure is thrown to the caller, as the window would
        /// be shown without its view.
        /// </summary>
        public static void LoadViewFromUri(this Window window, string baseUri)
        {
            try
            {
                var resourceLocater = new Uri(baseUri, UriKind.Relative);

                var getResourceOrContentMethod = typeof(Application).GetMethod("GetResourceOrContentPart", BindingFlags.NonPublic | BindingFlags.Static);

                var resourcePart = (PackagePart)getResourceOrContentMethod.Invoke(null, new object[] { resourceLocater });

                var stream = resourcePart.GetStream();

                // Resolves the resource against the application pack base, so relative references
                // inside the view such as image paths resolve.
                var uri = new Uri((Uri)typeof(BaseUriHelper).GetProperty("PackAppBaseUri", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null, null), resourceLocater);

                ParserContext context = new ParserContext
                {
                    BaseUri = uri
                };

                // The final argument lets the loader fill the passed window instance instead of
                // creating a new object.
                typeof(XamlReader).GetMethod("LoadBaml", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { stream, context, window, true });
            }
            catch (System.Exception ex)
            {
                throw new InvalidOperationException("Could not load the view " + baseUri, ex);
            }

        }

    }
}
