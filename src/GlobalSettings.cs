/*
 * Keeps a most-recently-used list of per-site deployment choices and a set of extra assembly paths
 * as user-scoped application settings. SiteData bundles one site's name, selected products and
 * themes, and option flags. ThemeDeployerSettings stores those records in its List setting, newest
 * first and capped at the count given to its constructor. AddSiteData uses FindSiteData to replace
 * an earlier record that has the same name.
 */
namespace DevExpress.ASPxThemeDeployer
{
    using System;
    using System.Configuration;
    using System.Collections.Generic;

    [Serializable]
    public struct SiteData
    {
        public List<string> Products;
        public List<string> Themes;
        public string Name;
        public bool GlobalThemes;
        public bool SiteRelatedUrls;
        public bool OverwriteFiles;
        public bool SkinFilesOnly;

        /// <summary>
        /// Starts both lists empty and all flags false, so a record built this way never has null
        /// lists.
        /// </summary>
        public SiteData(string name)
        {
            Name = name;
            Products = new List<string>();
            Themes = new List<string>();
            GlobalThemes = false;
            SiteRelatedUrls = false;
            OverwriteFiles = false;
            SkinFilesOnly = false;
        }
    }

    public class ThemeDeployerSettings : ApplicationSettingsBase
    {
        private int settingsSiteDataCount;

        /// <summary>
        ///     Initializes the settings.
        /// </summary>
        /// <param name="settingsSiteDataCount">The settings site data count.</param>
        public ThemeDeployerSettings(int settingsSiteDataCount)
        {
            // Falls back to empty lists when the stored values are null, so later methods can use
            // them without null checks.
            List = List ?? new List<SiteData>();
            CustomAssemblies = CustomAssemblies ?? new List<string>();
            this.settingsSiteDataCount = settingsSiteDataCount;
        }

        #region public SiteData methods

        /// <summary>
        ///     Adds the site data.
        /// </summary>
        /// <param name="siteData">The site data.</param>
        public void AddSiteData(SiteData siteData)
        {
            // A record with an existing name moves to the front. With a cap of 3 and the list
            // [A,B,C], adding B gives [B,A,C], and adding D gives [D,A,B].
            int index = FindSiteData(siteData.Name);
            if (index > -1) List.RemoveAt(index);
            List.Insert(0, siteData);
            // Drops the oldest record when the cap is exceeded; with a cap of 0, the new record is
            // removed right after it is inserted.
            if (List.Count > settingsSiteDataCount) List.RemoveAt(List.Count - 1);
        }

        /// <summary>
        ///     Finds the site data.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public int FindSiteData(string name)
        {
            // Case-sensitive linear scan that returns the first matching index.
            for (int i = 0; i < List.Count; i++)
            {
                if (List[i].Name == name) return i;
            }

            return -1;
        }

        #endregion

        #region public CustomAssemblyData Methods

        /// <summary>
        ///     Adds the assembly.
        /// </summary>
        /// <param name="assemblyPath">The assembly path.</param>
        public void AddCustomAssembly(string assemblyPath)
        {
            // Ignores a path that is already stored, comparing by exact string.
            if (!CustomAssemblies.Contains(assemblyPath)) CustomAssemblies.Add(assemblyPath);
        }

        #endregion

        [UserScopedSetting]
        public List<SiteData> List
        {
            // The base-class indexer reads and writes the setting whose key matches the property
            // name.
            get { return (List<SiteData>)this["List"]; }
            set { this["List"] = value; }
        }

        [UserScopedSetting]
        public List<string> CustomAssemblies
        {
            get { return (List<string>)this["CustomAssemblies"]; }
            set { this["CustomAssemblies"] = value; }
        }
    }
}
