// Stand-in for the maker's helper library (cs_net_lib), which can't be had here: small working
// replacements of the members the program calls. Security is its licence check, and it always
// refuses.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace cs_net_lib
{
    public class Security
    {
        private static Security instance;

        public string SecretProgramNameString;
        public string SecretVersionNumberString;

        public static Security GetInstance()
        {
            if (instance == null)
                instance = new Security();
            return instance;
        }

        /// <summary>
        /// No licence can be had here: permission is always refused.
        /// </summary>
        public bool ObtainPermission(bool showMessages)
        {
            return false;
        }
    }

    public static class Constants
    {
        /// <summary>
        /// The version of the program that calls it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetProtectedVersion()
        {
            return System.Reflection.Assembly.GetCallingAssembly().GetName().Version.ToString();
        }
    }

    public static class Separator
    {
        public const string NEWLINE = "\n";
        public const string EXTENSION_SEPARATOR = ".";
    }

    /// <summary>
    /// No translations ship, so texts stay as they are.
    /// </summary>
    public class CSLocalization
    {
        public CSLocalization(string localizationFile)
        {
        }

        public void Localize(Control control)
        {
        }

        public string GetText(string key)
        {
            return key;
        }
    }

    public class UIPosition
    {
        public UIPosition(Form form, bool restore)
        {
        }
    }

    public class UIHelp
    {
        public UIHelp(Form form, HelpProvider helpProvider, SaveLoad saveLoad, string helpName)
        {
        }
    }

    /// <summary>
    /// Sets the model's work plane, then puts the earlier one back.
    /// </summary>
    public class SetPlane
    {
        private Model model;
        private TransformationPlane earlierPlane;

        public SetPlane(Model model)
        {
            this.model = model;
        }

        public void Begin(CoordinateSystem coordinateSystem)
        {
            earlierPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(coordinateSystem));
        }

        public void End()
        {
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(earlierPlane);
        }
    }

    public static class Input
    {
        /// <summary>
        /// A value of 0 takes the default.
        /// </summary>
        public static void Def(ref double value, double defaultValue)
        {
            if (value == 0)
                value = defaultValue;
        }
    }

    public static class Connection
    {
        /// <summary>
        /// The stand-in model holds no connections, so no part is connected.
        /// </summary>
        public static List<Part> GetConnectedParts(Part part)
        {
            return new List<Part>();
        }
    }
}

namespace cs_net_lib.Solid
{
    /// <summary>
    /// The stand-in model holds no geometry, so the assembly's extents are empty, at the origin.
    /// </summary>
    public class AssemblySolid
    {
        public Point MinimumPoint = new Point();
        public Point MaximumPoint = new Point();

        public AssemblySolid(Model model, Assembly assembly)
        {
        }
    }
}
