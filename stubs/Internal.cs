// Stand-in for the outside control library that src/ calls: the product catalog, the MVC
// versions and the small types that the themes provider takes. See README.md.
namespace DevExpress.Web.Internal
{
    using System.ComponentModel;

    public delegate void ThemesProviderLogMethod(string text);

    public enum ThemeExtractMode
    {
        AllResources,
        SkinFilesOnly
    }

    /// <summary>
    /// Newest first; the description is the short text of the "MVC version:" box.
    /// </summary>
    public enum MvcAssemblyVersion
    {
        [Description("5.2")] Mvc52,
        [Description("5.1")] Mvc51,
        [Description("4")] Mvc4,
        [Description("3")] Mvc3
    }

    public static class ResourceManager
    {
        public static MvcAssemblyVersion MvcAssemblyVersion { get; set; }
    }

    public class ThemedProduct
    {
        private readonly string name;

        public ThemedProduct(string name, bool isPublic)
        {
            this.name = name;
            Public = isPublic;
        }

        public bool Public { get; private set; }

        /// <summary>
        /// The name is also the product's folder in a theme.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    public static class ThemedProducts
    {
        public static ThemedProduct[] GetList()
        {
            return new ThemedProduct[]
            {
                new ThemedProduct("Editors", true),
                new ThemedProduct("Mvc", true),
                new ThemedProduct("Scheduler", false)
            };
        }
    }
}
