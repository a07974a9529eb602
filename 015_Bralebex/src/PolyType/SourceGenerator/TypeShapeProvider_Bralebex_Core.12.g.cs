#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0618 // Suppress obsoletion warnings
#pragma warning disable CS0649 // Field is never assigned to, and will always have its default value
#pragma warning disable CS0693 // Type parameter has the same name as the type parameter from outer type
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CA1812 // Avoid uninstantiated internal classes
#pragma warning disable IDE0011 // Add braces
#pragma warning disable IDE0017 // Use object initializer
#pragma warning disable IDE0023 // Convert to expression-body method
#pragma warning disable IDE1006 // Naming rule violations

namespace PolyType.SourceGenerator
{
  internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
  {
    private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_348()
    {
      return new global::PolyType.Abstractions.IParameterShape[]
      {
          new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Supplier>, global::Bralebex.Core.Entities.Supplier>
          {
            Position = 0,
            Name = "supplier",
            ParameterType = Supplier,
            Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = default(global::Bralebex.Core.Entities.Supplier),
            Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Supplier> ab) => ab.Arguments,
            Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Supplier> ab, global::Bralebex.Core.Entities.Supplier ac) => { ab.Arguments = ac; ab.MarkArgumentSet(0); },
            ReflectionInfoFactory = static () => __MethodInfo_IApiHub_348()?.GetParameters()[0],
          },
      };
    }

    private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_348()
    {
      return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Supplier_SaveAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::Bralebex.Core.Entities.Supplier) }, null);
    }

    private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_349_Supplier_DeleteAsync()
    {
      return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Supplier>, bool>
      {
        Name = "Supplier_DeleteAsync",
        IsPublic = true,
        IsAsync = true,
        DeclaringType = IApiHub,
        ReturnType = Boolean,
        ParametersFactory = __CreateMethodParameters_IApiHub_349,
        MethodBaseFactory = __MethodInfo_IApiHub_349,
        ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Supplier>(default(global::Bralebex.Core.Entities.Supplier), 1, 1UL),
        MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Supplier> ab) => new global::System.Threading.Tasks.ValueTask<bool>(target!.Supplier_DeleteAsync(ab.Arguments)),
      };
    }

    private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_349()
    {
      return new global::PolyType.Abstractions.IParameterShape[]
      {
          new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Supplier>, global::Bralebex.Core.Entities.Supplier>
          {
            Position = 0,
            Name = "supplier",
            ParameterType = Supplier,
            Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = default(global::Bralebex.Core.Entities.Supplier),
            Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Supplier> ab) => ab.Arguments,
            Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Supplier> ab, global::Bralebex.Core.Entities.Supplier ac) => { ab.Arguments = ac; ab.MarkArgumentSet(0); },
            ReflectionInfoFactory = static () => __MethodInfo_IApiHub_349()?.GetParameters()[0],
          },
      };
    }

    private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_349()
    {
      return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Supplier_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::Bralebex.Core.Entities.Supplier) }, null);
    }

    private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_350_Supplier_SaveManyAsync()
    {
      return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>>, global::Bralebex.Core.Interfaces.SaveManyResult>
      {
        Name = "Supplier_SaveManyAsync",
        IsPublic = true,
        IsAsync = true,
        DeclaringType = IApiHub,
        ReturnType = SaveManyResult,
        ParametersFactory = __CreateMethodParameters_IApiHub_350,
        MethodBaseFactory = __MethodInfo_IApiHub_350,
        ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>>(default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>), 1, 1UL),
        MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>> ab) => new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Interfaces.SaveManyResult>(target!.Supplier_SaveManyAsync(ab.Arguments)),
      };
    }

    private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_350()
    {
      return new global::PolyType.Abstractions.IParameterShape[]
      {
          new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>>
          {
            Position = 0,
            Name = "suppliers",
            ParameterType = List_Supplier,
            Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>),
            Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>> ab) => ab.Arguments,
            Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>> ab, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier> ac) => { ab.Arguments = ac; ab.MarkArgumentSet(0); },
            ReflectionInfoFactory = static () => __MethodInfo_IApiHub_350()?.GetParameters()[0],
          },
      };
    }

    private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_350()
    {
      return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Supplier_SaveManyAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>) }, null);
    }

    private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_351_Terminal_FindByIdAsync()
    {
      return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)>, global::Bralebex.Core.Entities.Terminal>
      {
        Name = "Terminal_FindByIdAsync",
        IsPublic = true,
        IsAsync = true,
        DeclaringType = IApiHub,
        ReturnType = Terminal,
        ParametersFactory = __CreateMethodParameters_IApiHub_351,
        MethodBaseFactory = __MethodInfo_IApiHub_351,
        ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)>((default(global::System.Guid), null), 2, 1UL),
        MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)> ab) => new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.Terminal>(target!.Terminal_FindByIdAsync(ab.Arguments.Item1, ab.Arguments.Item2)),
      };
    }

    private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_351()
    {
      return new global::PolyType.Abstractions.IParameterShape[]
      {
          new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)>, global::System.Guid>
          {
            Position = 0,
            Name = "id",
            ParameterType = Guid,
            Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)> ab) => ab.Arguments.Item1,
            Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)> ab, global::System.Guid ac) => { ab.Arguments.Item1 = ac; ab.MarkArgumentSet(0); },
            ReflectionInfoFactory = static () => __MethodInfo_IApiHub_351()?.GetParameters()[0],
          },
          new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)>, string[]?>
          {
            Position = 1,
            Name = "includes",
            ParameterType = Array_String,
            Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = null,
            Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)> ab) => ab.Arguments.Item2,
            Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)> ab, string[]? ac) => { ab.Arguments.Item2 = ac; ab.MarkArgumentSet(1); },
            ReflectionInfoFactory = static () => __MethodInfo_IApiHub_351()?.GetParameters()[1],
          },
      };
    }

    private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_351()
    {
      return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Terminal_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]) }, null);
    }

    private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_352_Terminal_FindByCodeAsync()
    {
      return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)>, global::Bralebex.Core.Entities.Terminal>
      {
        Name = "Terminal_FindByCodeAsync",
        IsPublic = true,
        IsAsync = true,
        DeclaringType = IApiHub,
        ReturnType = Terminal,
        ParametersFactory = __CreateMethodParameters_IApiHub_352,
        MethodBaseFactory = __MethodInfo_IApiHub_352,
        ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)>((null!, null), 2, 1UL),
        MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)> ab) => new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.Terminal>(target!.Terminal_FindByCodeAsync(ab.Arguments.Item1, ab.Arguments.Item2)),
      };
    }

    private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_352()
    {
      return new global::PolyType.Abstractions.IParameterShape[]
      {
          new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)>, string>
          {
            Position = 0,
            Name = "code",
            ParameterType = String,
            Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = default(string),
            Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)> ab) => ab.Arguments.Item1,
            Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)> ab, string ac) => { ab.Arguments.Item1 = ac; ab.MarkArgumentSet(0); },
            ReflectionInfoFactory = static () => __MethodInfo_IApiHub_352()?.GetParameters()[0],
          },
          new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)>, string[]?>
          {
            Position = 1,
            Name = "includes",
            ParameterType = Array_String,
            Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = null,
            Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)> ab) => ab.Arguments.Item2,
            Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)> ab, string[]? ac) => { ab.Arguments.Item2 = ac; ab.MarkArgumentSet(1); },
            ReflectionInfoFactory = static () => __MethodInfo_IApiHub_352()?.GetParameters()[1],
          },
      };
    }

    private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_352()
    {
      return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Terminal_FindByCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(string), typeof(string[]) }, null);
    }

    private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_353_Terminal_GetAllAsync()
    {
      return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>>
      {
        Name = "Terminal_GetAllAsync",
        IsPublic = true,
        IsAsync = true,
        DeclaringType = IApiHub,
        ReturnType = List_Terminal,
        ParametersFactory = __CreateMethodParameters_IApiHub_353,
        MethodBaseFactory = __MethodInfo_IApiHub_353,
        ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)>((null, null, null, false), 4, 0UL),
        MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)> ab) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>>(target!.Terminal_GetAllAsync(ab.Arguments.Search, ab.Arguments.Filter, ab.Arguments.Includes, ab.Arguments.IncludeDeleted)),
      };
    }

    private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_353()
    {
      return new global::PolyType.Abstractions.IParameterShape[]
      {
          new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)>, string?>
          {
            Position = 0,
            Name = "search",
            ParameterType = String,
            Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = null,
            Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)> ab) => ab.Arguments.Search,
            Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)> ab, string? ac) => { ab.Arguments.Search = ac; ab.MarkArgumentSet(0); },
            ReflectionInfoFactory = static () => __MethodInfo_IApiHub_353()?.GetParameters()[0],
          },
          new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)>, global::Bralebex.Core.Filters.TerminalFilter?>
          {
            Position = 1,
            Name = "filter",
            ParameterType = TerminalFilter,
            Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = null,
            Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)> ab) => ab.Arguments.Filter,
            Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)> ab, global::Bralebex.Core.Filters.TerminalFilter? ac) => { ab.Arguments.Filter = ac; ab.MarkArgumentSet(1); },
            ReflectionInfoFactory = static () => __MethodInfo_IApiHub_353()?.GetParameters()[1],
          },
          new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)>, string[]?>
          {
            Position = 2,
            Name = "includes",
            ParameterType = Array_String,
            Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = null,
            Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)> ab) => ab.Arguments.Includes,
            Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)> ab, string[]? ac) => { ab.Arguments.Includes = ac; ab.MarkArgumentSet(2); },
            ReflectionInfoFactory = static () => __MethodInfo_IApiHub_353()?.GetParameters()[2],
          },
          new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)>, bool>
          {
            Position = 3,
            Name = "includeDeleted",
            ParameterType = Boolean,
            Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
            IsNonNullable = true,
            IsPublic = true,
            HasDefaultValue = true,
            Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)> ab) => ab.Arguments.IncludeDeleted,
            Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string? Search, global::Bralebex.Core.Filters.TerminalFilter? Filter, string[]? Includes, bool IncludeDeleted)> ab, bool ac) => { ab.Arguments.IncludeDeleted = ac; ab.MarkArgumentSet(3); },
            ReflectionInfoFactory = static () => __MethodInfo_IApiHub_353()?.GetParameters()[3],
          },
      };
    }

    private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_353()
    {
      return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Terminal_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(string), typeof(global::Bralebex.Core.Filters.TerminalFilter), typeof(string[]), typeof(bool) }, null);
    }

    private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_354_Terminal_GetByTerminalTypeCodeAsync()
    {
      return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>>
      {
        Name = "Terminal_GetByTerminalTypeCodeAsync",
        IsPublic = true,
        IsAsync = true,
        DeclaringType = IApiHub,
        ReturnType = List_Terminal,
        ParametersFactory = __CreateMethodParameters_IApiHub_354,
        MethodBaseFactory = __MethodInfo_IApiHub_354,
        ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)>((null!, null), 2, 1UL),
        MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string[]?)> ab) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>>(target!.Terminal_GetByTerminalTypeCodeAsync(ab.Arguments.Item1, ab.Arguments.Item2)),
      };
    }
  }
}
