using System.Globalization;
using UnityEngine;

namespace TalnoRa
{
    /// <summary>
    /// Colours written as text: "RRGGBB" or "RRGGBBAA" in hex, with or without a leading '#'.
    /// Text that is not such a colour gives white.
    /// </summary>
    public class CommonPalette
    {
        public static Color StringToColor(string stringColor)
        {
            string hex = stringColor == null ? string.Empty : stringColor.Trim().TrimStart('#');
            uint value;
            if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                return Color.white;
            }
            if (hex.Length == 6)
            {
                value = (value << 8) | 0xff;
            }
            return new Color32((byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value);
        }
    }
}
