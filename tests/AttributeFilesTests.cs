/*
 * Tests how the dialog finds view attribute files and the folders it searches, using a fresh
 * temporary model folder for each test and host options pointed at subfolders made there. Dispose
 * closes the form, clears every option in options, returns to the earlier working folder and
 * deletes the tree, so no test sees another's files or settings. Tests also run one at a time,
 * because the working folder and the environment are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Create_Multiple_Sections_In_Drawings_DR004;
using Xunit;

/// <summary>
/// The stand-in host's open model is the working folder and its advanced options are environment
/// variables, so each test works in a folder of its own and sets the options it needs.
/// </summary>
public class AttributeFilesTests : IDisposable
{
    private static readonly string[] options = { "XS_SYSTEM", "XS_FIRM", "XS_PROJECT", "XS_MACRO_DIRECTORY", "XS_BITMAP_DIRECTORY" };
    private string earlierFolder = Directory.GetCurrentDirectory();
    private string model = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private MainForm form = new MainForm(null);

    public AttributeFilesTests()
    {
        Directory.CreateDirectory(model);
        Directory.SetCurrentDirectory(model);
    }

    public void Dispose()
    {
        form.Dispose();
        foreach (string option in options)
            Environment.SetEnvironmentVariable(option, null);
        Directory.SetCurrentDirectory(earlierFolder);
        Directory.Delete(model, true);
    }

    /// <summary>
    /// Makes a subfolder of the model folder holding the named files: a name starting with "e."
    /// gets an empty file, and any other name gets the text x. For example, Folder("attributes",
    /// "b.vi", "e.vi") writes b.vi holding x and an empty e.vi.
    /// </summary>
    private string Folder(string name, params string[] files)
    {
        string folder = Path.Combine(model, name);
        Directory.CreateDirectory(folder);
        foreach (string file in files)
            File.WriteAllText(Path.Combine(folder, file), file.StartsWith("e.") ? "" : "x");
        return folder;
    }

    [Fact]
    public void TheShownDialogListsEachNonEmptyViewAttributeFileOnceInOrder()
    {
        Folder("attributes", "b.vi", "a.vi", "e.vi");
        string system = Folder("system", "a.vi", "c.vi.vi");
        Environment.SetEnvironmentVariable("XS_SYSTEM", Path.Combine(model, "missing") + ";" + system);

        MainFormTests.ShowAndWait(form);

        ComboBox attributes = MainFormTests.Field<ComboBox>(form, "viewAttributesDropDown");
        // Expects an empty first entry, then a and b: a shows once even though both folders have
        // it, and neither the empty e.vi nor c.vi.vi appears.
        Assert.Equal(new object[] { "", "a", "b" }, attributes.Items.Cast<object>());
        Assert.Equal(0, attributes.SelectedIndex);
        Assert.Equal(0, MainFormTests.Field<ComboBox>(form, "scaleSourceComboBox").SelectedIndex);
    }

    [Fact]
    public void NamesComeInSearchOrderSkippingDuplicatesAndBareExtensions()
    {
        Folder("attributes", "b.vi", ".vi");
        Environment.SetEnvironmentVariable("XS_SYSTEM", Folder("system", "a.vi", "b.vi"));
        form.CreateAndCheckConnectionToTS();
        List<string> names = new List<string>();

        Assert.True(form.GetAttributeFilesNames(MainForm.DrawingViewAttributeFileExtension, names));

        Assert.Equal(new[] { "b", "a" }, names);
    }

    [Fact]
    public void TheModelFolderComesFirstAndEachFolderOnlyOnce()
    {
        // The trailing semicolon and /s2 under both options check that empty entries and repeats
        // are dropped; the expected paths also show the slashes turned into backslashes.
        Environment.SetEnvironmentVariable("XS_SYSTEM", "/s1;/s2;");
        Environment.SetEnvironmentVariable("XS_FIRM", "/s2");
        form.CreateAndCheckConnectionToTS();

        Assert.Equal(new[] { model + @"\attributes\", @"\s1", @"\s2" }, form.GetAttributeFilesDirectories());
    }

    [Fact]
    public void TheMacroFolderEndsInABackslashAndIsEmptyWhenUnset()
    {
        Assert.Equal("", form.GetPathToTeklaMacroDirectory());
        Environment.SetEnvironmentVariable("XS_MACRO_DIRECTORY", "c:/m");
        Environment.SetEnvironmentVariable("XS_BITMAP_DIRECTORY", "/bitmaps");

        Assert.Equal(@"c:\m\", form.GetPathToTeklaMacroDirectory());
        Assert.Equal("/bitmaps", form.GetPathToTeklaBitmapsDirectory());
    }
}
