/*
 * Runs with English formatting and German texts, and checks tree localization, single and bulk
 * string lookup, image loading, and the lookup rules of LocalizedStrings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using Example;
using PRIRETIA.ACE.ResourceManagement.Foundation.Private;
using Xunit;

public class ResourceManagerTests
{
    public ResourceManagerTests()
    {
        // xUnit builds a new instance for each test, so every test starts with these cultures.
        ACECultureInfo culture = new ACECultureInfo("en-US", "de");
        Thread.CurrentThread.CurrentCulture = culture;
        Thread.CurrentThread.CurrentUICulture = culture;
    }

    [Fact]
    public void ApplyResourcesGivesTextsCultureWithBaseFormatting()
    {
        Form1 form = new Form1();
        ResourceManager.ApplyResources(form);
        Assert.Equal("Willkommen", form.Text);
        Assert.Equal("Schließen", form.Button1.Text);
        // The texts are German, but the number uses en-US separators.
        Assert.Equal("1,234.50", 1234.5.ToString("N2"));
    }

    [Fact]
    public void GetLocalizedStringUsesTextsCulture()
    {
        Assert.Equal("Schließen", ResourceManager.GetLocalizedString(new Form1(), "button1.Text"));
    }

    [Fact]
    public void GetLocalizedStringsFallsBackToNeutral()
    {
        ILocalizedStrings strings = ResourceManager.GetLocalizedStrings(new Form1());
        Assert.Equal("Schließen", strings.GetLocalizedString("button1.Text"));
        // The German resources have no "Greeting", so the neutral value is used.
        Assert.Equal("Have a nice day", strings.GetLocalizedString("Greeting"));
    }

    [Fact]
    public void GetImageLoadsFileFromBaseDirectory()
    {
        using (Bitmap bitmap = new Bitmap(3, 2))
        {
            bitmap.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.png"), ImageFormat.Png);
        }
        Assert.Equal(new Size(3, 2), ResourceManager.GetImage("test.png").Size);
    }

    [Fact]
    public void LocalizedStringsRules()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
        Dictionary<string, string> dictionary = new Dictionary<string, string> { { "Greeting", "Hi" } };
        LocalizedStrings strings = new LocalizedStrings(dictionary, resources);
        // A change after construction does not reach the lookup, so LocalizedStrings holds its own
        // copy.
        dictionary["Greeting"] = "Changed";
        Assert.Equal("Hi", strings.GetLocalizedString("Greeting"));
        // A key missing from the dictionary is answered from the resource manager.
        Assert.Equal("Close", strings.GetLocalizedString("button1.Text"));
        Assert.Null(strings.GetLocalizedString("Missing"));
        // Without a manager, a key missing from the dictionary gives null.
        Assert.Null(new LocalizedStrings(dictionary, null).GetLocalizedString("button1.Text"));
    }
}
