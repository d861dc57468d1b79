// Stand-in for the UnityScript runtime (namespace UnityScript.Lang). ControlsScript imports the
// namespace and calls nothing from it; this empty class only lets the import resolve.
namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
    }
}
