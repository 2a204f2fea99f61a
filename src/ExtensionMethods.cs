/*
 * Reads the text of a DescriptionAttribute placed on an enum member, returning null when there is
 * none.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace CentralManagement.Common
{
    public static class ExtensionMethods
    {
        public static string GetDescription(this Enum value)
        {
            Type type = value.GetType();
            // GetName is null for values matching no named member, such as an integer cast to the
            // enum.
            string name = Enum.GetName(type, value);
            if (name != null)
            {
                FieldInfo field = type.GetField(name);
                if (field != null)
                {
                    // Only DescriptionAttribute is looked up; Display or other attributes are
                    // ignored.
                    DescriptionAttribute attr =
                           Attribute.GetCustomAttribute(field,
                             typeof(DescriptionAttribute)) as DescriptionAttribute;
                    if (attr != null)
                    {
                        return attr.Description;
                    }
                }
            }
            return null;
        }
    }
}
