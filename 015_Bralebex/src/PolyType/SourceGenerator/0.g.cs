namespace PolyType.SourceGenerator
{
    using System;
    using System.Runtime.CompilerServices;

    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ExceptionDto()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Dtos.ExceptionDto, string>()
                {
                    Position = 0,
                    Name = "Type",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Dtos.ExceptionDto>)this.ExceptionDto,
                    PropertyType = this.String,
                    Getter = static (obj) => ((global::Bralebex.Core.Dtos.ExceptionDto)obj).Type,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("Type", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Dtos.ExceptionDto, string>()
                {
                    Position = 1,
                    Name = "Message",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Dtos.ExceptionDto>)this.ExceptionDto,
                    PropertyType = this.String,
                    Getter = static (obj) => ((global::Bralebex.Core.Dtos.ExceptionDto)obj).Message,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("Message", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Dtos.ExceptionDto, string>()
                {
                    Position = 2,
                    Name = "StackTrace",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Dtos.ExceptionDto>)this.ExceptionDto,
                    PropertyType = this.String,
                    Getter = static (obj) => ((global::Bralebex.Core.Dtos.ExceptionDto)obj).StackTrace,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("StackTrace", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Dtos.ExceptionDto, string>()
                {
                    Position = 3,
                    Name = "Source",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Dtos.ExceptionDto>)this.ExceptionDto,
                    PropertyType = this.String,
                    Getter = static (obj) => ((global::Bralebex.Core.Dtos.ExceptionDto)obj).Source,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("Source", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Dtos.ExceptionDto, int>()
                {
                    Position = 4,
                    Name = "HResult",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Dtos.ExceptionDto>)this.ExceptionDto,
                    PropertyType = this.Int32,
                    Getter = static (obj) => ((global::Bralebex.Core.Dtos.ExceptionDto)obj).HResult,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("HResult", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Dtos.ExceptionDto, string>()
                {
                    Position = 5,
                    Name = "FullText",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Dtos.ExceptionDto>)this.ExceptionDto,
                    PropertyType = this.String,
                    Getter = static (obj) => ((global::Bralebex.Core.Dtos.ExceptionDto)obj).FullText,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("FullText", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Dtos.ExceptionDto, global::Bralebex.Core.Dtos.ExceptionDto>()
                {
                    Position = 6,
                    Name = "InnerException",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Dtos.ExceptionDto>)this.ExceptionDto,
                    PropertyType = this.ExceptionDto,
                    Getter = static (obj) => ((global::Bralebex.Core.Dtos.ExceptionDto)obj).InnerException,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("InnerException", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Dtos.ExceptionDto), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ExceptionDto()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Dtos.ExceptionDto, global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Dtos.ExceptionDto>)this.ExceptionDto,
                ParametersFactory = __CreateConstructorParameters_ExceptionDto,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>(default, 7, 0UL),
                ParameterizedConstructor = static (state) => new global::Bralebex.Core.Dtos.ExceptionDto
                {
                    Type = state.Arguments.Item1,
                    Message = state.Arguments.Item2,
                    StackTrace = state.Arguments.Item3,
                    Source = state.Arguments.Item4,
                    HResult = state.Arguments.Item5,
                    FullText = state.Arguments.Item6,
                    InnerException = state.Arguments.Item7,
                },
                MethodBaseFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_ExceptionDto()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>, string>()
                {
                    Position = 0,
                    Name = "Type",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (obj) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item1,
                    Setter = static (ref obj, value) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("Type", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>, string>()
                {
                    Position = 1,
                    Name = "Message",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (obj) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item2,
                    Setter = static (ref obj, value) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("Message", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>, string>()
                {
                    Position = 2,
                    Name = "StackTrace",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (obj) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item3,
                    Setter = static (ref obj, value) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item3 = value,
                    ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("StackTrace", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>, string>()
                {
                    Position = 3,
                    Name = "Source",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (obj) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item4,
                    Setter = static (ref obj, value) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item4 = value,
                    ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("Source", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>, int>()
                {
                    Position = 4,
                    Name = "HResult",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (obj) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item5,
                    Setter = static (ref obj, value) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item5 = value,
                    ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("HResult", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>, string>()
                {
                    Position = 5,
                    Name = "FullText",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (obj) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item6,
                    Setter = static (ref obj, value) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item6 = value,
                    ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("FullText", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>, global::Bralebex.Core.Dtos.ExceptionDto>()
                {
                    Position = 6,
                    Name = "InnerException",
                    ParameterType = this.ExceptionDto,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (obj) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item7,
                    Setter = static (ref obj, value) => ((global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, int, string, global::Bralebex.Core.Dtos.ExceptionDto)>)obj).Arguments.Item7 = value,
                    ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Dtos.ExceptionDto).GetProperty("InnerException", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Dtos.ExceptionDto), global::System.Type.EmptyTypes, null),
                },
            };
        }

        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.ValueObjects.FulfillmentState> FulfillmentState => 
            this.__FulfillmentState ?? this.__Init_Singleton(ref this.__FulfillmentState, this.__Create_FulfillmentState());
        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.ValueObjects.FulfillmentState> __Create_FulfillmentState()
        {
            var __accessor = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.ValueObjects.FulfillmentState>()
            {
                PropertiesFactory = __CreateProperties_FulfillmentState,
            };
            __accessor.Provider = this;
            __accessor.IsRecordType = true;
            return __accessor;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_FulfillmentState()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.FulfillmentState, global::Bralebex.Core.Enums.FulfillmentStateCode>()
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.FulfillmentState>)this.FulfillmentState,
                    PropertyType = this.FulfillmentStateCode,
                    Getter = static (obj) => ((global::Bralebex.Core.ValueObjects.FulfillmentState)obj).Code,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.ValueObjects.FulfillmentState).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Enums.FulfillmentStateCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.FulfillmentState, string>()
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.FulfillmentState>)this.FulfillmentState,
                    PropertyType = this.String,
                    Getter = static (obj) => ((global::Bralebex.Core.ValueObjects.FulfillmentState)obj).Name,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.ValueObjects.FulfillmentState).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.FulfillmentState, string>()
                {
                    Position = 2,
                    Name = "Background",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.FulfillmentState>)this.FulfillmentState,
                    PropertyType = this.String,
                    Getter = static (obj) => ((global::Bralebex.Core.ValueObjects.FulfillmentState)obj).Background,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.ValueObjects.FulfillmentState).GetProperty("Background", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.FulfillmentState, string>()
                {
                    Position = 3,
                    Name = "Foreground",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.FulfillmentState>)this.FulfillmentState,
                    PropertyType = this.String,
                    Getter = static (obj) => ((global::Bralebex.Core.ValueObjects.FulfillmentState)obj).Foreground,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.ValueObjects.FulfillmentState).GetProperty("Foreground", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.FulfillmentState, string>()
                {
                    Position = 4,
                    Name = "Border",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.FulfillmentState>)this.FulfillmentState,
                    PropertyType = this.String,
                    Getter = static (obj) => ((global::Bralebex.Core.ValueObjects.FulfillmentState)obj).Border,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.ValueObjects.FulfillmentState).GetProperty("Border", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Enums.FulfillmentStateCode> FulfillmentStateCode => 
            this.__FulfillmentStateCode ?? this.__Init_Singleton(ref this.__FulfillmentStateCode, this.__Create_FulfillmentStateCode());
        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Enums.FulfillmentStateCode> __Create_FulfillmentStateCode()
        {
            var __accessor = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Bralebex.Core.Enums.FulfillmentStateCode, int>()
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_FulfillmentStateCode(),
            };
            __accessor.Provider = this;
            return __accessor;
        }

        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_FulfillmentStateCode()
        {
            return new global::System.Collections.Generic.Dictionary<string, int>
            {
                ["Complete"] = 2,
                ["NotShipped"] = 0,
                ["Partial"] = 1,
            };
        }
    }
}
