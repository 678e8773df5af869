// Stand-in for the Borland Delphi for .NET runtime, which no registry serves: its random number generator.
namespace Borland.Delphi.Units;

public sealed class System
{
    static global::System.Random Generator = new global::System.Random();

    public static void Randomize() => Generator = new global::System.Random((int)global::System.DateTime.Now.Ticks);

    public static double Random() => Generator.NextDouble();

    public static int Random(int ARange) => Generator.Next(ARange);
}
