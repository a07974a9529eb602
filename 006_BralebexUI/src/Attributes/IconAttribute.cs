/*
 * Stores a glyph string on enum fields; GetIconUnicode looks up the field named by a
 * FontAwesomeIcon value and returns that string, else an empty string.
 */
using Bralebex.UI.Enums;
using System;
using System.Reflection;

namespace Bralebex.UI.Attributes;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
public sealed class IconAttribute : Attribute
{
    public IconAttribute(string unicode) => Unicode = unicode;

    public string Unicode { get; }

    public static string GetIconUnicode(FontAwesomeIcon icon)
    {
        Type type = icon.GetType();
        // An undefined value such as (FontAwesomeIcon)999 turns into the name "999", matches no
        // member, and falls through to string.Empty.
        var members = type.GetMember(icon.ToString());
        if (members != null && members.Length > 0)
        {
            IconAttribute[] attribute = (IconAttribute[])members[0].GetCustomAttributes(typeof(IconAttribute), false);
            if (attribute.Length > 0)
            {
                return attribute[0].Unicode;
            }
        }
        return string.Empty;
    }
}
