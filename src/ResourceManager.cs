/*
 * Exposes a process-wide static facade for Windows Forms localization and images. On first use,
 * the static constructor obtains one implementation object through LoadAssembly, and every public
 * method forwards its arguments to that object unchanged. The field is typed with the Windows
 * Forms Control, so callers pass forms and controls from that toolkit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PRIRETIA.ACE.ResourceManagement.Foundation.Private
{
    public static class ResourceManager
    {
        private static IResourceManager<Control> ResourceManagerImpl_;

        // ==============================================
        static ResourceManager()
        {
            // The result is cast with as, so an object of any other type leaves the field null
            // here rather than throwing.
            ResourceManagerImpl_ = PRIRETIA.ACE.LOG.Foundation.Services.LoadAssembly("ResourceManagement.Foundation.Implementation", ".dll", "PRIRETIA.ACE.ResourceManagement.Foundation.Implementation.ResourceManagerImplementation", true) as IResourceManager<Control>;
            if (ResourceManagerImpl_ == null)
            {
                // If this throws inside the static constructor, the class fails to initialize, and
                // each later member access raises TypeInitializationException.
                PRIRETIA.ACE.LOG.Foundation.LogMessages.ReportErrorAndThrowException("Failed instantiating ResourceManagerWinForm_");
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
        public static Image GetImage(string name)
        {
            return ResourceManagerImpl_.GetImage(name);
        }

        // ----------------------------------------------
        public static System.Windows.Media.ImageSource GetImageSource(Uri uri)
        {
            return ResourceManagerImpl_.GetImageSource(uri);
        }
    }
}
