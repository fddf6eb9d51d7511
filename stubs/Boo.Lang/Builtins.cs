// Stand-in for Boo.Lang, the assembly that ships with Unity: only enough for `using Boo.Lang;` to compile.
namespace Boo.Lang
{
	public static class Builtins
	{
	}
}
