/*
 * Hands the forms the text set of the language FormMain last chose: English (Resource2) when
 * currentUIstr is "en-US", Chinese (Resource1) otherwise. It goes by currentUIstr rather than by
 * the thread's culture because timer and reader threads also read texts. FormMain's tag-operation
 * messages ask for "MessageBox5" and the like while the settings screens ask for "messagebox5"
 * with another meaning; a .resx cannot hold names that differ only by case, so the former are
 * stored as "TagMessageBox5" and so on, and the manager looks them up under that name.
 */
using System;
using System.Globalization;
using System.Resources;

namespace PortalDemo
{
    public static class ResourceManagerProvider
    {
        public static string currentUIstr = "en-US";
        private static ResourceManager chinese;
        private static ResourceManager english;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (currentUIstr == "en-US")
                    return english ?? (english = new TextResourceManager(typeof(Resource2)));
                return chinese ?? (chinese = new TextResourceManager(typeof(Resource1)));
            }
        }

        private class TextResourceManager : ResourceManager
        {
            public TextResourceManager(Type resourceSource) : base(resourceSource)
            {
            }

            public override string GetString(string name, CultureInfo culture)
            {
                if (name != null && name.StartsWith("MessageBox", StringComparison.Ordinal))
                    name = "Tag" + name;
                return base.GetString(name, culture);
            }
        }
    }
}

namespace Demo.Common
{
    /// <summary>
    /// The same texts under the name FormParametersConfig.ReaderSettings.cs uses.
    /// </summary>
    public static class ResourceManagerProvider
    {
        public static ResourceManager ResourceManager
        {
            get { return PortalDemo.ResourceManagerProvider.ResourceManager; }
        }
    }
}
