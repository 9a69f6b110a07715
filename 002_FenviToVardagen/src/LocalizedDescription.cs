using System;

namespace FenviTo.Vardagen
{
    /// <summary>
    /// Names the UIResources string that describes an enumeration member in the UI culture.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LocalizedDescription : Attribute
    {
        public LocalizedDescription(string resourceKey)
        {
            ResourceKey = resourceKey;
        }

        public string ResourceKey { get; private set; }

        /// <summary>
        /// Returns the UIResources string named by the member's attribute, or the member's name
        /// when it has no attribute.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            LocalizedDescription attribute = (LocalizedDescription)GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(LocalizedDescription));
            return attribute == null ? value.ToString() : UIResources.ResourceManager.GetString(attribute.ResourceKey, UIResources.Culture);
        }
    }
}
