/*
 * Sets both thread cultures to an ACECultureInfo built from two arguments, localizes Form1, and
 * prints its texts and a formatted number.
 */
using System;
using System.Threading;

using PRIRETIA.ACE.ResourceManagement.Foundation.Private;

namespace Example
{
    /// <summary>
    /// Usage: Example.exe FORMATTING-CULTURE TEXTS-CULTURE, e.g. en-US de.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // args[0] sets the formatting culture and args[1] sets the texts culture.
            ACECultureInfo culture = new ACECultureInfo(args[0], args[1]);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            Form1 form = new Form1();
            ResourceManager.ApplyResources(form);
            Console.WriteLine("Form: " + form.Text);
            Console.WriteLine("Button: " + form.Button1.Text);
            Console.WriteLine("Greeting: " + ResourceManager.GetLocalizedString(form, "Greeting"));
            // This follows the formatting culture, so en-US prints "1,234,567.89" whatever the
            // texts culture.
            Console.WriteLine("Number: " + 1234567.89.ToString("N2"));
        }
    }
}
