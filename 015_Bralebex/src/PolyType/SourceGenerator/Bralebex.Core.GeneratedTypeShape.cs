/*
 * Describes two entity types to PolyType's source-generated model: a constructor shape for
 * DocumentLine and a lazily built object shape for DocumentLineAllocation. The
 * DocumentLineAllocation accessor returns its cached field when set; otherwise it builds a new
 * shape and passes it, with a reference to that field, to __Init_Singleton. Property and
 * constructor factories are handed over as delegates and are not run here.
 */
#pragma warning disable

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentLine()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.DocumentLine, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                // The cast throws if the provider's DocumentLine shape is not an object shape.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentLine>)DocumentLine,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.DocumentLine(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentLine).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets an instance of <see cref="global::PolyType.ITypeShape"/> that represents the specified type.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.DocumentLineAllocation> DocumentLineAllocation => __DocumentLineAllocation ?? __Init_Singleton(ref __DocumentLineAllocation, __Create_DocumentLineAllocation());
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.DocumentLineAllocation> __Create_DocumentLineAllocation()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.DocumentLineAllocation>
            {
                // Points the shape back at this provider, which also holds the other shapes.
                Provider = this,
                PropertiesFactory = __CreateProperties_DocumentLineAllocation,
                ConstructorFactory = __CreateConstructor_DocumentLineAllocation,
            };
        }
    }
}
