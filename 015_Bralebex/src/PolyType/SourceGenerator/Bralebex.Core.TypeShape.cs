#pragma warning disable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a fresh array on every call, with one property shape per DocumentLease property
        /// in the order DocumentId, SessionId, TerminalId, ExpiresAt. Each shape pairs a static
        /// getter, which takes the instance by ref and captures nothing, with a factory that looks
        /// up the PropertyInfo only when invoked.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentLease()
        {
          return new global::PolyType.Abstractions.IPropertyShape[]
          {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentLease, global::System.Guid>
            {
              // Position is the index within this array and matches the field order of the
              // argument tuple used by the constructor shape, so property 0 and parameter 0 both
              // mean DocumentId. The DeclaringType cast needs the provider's DocumentLease member
              // to be an object type shape; any other shape throws InvalidCastException here.
              // GetProperty asks for this exact name and return type with no index parameters
              // (Type.EmptyTypes), across public and non-public instance members, and returns null
              // when none matches.
              Position = 0,
              Name = "DocumentId",
              DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentLease>)DocumentLease,
              PropertyType = Guid,
              Getter = static (ref global::Bralebex.Core.Entities.DocumentLease obj) => obj.DocumentId,
              MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentLease).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
              IsGetterPublic = true,
              IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentLease, string>
            {
              // SessionId is the only reference-typed member of the four, so IsGetterNonNullable
              // is the only mark that its value is not expected to be null. For the Guid and
              // DateTimeOffset members the type alone already rules out null.
              Position = 1,
              Name = "SessionId",
              DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentLease>)DocumentLease,
              PropertyType = String,
              Getter = static (ref global::Bralebex.Core.Entities.DocumentLease obj) => obj.SessionId,
              MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentLease).GetProperty("SessionId", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
              IsGetterPublic = true,
              IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentLease, global::System.Guid>
            {
              // TerminalId has the same Guid type as DocumentId, so only the name passed to
              // GetProperty tells the two reflection lookups apart.
              Position = 2,
              Name = "TerminalId",
              DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentLease>)DocumentLease,
              PropertyType = Guid,
              Getter = static (ref global::Bralebex.Core.Entities.DocumentLease obj) => obj.TerminalId,
              MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentLease).GetProperty("TerminalId", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
              IsGetterPublic = true,
              IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentLease, global::System.DateTimeOffset>
            {
              // ExpiresAt ends the list at position 3, the last index of the four entries that the
              // argument state below is sized for.
              Position = 3,
              Name = "ExpiresAt",
              DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentLease>)DocumentLease,
              PropertyType = DateTimeOffset,
              Getter = static (ref global::Bralebex.Core.Entities.DocumentLease obj) => obj.ExpiresAt,
              MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentLease).GetProperty("ExpiresAt", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTimeOffset), global::System.Type.EmptyTypes, null),
              IsGetterPublic = true,
              IsGetterNonNullable = true,
            },
          };
        }
        /// <summary>
        /// Builds a DocumentLease from collected arguments. ArgumentStateConstructor yields a fresh
        /// state, the parameter setters fill its tuple fields by position, and
        /// ParameterizedConstructor reads the tuple back in the order DocumentId, SessionId,
        /// TerminalId, ExpiresAt.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentLease()
        {
          // The state wraps a named four-field value tuple. The parameter shapes take it by ref,
          // so assigning a field through state.Arguments changes the state the caller holds rather
          // than a copy.
          return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.DocumentLease, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>>
          {
            // ParametersFactory is a method group, so the parameter array is built only when
            // something invokes it. The new argument state starts from the tuple's default:
            // Guid.Empty twice, a null SessionId and a default DateTimeOffset. The 4 equals the
            // tuple's field count, and 15 is binary 1111, one bit for each position 0 through 3.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentLease>)DocumentLease,
            ParametersFactory = __CreateConstructorParameters_DocumentLease,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>(default((global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)), 4, 15UL),
            ParameterizedConstructor = static state => new global::Bralebex.Core.Entities.DocumentLease(state.Arguments.DocumentId, state.Arguments.SessionId, state.Arguments.TerminalId, state.Arguments.ExpiresAt),
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentLease).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
          };
        }
        /// <summary>
        /// Returns four parameter shapes of kind MemberInitializer, each marked required,
        /// non-nullable and public. Each getter and setter reaches one named tuple field, so a
        /// shape's Position must stay in step with the field it touches and with the constructor's
        /// argument order. ReflectionInfoFactory points at the matching DocumentLease property, not
        /// at a constructor parameter.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_DocumentLease()
        {
          return new global::PolyType.Abstractions.IParameterShape[]
          {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>, global::System.Guid>
            {
              // For example, setting parameter 0 to a Guid g calls Setter(ref state, g), which
              // assigns state.Arguments.DocumentId = g. ParameterizedConstructor later passes g as
              // the first constructor argument.
              Position = 0,
              Name = "DocumentId",
              ParameterType = Guid,
              Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
              IsRequired = true,
              IsNonNullable = true,
              IsPublic = true,
              Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)> state) => state.Arguments.DocumentId,
              Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)> state, global::System.Guid value) => state.Arguments.DocumentId = value,
              ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentLease).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>, string>
            {
              // This is the only parameter that sets DefaultValue, here to null, alongside
              // IsRequired = true.
              Position = 1,
              Name = "SessionId",
              ParameterType = String,
              Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
              IsRequired = true,
              IsNonNullable = true,
              IsPublic = true,
              DefaultValue = null,
              Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)> state) => state.Arguments.SessionId,
              Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)> state, string value) => state.Arguments.SessionId = value,
              ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentLease).GetProperty("SessionId", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>, global::System.Guid>
            {
              // TerminalId is the second Guid field. It is told apart from DocumentId only by the
              // tuple field name its getter and setter use.
              Position = 2,
              Name = "TerminalId",
              ParameterType = Guid,
              Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
              IsRequired = true,
              IsNonNullable = true,
              IsPublic = true,
              Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)> state) => state.Arguments.TerminalId,
              Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)> state, global::System.Guid value) => state.Arguments.TerminalId = value,
              ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentLease).GetProperty("TerminalId", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>, global::System.DateTimeOffset>
            {
              // ExpiresAt is the last tuple field and the fourth argument handed to the
              // DocumentLease constructor.
              Position = 3,
              Name = "ExpiresAt",
              ParameterType = DateTimeOffset,
              Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
              IsRequired = true,
              IsNonNullable = true,
              IsPublic = true,
              Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)> state) => state.Arguments.ExpiresAt,
              Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)> state, global::System.DateTimeOffset value) => state.Arguments.ExpiresAt = value,
              ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentLease).GetProperty("ExpiresAt", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTimeOffset), global::System.Type.EmptyTypes, null),
            },
          };
        }
        /// <summary>
        /// Returns the cached shape when the backing field is non-null. Otherwise it builds a new
        /// shape, passes the field by ref together with that shape to __Init_Singleton, and returns
        /// whatever that call gives back. Because ?? short-circuits, __Create_DocumentLine runs
        /// only while the field is still null.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.DocumentLine> DocumentLine
        {
          get =>
            __DocumentLine ?? __Init_Singleton(ref __DocumentLine, __Create_DocumentLine());
        }

        private ITypeShape<global::Bralebex.Core.Entities.DocumentLine> __Create_DocumentLine()
        {
          // The factories are assigned as method groups, so the DocumentLine property and
          // constructor shapes are not built here but only when the shape first invokes them. Both
          // named methods must exist on this partial class for it to compile.
          global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.DocumentLine> typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.DocumentLine>
          {
            PropertiesFactory = __CreateProperties_DocumentLine,
            ConstructorFactory = __CreateConstructor_DocumentLine,
          };
          // Sets Provider to this instance after the object initializer and before the shape is
          // returned, so every caller receives a shape already tied to this provider.
          typeShape.Provider = this;
          return typeShape;
        }
    }
}
