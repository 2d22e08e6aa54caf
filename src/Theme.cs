/*
 * Builds the list of themes offered for deployment by asking ThemesProvider for all theme names
 * and wrapping each name it reports as public in a Theme. A Theme holds only a name, which also
 * serves as its folder and its display text.
 */
namespace DevExpress.ASPxThemeDeployer
{
    using System;
    using DevExpress.Web.Internal;

    public class Themes
    {
        public static Theme[] GetList()
        {
            System.Collections.Generic.List<string> themes = ThemesProvider.GetThemes();
            System.Collections.Generic.List<Theme> result = new System.Collections.Generic.List<Theme>();
            foreach (string t in themes)
            {
                if (ThemesProvider.IsThemePublic(t))
                    result.Add(new Theme(t));
            }
            return result.ToArray();
        }
    }
    public class Theme
    {
        private string name;
        private bool publicTheme;

        public virtual string Name { get { return name; } }
        public virtual bool Public { get { return publicTheme; } }
        public virtual string Folder { get { return Name; } }

        /// <summary>
        /// GetList has already filtered out non-public names, so this constructor marks the theme
        /// public.
        /// </summary>
        public Theme(string name) : this(name, true)
        {
        }
        public Theme(string name, bool publicTheme)
        {
            this.name = name;
            this.publicTheme = publicTheme;
        }

        public override String ToString()
        {
            return Name;
        }
    }
}
