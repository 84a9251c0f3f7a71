/*
 * Resolves localized text by key from a component resource manager and a private table of explicit
 * strings, where a table entry takes precedence over the resource value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;

namespace PRIRETIA.ACE.ResourceManagement.Foundation.Private
{
    public class LocalizedStrings : ILocalizedStrings
    {
        private Dictionary<string, string> LocalizedStrings_;
        private ComponentResourceManager Resources_;

        public LocalizedStrings(ComponentResourceManager resources)
        {
            LocalizedStrings_ = new Dictionary<string, string>();
            Resources_ = resources;
        }
        /// <summary>
        /// Copies each pair into its own table, so later changes to the caller's dictionary are not
        /// seen here.
        /// </summary>
        public LocalizedStrings(Dictionary<string, string> localizedStrings, ComponentResourceManager resources) : this(resources)
        {
            foreach (string key in localizedStrings.Keys)
            {
                LocalizedStrings_[key] = localizedStrings[key];
            }
        }

        #region ILocalizedStrings Members

        public string GetLocalizedString(string key)
        {
            string localizedString = null;
            if (Resources_ != null)
            {
                localizedString = Resources_.GetString(key);
            }
            // Checked after the resource lookup so an explicit entry wins: with resource "Title" =
            // "A" and entry "Title" = "B", the result is "B".
            if (LocalizedStrings_.ContainsKey(key))
            {
                localizedString = LocalizedStrings_[key];
            }
            return localizedString;
        }

        #endregion
    }
}
