/*
 * Mirrors the Windows Forms facade for WPF: the static constructor loads a separate implementation
 * class named from the same assembly, and each public method forwards to it. Here Control is
 * System.Windows.Controls.Control, so the field is a different constructed interface type from the
 * Windows Forms one, and the two facades hold independent instances.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;

using PRIRETIA.ACE.LOG.Foundation;

namespace PRIRETIA.ACE.ResourceManagement.Foundation.Private
{
    public static class WpfResourceManager
    {
        private static IResourceManager<Control> ResourceManagerImpl_;

        // ==============================================
        static WpfResourceManager()
        {
            // A failed as cast yields null instead of an exception, which the check below catches.
            ResourceManagerImpl_ = PRIRETIA.ACE.LOG.Foundation.Services.LoadAssembly("ResourceManagement.Foundation.Implementation", ".dll", "PRIRETIA.ACE.ResourceManagement.Foundation.Implementation.ResourceManagerImplementationWPF", true) as IResourceManager<Control>;
            if (ResourceManagerImpl_ == null)
            {
                // If this throws inside the static constructor, every later use of the class fails
                // with TypeInitializationException.
                PRIRETIA.ACE.LOG.Foundation.LogMessages.ReportErrorAndThrowException("Failed instantiating ResourceManagerWpf_");
            }
        }

        // ----------------------------------------------
        public static void ApplyResources(Control obj)
        {
            ResourceManagerImpl_.ApplyResources(obj);
        }

        // ----------------------------------------------
        public static string GetLocalizedString(Control obj, string key)
        {
            return ResourceManagerImpl_.GetLocalizedString(obj, key);
        }

        // ----------------------------------------------
        public static ILocalizedStrings GetLocalizedStrings(Control obj)
        {
            return ResourceManagerImpl_.GetLocalizedStrings(obj);
        }

        // ----------------------------------------------
        public static System.Drawing.Image GetImage(string name)
        {
            return ResourceManagerImpl_.GetImage(name);
        }

        // ----------------------------------------------
        public static ImageSource GetImageSource(Uri uri)
        {
            // GetImage returns a System.Drawing image, while this returns a WPF image source; both
            // come from the same implementation object.
            return ResourceManagerImpl_.GetImageSource(uri);
        }
    }
}
