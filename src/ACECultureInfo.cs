using System.Globalization;

namespace PRIRETIA.ACE.ResourceManagement.Foundation.Private
{
    /// <summary>
    /// This Culture Info is special in that it allows two cultures to be defined: the culture used for formatting
    /// and the culture used to pull language strings.
    /// </summary>
    public class ACECultureInfo : CultureInfo
    {
        /// <summary>
        /// Only the name is stored; it is not checked against known cultures, so null or an unknown
        /// name passes through unchanged.
        /// </summary>
        private string TextsCultureName_;

        public string TextsCultureName
        {
            get
            {
                return TextsCultureName_;
            }
        }

        /// <summary>
        /// The base culture drives number and date formatting, while textsCulture only chooses the
        /// language of texts; the two may differ.
        /// </summary>
        public ACECultureInfo(int culture, string textsCulture)
            : base(culture)
        {
            TextsCultureName_ = textsCulture;
        }

        public ACECultureInfo(int culture, string textsCulture, bool useUserOverride)
            : base(culture, useUserOverride)
        {
            TextsCultureName_ = textsCulture;
        }

        public ACECultureInfo(string culture, string textsCulture)
            : base(culture)
        {
            TextsCultureName_ = textsCulture;
        }

        public ACECultureInfo(string culture, string textsCulture, bool useUserOverride)
            : base(culture, useUserOverride)
        {
            TextsCultureName_ = textsCulture;
        }
    }
}
