// Stand-in for the CAD program's macro scripting interface (Tekla.Technology.Akit).
namespace Tekla.Technology.Akit
{
    public interface IScript
    {
    }
}
