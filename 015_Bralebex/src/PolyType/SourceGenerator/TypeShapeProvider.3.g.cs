#nullable enable
#pragma warning disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Employee()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, string>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).Code,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).Code = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.Employee).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).Name,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).Name = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.Employee).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, string>
                {
                    Position = 2,
                    Name = "WorkEmail",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).WorkEmail,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).WorkEmail = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.Employee).GetProperty("WorkEmail", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, string>
                {
                    Position = 3,
                    Name = "JobTitle",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).JobTitle,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).JobTitle = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.Employee).GetProperty("JobTitle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, bool>
                {
                    Position = 4,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).IsActive,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).IsActive = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.Employee).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "UserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).UserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).UserId = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.Employee).GetProperty("UserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, global::Bralebex.Core.Entities.User>
                {
                    Position = 6,
                    Name = "User",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = User,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).User,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).User = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.Employee).GetProperty("User", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.User), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).Id,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).Id = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).CreatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).UpdatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, global::System.DateTime>
                {
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).CreatedAt = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, global::System.DateTime>
                {
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).UpdatedAt = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Employee, bool>
                {
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Employee)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Employee)obj).IsDeleted = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Employee()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.Employee, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Employee>)Employee,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.Employee(),
                MethodBaseFactory = () => typeof(global::Bralebex.Core.Entities.Employee).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                IsPublic = true,
            };
        }

        public ITypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry> Entry => __Entry ?? __Init_Singleton(ref __Entry, __Create_Entry());

        private ITypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry> __Create_Entry()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_Entry,
                ConstructorFactory = __CreateConstructor_Entry,
            };
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Entry()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry, double>
                {
                    Position = 0,
                    Name = "ElapsedMs",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry>)Entry,
                    PropertyType = Double,
                    Getter = static obj => ((global::Bralebex.Core.Diagnostics.PerfTrace.Entry)obj).ElapsedMs,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Diagnostics.PerfTrace.Entry)obj).ElapsedMs = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Diagnostics.PerfTrace.Entry).GetProperty("ElapsedMs", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry, string>
                {
                    Position = 1,
                    Name = "Label",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry>)Entry,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Diagnostics.PerfTrace.Entry)obj).Label,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Diagnostics.PerfTrace.Entry)obj).Label = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Diagnostics.PerfTrace.Entry).GetProperty("Label", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry, global::System.Collections.Generic.Dictionary<string, string>>
                {
                    Position = 2,
                    Name = "Tags",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry>)Entry,
                    PropertyType = Dictionary_String_String,
                    Getter = static obj => ((global::Bralebex.Core.Diagnostics.PerfTrace.Entry)obj).Tags,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Diagnostics.PerfTrace.Entry)obj).Tags = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Diagnostics.PerfTrace.Entry).GetProperty("Tags", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.Dictionary<string, string>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            ];
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Entry()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry>)Entry,
                DefaultConstructor = static () => new global::Bralebex.Core.Diagnostics.PerfTrace.Entry(),
                MethodBaseFactory = () => typeof(global::Bralebex.Core.Diagnostics.PerfTrace.Entry).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                IsPublic = true,
            };
        }

        public ITypeShape<global::Bralebex.Core.Dtos.ExceptionDto> ExceptionDto => __ExceptionDto ?? __Init_Singleton(ref __ExceptionDto, __Create_ExceptionDto());

        private ITypeShape<global::Bralebex.Core.Dtos.ExceptionDto> __Create_ExceptionDto()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Dtos.ExceptionDto>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_ExceptionDto,
                ConstructorFactory = __CreateConstructor_ExceptionDto,
            };
        }
    }
}
