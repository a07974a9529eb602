// A small replacement for the package CloneExtensions, which no registry serves; only the members
// this project calls. GetClone hands on to the DeepCloner package.

using Force.DeepCloner;

namespace CloneExtensions;

public static class CloneFactory
{
    /// <summary>Returns a deep copy of <paramref name="source"/>: the object and all it references.</summary>
    public static T GetClone<T>(this T source) => source.DeepClone();
}
