using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Polytype shape provider implementation for assembly.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets the <see cref="ITypeShape"/> associated with <see cref="byte"/>[].
        /// </summary>
        public ITypeShape<byte[]> Array_Byte => __Array_Byte ?? this.__Init_Singleton(ref __Array_Byte, __Create_Array_Byte());

        private global::PolyType.Abstractions.ITypeShape<byte[]> __Create_Array_Byte()
        {
            var enumerableOfT = new SourceGenEnumerableTypeShape<byte[], byte>()
            {
                ElementTypeFactory = () => Byte,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
            };

            enumerableOfT.ParameterizedConstructor = LambdaCache.ArrayByteConstructor ?? (LambdaCache.ArrayByteConstructor = new global::PolyType.Abstractions.ParameterizedCollectionConstructor<byte, byte, byte[]>(LambdaCache.Instance.CreateArrayByte));
            enumerableOfT.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            enumerableOfT.GetEnumerable = static (byte[] obj) => { return obj; };
            enumerableOfT.Rank = 1;
            enumerableOfT.Provider = this;
            return enumerableOfT;
        }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> associated with <see cref="global::System.Guid"/>[].
        /// </summary>
        public ITypeShape<global::System.Guid[]> Array_Guid => __Array_Guid ?? this.__Init_Singleton(ref __Array_Guid, __Create_Array_Guid());

        private global::PolyType.Abstractions.ITypeShape<global::System.Guid[]> __Create_Array_Guid()
        {
            var enumerableOfT = new SourceGenEnumerableTypeShape<global::System.Guid[], global::System.Guid>()
            {
                ElementTypeFactory = () => Guid,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
            };

            enumerableOfT.ParameterizedConstructor = LambdaCache.ArrayGuidConstructor ?? (LambdaCache.ArrayGuidConstructor = new global::PolyType.Abstractions.ParameterizedCollectionConstructor<global::System.Guid, global::System.Guid, global::System.Guid[]>(LambdaCache.Instance.CreateArrayGuid));
            enumerableOfT.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            enumerableOfT.GetEnumerable = static (global::System.Guid[] obj) => { return obj; };
            enumerableOfT.Rank = 1;
            enumerableOfT.Provider = this;
            return enumerableOfT;
        }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> associated with <see cref="object"/>[].
        /// </summary>
        public ITypeShape<object[]> Array_Object => __Array_Object ?? this.__Init_Singleton(ref __Array_Object, __Create_Array_Object());

        private global::PolyType.Abstractions.ITypeShape<object[]> __Create_Array_Object()
        {
            var enumerableOfT = new SourceGenEnumerableTypeShape<object[], object>()
            {
                ElementTypeFactory = () => Object,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
            };

            enumerableOfT.ParameterizedConstructor = LambdaCache.ArrayObjectConstructor ?? (LambdaCache.ArrayObjectConstructor = new global::PolyType.Abstractions.ParameterizedCollectionConstructor<object, object, object[]>(LambdaCache.Instance.CreateArrayObject));
            enumerableOfT.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            enumerableOfT.GetEnumerable = static (object[] obj) => { return obj; };
            enumerableOfT.Rank = 1;
            enumerableOfT.Provider = this;
            return enumerableOfT;
        }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> associated with <see cref="string"/>[].
        /// </summary>
        public ITypeShape<string[]> Array_String => __Array_String ?? this.__Init_Singleton(ref __Array_String, __Create_Array_String());

        private global::PolyType.Abstractions.ITypeShape<string[]> __Create_Array_String()
        {
            var enumerableOfT = new SourceGenEnumerableTypeShape<string[], string>()
            {
                ElementTypeFactory = () => String,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
            };

            enumerableOfT.ParameterizedConstructor = LambdaCache.ArrayStringConstructor ?? (LambdaCache.ArrayStringConstructor = new global::PolyType.Abstractions.ParameterizedCollectionConstructor<string, string, string[]>(LambdaCache.Instance.CreateArrayString));
            enumerableOfT.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            enumerableOfT.GetEnumerable = static (string[] obj) => { return obj; };
            enumerableOfT.Rank = 1;
            enumerableOfT.Provider = this;
            return enumerableOfT;
        }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> associated with <see cref="global::Bralebex.Core.Interfaces.AuthLoginResult"/>.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Interfaces.AuthLoginResult> AuthLoginResult => __AuthLoginResult ?? this.__Init_Singleton(ref __AuthLoginResult, __Create_AuthLoginResult());

        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Interfaces.AuthLoginResult> __Create_AuthLoginResult()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Bralebex.Core.Interfaces.AuthLoginResult>()
            {
                PropertiesFactory = __CreateProperties_AuthLoginResult,
                ConstructorFactory = __CreateConstructor_AuthLoginResult,
                IsRecordType = true,
            };

            objectShape.Provider = this;
            return objectShape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_AuthLoginResult()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.AuthLoginResult, global::Bralebex.Core.Entities.User>
                {
                    Position = 0,
                    Name = "User",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Interfaces.AuthLoginResult>)AuthLoginResult,
                    PropertyType = User,
                    Getter = LambdaCache.AuthLoginResultUserGetter ?? (LambdaCache.AuthLoginResultUserGetter = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Interfaces.AuthLoginResult, global::Bralebex.Core.Entities.User>(LambdaCache.Instance.GetAuthLoginResultUser)),
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Interfaces.AuthLoginResult).GetProperty("User", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.User), System.Array.Empty<System.Type>(), null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.AuthLoginResult, string>
                {
                    Position = 1,
                    Name = "Token",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Interfaces.AuthLoginResult>)AuthLoginResult,
                    PropertyType = String,
                    Getter = LambdaCache.AuthLoginResultTokenGetter ?? (LambdaCache.AuthLoginResultTokenGetter = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Interfaces.AuthLoginResult, string>(LambdaCache.Instance.GetAuthLoginResultToken)),
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Interfaces.AuthLoginResult).GetProperty("Token", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<System.Type>(), null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_AuthLoginResult()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Interfaces.AuthLoginResult, global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.User, string)>>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Interfaces.AuthLoginResult>)AuthLoginResult,
                ParametersFactory = __CreateConstructorParameters_AuthLoginResult,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.User, string)>((default(global::Bralebex.Core.Entities.User), default), 2, 3),
                ParameterizedConstructor = LambdaCache.AuthLoginResultConstructor ?? (LambdaCache.AuthLoginResultConstructor = new global::PolyType.Abstractions.Constructor<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.User, string)>, global::Bralebex.Core.Interfaces.AuthLoginResult>(LambdaCache.Instance.ConstructAuthLoginResult)),
                MethodBaseFactory = __ConstructorInfo_AuthLoginResult,
                IsPublic = true,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_AuthLoginResult()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.User, string)>, global::Bralebex.Core.Entities.User>
                {
                    Position = 0,
                    Name = "User",
                    ParameterType = User,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = LambdaCache.UserArgumentGetter ?? (LambdaCache.UserArgumentGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.User, string)>, global::Bralebex.Core.Entities.User>(LambdaCache.Instance.GetUserArgument)),
                    Setter = LambdaCache.UserArgumentSetter ?? (LambdaCache.UserArgumentSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.User, string)>, global::Bralebex.Core.Entities.User>(LambdaCache.Instance.SetUserArgument)),
                    ReflectionInfoFactory = () => __ConstructorInfo_AuthLoginResult()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.User, string)>, string>
                {
                    Position = 1,
                    Name = "Token",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = LambdaCache.TokenArgumentGetter ?? (LambdaCache.TokenArgumentGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.User, string)>, string>(LambdaCache.Instance.GetTokenArgument)),
                    Setter = LambdaCache.TokenArgumentSetter ?? (LambdaCache.TokenArgumentSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.User, string)>, string>(LambdaCache.Instance.SetTokenArgument)),
                    ReflectionInfoFactory = () => __ConstructorInfo_AuthLoginResult()?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __ConstructorInfo_AuthLoginResult()
        {
            return typeof(global::Bralebex.Core.Interfaces.AuthLoginResult).GetConstructor(
                bindingAttr: System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                binder: null,
                types: new global::System.Type[] { typeof(global::Bralebex.Core.Entities.User), typeof(string), },
                modifiers: null);
        }
        /// <summary>
        /// Gets the <see cref="ITypeShape"/> associated with <see cref="global::Bralebex.Core.Entities.BOM"/>.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.BOM> BOM => __BOM ?? this.__Init_Singleton(ref __BOM, __Create_BOM());

        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Entities.BOM> __Create_BOM()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.BOM>()
            {
                PropertiesFactory = __CreateProperties_BOM,
                ConstructorFactory = __CreateConstructor_BOM,
            };

            objectShape.Provider = this;
            return objectShape;
        }
    }
}
