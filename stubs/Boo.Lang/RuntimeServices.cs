// Stand-in for the Boo runtime (Boo.Lang.Runtime), which no package registry serves here: only the
// string join that ControlsScript calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs)
        {
            return lhs + rhs;
        }
    }
}
