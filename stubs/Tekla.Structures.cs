// Stand-in for the CAD program's API (Tekla.Structures): its settings, main window and object
// identifiers. The host's advanced options are read from environment variables of the same name.
using System;
using System.Windows.Forms;

namespace Tekla.Structures
{
    public static class TeklaStructuresSettings
    {
        public static bool GetAdvancedOption(string name, ref string value)
        {
            string option = Environment.GetEnvironmentVariable(name);
            if (option == null)
                return false;
            value = option;
            return true;
        }
    }

    public static class TeklaStructures
    {
        // No host window runs here.
        public static IWin32Window MainWindow
        {
            get { return null; }
        }
    }

    public class Identifier
    {
    }
}
