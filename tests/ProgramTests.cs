/*
 * Calls Program's private Main by reflection and expects it to set the licence check's program
 * name, then stop with no form open, because the stub Security always refuses.
 */
using System.Reflection;
using System.Windows.Forms;
using cs_net_lib;
using CS_Create_Multiple_Sections_In_Drawings_DR004;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProgramTests
{
    [Fact]
    public void MainEndsAtTheLicenceCheckWithNoFormOpen()
    {
        MethodInfo main = typeof(MainForm).Assembly.GetType("Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);

        main.Invoke(null, null);

        Assert.Equal(StringTable.GetString(14939), Security.GetInstance().SecretProgramNameString);
        Assert.Empty(Application.OpenForms);
    }
}
