using global::System;
using global::System.Collections;
using global::System.Collections.Concurrent;
using global::System.Collections.Generic;
using global::System.CodeDom.Compiler;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Linq;
using global::PolyType;
using global::PolyType.Abstractions;
using global::PolyType.SourceGenModel;
using global::Bralebex.Core.Entities;
using global::System.Runtime.CompilerServices;

namespace PolyType.SourceGenerator
{
    [GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_QR : SourceGenTypeShapeProvider
    {
        public ITypeShape<global::Bralebex.Core.Entities.EggGrader> EggGrader { get; }

        private ITypeShape<global::Bralebex.Core.Entities.EggGrader> __Create_EggGrader() => new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.EggGrader>() 
        { 
            PropertiesFactory = __CreateProperties_EggGrader,
            ConstructorFactory = __CreateConstructor_EggGrader,
            Provider = this,
        };
    }
}
