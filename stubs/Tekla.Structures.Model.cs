// Stand-in for the CAD program's model API (Tekla.Structures.Model). The stand-in host is running,
// its open model is the working folder, and the model holds no objects.
using System.IO;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Model
    {
        private WorkPlaneHandler workPlaneHandler = new WorkPlaneHandler();

        public bool GetConnectionStatus()
        {
            return true;
        }

        public ModelInfo GetInfo()
        {
            ModelInfo info = new ModelInfo();
            info.ModelPath = Directory.GetCurrentDirectory();
            return info;
        }

        public WorkPlaneHandler GetWorkPlaneHandler()
        {
            return workPlaneHandler;
        }

        public ModelObject SelectModelObject(Identifier identifier)
        {
            return null;
        }
    }

    public class ModelInfo
    {
        public string ModelPath;
    }

    public class TransformationPlane
    {
        public TransformationPlane()
        {
        }

        /// <summary>
        /// This stub ignores the coordinate system, unlike the library, whose plane takes its
        /// origin and axes from it.
        /// </summary>
        public TransformationPlane(CoordinateSystem coordinateSystem)
        {
        }
    }

    public class WorkPlaneHandler
    {
        private TransformationPlane currentPlane = new TransformationPlane();

        public TransformationPlane GetCurrentTransformationPlane()
        {
            return currentPlane;
        }

        public bool SetCurrentTransformationPlane(TransformationPlane plane)
        {
            currentPlane = plane;
            return true;
        }
    }

    public class ModelObject
    {
        public Identifier Identifier = new Identifier();
    }

    public class Part : ModelObject
    {
        public Assembly GetAssembly()
        {
            return null;
        }
    }

    public class Beam : Part
    {
    }

    public class Assembly : ModelObject
    {
        public ModelObject GetMainPart()
        {
            return null;
        }
    }

    public class Events
    {
        public delegate void TeklaStructuresExitDelegate();

        public event TeklaStructuresExitDelegate TeklaStructuresExit;

        public void Register()
        {
        }

        public void UnRegister()
        {
        }
    }
}
