/*
 * Declares the contracts shared by the resource front ends: a key-to-text lookup, and a manager
 * generic over the control type that localizes controls and loads images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Media;

namespace PRIRETIA.ACE.ResourceManagement.Foundation.Private
{
    public interface ILocalizedStrings
    {
        string GetLocalizedString(string key);
    }

    public interface IResourceManager<TControl>
    {
        void ApplyResources(TControl obj);
        string GetLocalizedString(TControl obj, string key);
        ILocalizedStrings GetLocalizedStrings(TControl obj);

        Image GetImage(string name);
        ImageSource GetImageSource(Uri uri);
    }
}
