namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using global::System.CodeDom.Compiler;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Threading;

    /// <summary>
    /// A generated <see cref="ITypeShapeProvider"/> for passed types.
    /// </summary>
    [GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        private TypeShapeProvider_Bralebex_Core()
        {
        }

        private T __Init_Singleton<T>(ref T field, T value)
            where T : class
            => Interlocked.CompareExchange(ref field, value, null) ?? value;
    }
}
