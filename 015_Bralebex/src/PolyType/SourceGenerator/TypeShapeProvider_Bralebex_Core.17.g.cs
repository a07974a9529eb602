#nullable enable annotations
#pragma warning disable CS9270

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        PolyType.Abstractions.IConstructorShape? __CreateConstructor_OfflineShipmentLine() => new PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.OfflineShipmentLine, PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
            DefaultConstructor = static () => new global::Bralebex.Core.Entities.OfflineShipmentLine(),
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        public ITypeShape<global::Bralebex.Core.Entities.OfflineShipmentLineAllocation> OfflineShipmentLineAllocation => __OfflineShipmentLineAllocation ?? this.__Init_Singleton(ref __OfflineShipmentLineAllocation!, __Create_OfflineShipmentLineAllocation());

        private ITypeShape<global::Bralebex.Core.Entities.OfflineShipmentLineAllocation> __Create_OfflineShipmentLineAllocation() => new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLineAllocation>()
        {
            PropertiesFactory = __CreateProperties_OfflineShipmentLineAllocation,
            ConstructorFactory = __CreateConstructor_OfflineShipmentLineAllocation,
            Provider = this,
        };
    }
}
