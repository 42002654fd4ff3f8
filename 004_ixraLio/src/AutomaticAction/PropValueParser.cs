using System;
using System.ComponentModel;
using System.Globalization;

namespace ixraLio.AutomaticAction
{
    /// <summary>
    /// Turns the text that a rule stores for a control into a value of the property it sets.
    /// </summary>
    public static class PropValueParser
    {
        /// <summary>
        /// Converts text to targetType, for example "5" to an int. Nullable types take null for
        /// empty text; enums are read by name or number; decimal and double accept a comma or a
        /// dot as the decimal separator. Text that does not convert throws.
        /// </summary>
        public static object ConvertFromString(string value, Type targetType)
        {
            Type type = Nullable.GetUnderlyingType(targetType) ?? targetType;

            if (type == typeof(string))
                return value;

            if (string.IsNullOrWhiteSpace(value))
                return type != targetType || !type.IsValueType ? null : Activator.CreateInstance(type);

            string text = value.Trim();

            if (type.IsEnum)
                return Enum.Parse(type, text, true);

            if (type == typeof(bool))
            {
                switch (text.ToLowerInvariant())
                {
                    case "1":
                    case "tak":
                        return true;
                    case "0":
                    case "nie":
                        return false;
                    default:
                        return bool.Parse(text);
                }
            }

            if (type == typeof(decimal) || type == typeof(double) || type == typeof(float))
                return Convert.ChangeType(decimal.Parse(text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture), type, CultureInfo.InvariantCulture);

            return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, text);
        }
    }
}
