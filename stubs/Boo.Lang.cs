// Plain stand-in for Boo.Lang, which no registry here serves: only the call FPSCounter makes.
namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
    public static string op_Addition(string lhs, object rhs) => lhs + rhs;
}
