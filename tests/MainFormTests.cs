/*
 * Tests the dialog through its private fields, which Field reads by reflection, after ShowAndWait
 * shows the form and pumps pending window messages once. The exit test invokes the private
 * delegate behind the Events field's exit event by reflection, because the stub Events never
 * raises it. The pick test feeds points through standard input and pumps messages until the picker
 * thread ends, and it restores the console input even if the click throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_Create_Multiple_Sections_In_Drawings_DR004;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using Xunit;

public class MainFormTests : IDisposable
{
    private MainForm form = new MainForm(null);

    public void Dispose()
    {
        form.Dispose();
    }

    internal static T Field<T>(MainForm form, string name)
    {
        // Throws NullReferenceException if no private instance field has this name, since GetField
        // then returns null.
        return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    internal static void ShowAndWait(MainForm form)
    {
        form.Show();
        Application.DoEvents();
    }

    [Fact]
    public void TheDialogOpensWithItsVersionTabsImagesAndHiddenControls()
    {
        ShowAndWait(form);

        Assert.True(form.Visible);
        Assert.Equal(typeof(MainForm).Assembly.GetName().Version.ToString(), Field<Label>(form, "labelVersion").Text);
        TabControl tabs = Field<TabControl>(form, "tabControl");
        Assert.Equal(new[] { StringTable.GetString(16135), StringTable.GetString(15155) }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text });
        Assert.Equal(4, Field<ImageListComboBox>(form, "viewTypesComboBox").ImageList.Images.Count);
        Assert.True(Field<TextBox>(form, "inOutTextBox").Visible);
        foreach (string hidden in new[] { "offsetTypeLabel", "offsetTypesComboBox", "startLabelLabel", "startLabelTextBox", "depthTypeLabel", "depthTypesComboBox", "orthogonalLineTypeLabel", "orthogonalLineTypesComboBox" })
            Assert.False(Field<Control>(form, hidden).Visible, hidden);
    }

    [Fact]
    public void TheScaleBoxIsEnabledOnlyForTheThirdScaleSource()
    {
        ShowAndWait(form);
        ComboBox scaleSource = Field<ComboBox>(form, "scaleSourceComboBox");
        TextBox scale = Field<TextBox>(form, "scaleTextBox");

        scaleSource.SelectedIndex = 2;
        Assert.True(scale.Enabled);
        scaleSource.SelectedIndex = 1;
        Assert.False(scale.Enabled);
    }

    [Fact]
    public void TheHostsExitEventClosesTheDialog()
    {
        ShowAndWait(form);

        Delegate exit = (Delegate)typeof(Tekla.Structures.Model.Events).GetField("TeklaStructuresExit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form.TSEvents);
        exit.DynamicInvoke();
        Application.DoEvents();

        Assert.False(form.Visible);
        Assert.DoesNotContain(form, Application.OpenForms.Cast<Form>());
    }

    [Fact]
    public void PickAddsEveryPickedPointAlongTheViewsXAxis()
    {
        ShowAndWait(form);
        TextReader input = Console.In;
        try
        {
            // Gives two points and then an empty line, which ends the stub picker's reading loop.
            Console.SetIn(new StringReader("100 7 3\n250 5 0\n\n"));
            Field<Button>(form, "pickButton").PerformClick();
            // Waits by pumping window messages instead of joining the thread, so the UI thread is
            // not blocked while picking runs.
            while (form.pointsPickerThread.IsAlive)
                Application.DoEvents();
        }
        finally
        {
            Console.SetIn(input);
        }

        List<Point> points = Field<List<Point>>(form, "points");
        // Expects each point's X to be kept and its Y and Z to be set to 0, so that 100 7 3
        // becomes 100 0 0.
        Assert.Equal(new[] { "100 0 0", "250 0 0" }, points.Select(p => p.X + " " + p.Y + " " + p.Z));
    }
}
