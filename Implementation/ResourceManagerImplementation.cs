/*
 * Localizes a control from the resources of its runtime type, read in the texts culture. The texts
 * culture is the current UI culture, or the culture named by an ACECultureInfo. ApplyResources
 * applies the "$this" entries to the root and then walks the tree depth-first through the abstract
 * GetChildren and GetName, which the WinForms and WPF subclasses supply. GetLocalizedStrings
 * collects the string entries of the whole culture chain into one dictionary. The image helpers
 * load from a file under the application base directory or from a Uri.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using PRIRETIA.ACE.ResourceManagement.Foundation.Private;

namespace PRIRETIA.ACE.ResourceManagement.Foundation.Implementation
{
    /// <summary>
    /// What both UI stacks share: resources come from the control type's ComponentResourceManager
    /// and texts are pulled in the texts culture.
    /// </summary>
    public abstract class ResourceManagerImplementationBase<TControl> : IResourceManager<TControl>
    {
        // ----------------------------------------------
        protected abstract IEnumerable GetChildren(object obj);

        // ----------------------------------------------
        protected abstract string GetName(object obj);

        // ----------------------------------------------
        private static CultureInfo TextsCulture
        {
            get
            {
                // An ACECultureInfo formats in its base culture but names another one for texts.
                ACECultureInfo aceCulture = CultureInfo.CurrentUICulture as ACECultureInfo;
                // With ACECultureInfo("en-US", "de") this gives "de", while number formatting
                // stays en-US.
                return aceCulture != null ? new CultureInfo(aceCulture.TextsCultureName) : CultureInfo.CurrentUICulture;
            }
        }

        // ----------------------------------------------
        public void ApplyResources(TControl obj)
        {
            // The manager is keyed by the runtime type, so a Form1 reads Form1's resources and
            // their satellites.
            ComponentResourceManager resources = new ComponentResourceManager(obj.GetType());
            CultureInfo culture = TextsCulture;
            // "$this" is the designer key for the root component, so entries such as "$this.Text"
            // set the form's own properties.
            resources.ApplyResources(obj, "$this", culture);
            ApplyResourcesToChildren(obj, resources, culture);
        }

        // ----------------------------------------------
        private void ApplyResourcesToChildren(object parent, ComponentResourceManager resources, CultureInfo culture)
        {
            // Children whose name is empty are skipped, but their descendants are still visited,
            // because the recursion sits outside the name check.
            foreach (object child in GetChildren(parent))
            {
                string name = GetName(child);
                if (!string.IsNullOrEmpty(name))
                {
                    // The name is the key prefix, so "button1" picks up entries such as
                    // "button1.Text".
                    resources.ApplyResources(child, name, culture);
                }
                ApplyResourcesToChildren(child, resources, culture);
            }
        }

        // ----------------------------------------------
        public string GetLocalizedString(TControl obj, string key)
        {
            // A new manager is built on each call, and the result is null when no culture in the
            // fallback chain holds the key.
            return new ComponentResourceManager(obj.GetType()).GetString(key, TextsCulture);
        }

        // ----------------------------------------------
        public ILocalizedStrings GetLocalizedStrings(TControl obj)
        {
            // GetString without a culture would use the UI culture's name, so the texts culture's
            // strings, with their fallbacks up to the neutral resources, go into the dictionary.
            ComponentResourceManager resources = new ComponentResourceManager(obj.GetType());
            Dictionary<string, string> strings = new Dictionary<string, string>();
            // The walk goes from the texts culture up through its parents. For example, "de-DE"
            // goes to "de" and then to the invariant culture. The invariant culture is its own
            // parent, so the empty-name check ends the loop.
            for (CultureInfo culture = TextsCulture; ; culture = culture.Parent)
            {
                // With tryParents false, each step returns only that culture's own set, or null if
                // it has none, so parents are read once, by the loop.
                ResourceSet set = resources.GetResourceSet(culture, true, false);
                if (set != null)
                {
                    foreach (DictionaryEntry entry in set)
                    {
                        // Non-string entries are left out, such as sizes or images. Specific
                        // cultures are read first, so "Schließen" from de is kept over "Close"
                        // from the neutral resources.
                        if (entry.Value is string && !strings.ContainsKey((string)entry.Key))
                        {
                            strings[(string)entry.Key] = (string)entry.Value;
                        }
                    }
                }
                if (culture.Name == "")
                {
                    break;
                }
            }
            // The manager is passed along so LocalizedStrings can answer keys that are missing
            // from the dictionary.
            return new LocalizedStrings(strings, resources);
        }

        // ----------------------------------------------
        public Image GetImage(string name)
        {
            // The path is resolved against the application base directory, not the working
            // directory.
            return Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name));
        }

        // ----------------------------------------------
        public ImageSource GetImageSource(Uri uri)
        {
            return new BitmapImage(uri);
        }
    }

    /// <summary>
    /// WinForms: the children come from Controls and the key prefix comes from Control.Name.
    /// </summary>
    public class ResourceManagerImplementation : ResourceManagerImplementationBase<System.Windows.Forms.Control>
    {
        // ----------------------------------------------
        protected override IEnumerable GetChildren(object obj)
        {
            return ((System.Windows.Forms.Control)obj).Controls;
        }

        // ----------------------------------------------
        protected override string GetName(object obj)
        {
            return ((System.Windows.Forms.Control)obj).Name;
        }
    }

    /// <summary>
    /// WPF walks the logical tree, not the visual tree.
    /// </summary>
    public class ResourceManagerImplementationWPF : ResourceManagerImplementationBase<System.Windows.Controls.Control>
    {
        // ----------------------------------------------
        protected override IEnumerable GetChildren(object obj)
        {
            DependencyObject dependencyObject = obj as DependencyObject;
            // A child that is not a DependencyObject has no children to walk.
            return dependencyObject != null ? LogicalTreeHelper.GetChildren(dependencyObject) : new object[0];
        }

        // ----------------------------------------------
        protected override string GetName(object obj)
        {
            FrameworkElement element = obj as FrameworkElement;
            // A null name makes the base class skip this element but still visit its children.
            return element != null ? element.Name : null;
        }
    }
}
