// Stand-in for the outside control library's themes provider: it knows the themes embedded in
// this assembly and in the custom theme assemblies loaded so far, under the resource names
// Themes/<theme>/<product>/<file>, and copies them into a site. See README.md.
namespace DevExpress.Web.Internal
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    public static class ThemesProvider
    {
        private const string UrlPlaceholder = "{ThemeUrl}";
        private const string MvcVersionPlaceholder = "{MvcVersion}";
        // Assembly versions of System.Web.Mvc, in the order of MvcAssemblyVersion.
        private static readonly string[] mvcAssemblyVersions = { "5.2.3.0", "5.1.0.0", "4.0.0.0", "3.0.0.0" };
        private static readonly List<Assembly> themeAssemblies = new List<Assembly> { typeof(ThemesProvider).Assembly };

        public static string RootThemesFolder { get; set; }
        public static bool OverwriteExistingFiles { get; set; }
        public static bool UseSiteRelatedUrls { get; set; }
        public static ThemesProviderLogMethod LogMethod { get; set; }
        public static bool ExtractingCanceled { get; private set; }

        /// <summary>
        /// Built-in themes first, then those of the custom assemblies in the order they were loaded.
        /// </summary>
        public static List<string> GetThemes()
        {
            List<string> result = new List<string>();
            foreach (Assembly assembly in themeAssemblies)
            {
                foreach (string theme in GetThemes(assembly))
                {
                    if (!result.Contains(theme))
                        result.Add(theme);
                }
            }
            return result;
        }

        public static bool IsThemePublic(string name)
        {
            return GetThemes().Contains(name);
        }

        public static void LoadCustomThemeAssemblyByPath(string path)
        {
            Assembly assembly;
            try
            {
                assembly = Assembly.LoadFrom(path);
            }
            catch (BadImageFormatException)
            {
                throw new ArgumentException(path + " is not an assembly.");
            }
            if (GetThemes(assembly).Count == 0)
                throw new ArgumentException(path + " holds no themes.");
            if (!themeAssemblies.Contains(assembly))
                themeAssemblies.Add(assembly);
        }

        public static void CancelExtracting()
        {
            ExtractingCanceled = true;
        }

        public static void ExtractThemes(string sitePath, string[] themes, ThemedProduct[] products, ThemeExtractMode mode)
        {
            ExtractingCanceled = false;
            foreach (string theme in themes)
            {
                foreach (ThemedProduct product in products)
                {
                    string prefix = "Themes/" + theme + "/" + product + "/";
                    foreach (Assembly assembly in themeAssemblies)
                    {
                        foreach (string resourceName in assembly.GetManifestResourceNames())
                        {
                            if (!resourceName.StartsWith(prefix, StringComparison.Ordinal))
                                continue;
                            if (ExtractingCanceled)
                                return;
                            string file = resourceName.Substring(prefix.Length);
                            if (mode == ThemeExtractMode.SkinFilesOnly && !IsFileOfType(file, ".skin"))
                                continue;
                            string target = Path.Combine(sitePath, RootThemesFolder, theme, product.ToString(), file);
                            if (File.Exists(target) && !OverwriteExistingFiles)
                            {
                                Log("Skipped, already exists: " + target);
                                continue;
                            }
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            WriteFile(assembly.GetManifestResourceStream(resourceName), target, theme);
                            Log("Copied: " + target);
                        }
                    }
                }
            }
        }

        private static List<string> GetThemes(Assembly assembly)
        {
            List<string> result = new List<string>();
            foreach (string resourceName in assembly.GetManifestResourceNames())
            {
                string[] parts = resourceName.Split('/');
                if (parts.Length == 4 && parts[0] == "Themes" && !result.Contains(parts[1]))
                    result.Add(parts[1]);
            }
            return result;
        }

        /// <summary>
        /// Skin and style sheet files get their placeholders filled; other files are copied byte for byte.
        /// </summary>
        private static void WriteFile(Stream resource, string target, string theme)
        {
            using (resource)
            {
                if (!IsFileOfType(target, ".skin") && !IsFileOfType(target, ".css"))
                {
                    using (FileStream output = File.Create(target))
                        resource.CopyTo(output);
                    return;
                }
                string text = new StreamReader(resource).ReadToEnd();
                string url = UseSiteRelatedUrls ? "~/" + RootThemesFolder + "/" + theme + "/" : "";
                text = text.Replace(UrlPlaceholder, url)
                    .Replace(MvcVersionPlaceholder, mvcAssemblyVersions[(int)ResourceManager.MvcAssemblyVersion]);
                File.WriteAllText(target, text);
            }
        }

        private static bool IsFileOfType(string file, string extension)
        {
            return string.Equals(Path.GetExtension(file), extension, StringComparison.OrdinalIgnoreCase);
        }

        private static void Log(string text)
        {
            LogMethod(text + "\r\n");
        }
    }
}
