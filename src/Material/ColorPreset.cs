using System.Drawing;

namespace QUAMERA.HMES.Material
{
    /// <summary>
    /// One named colour scheme: the colours of the red, green, blue, alpha and black (K) layers.
    /// </summary>
    internal class ColorPreset
    {
        public string Name { get; set; }
        public Color Red { get; set; }
        public Color Green { get; set; }
        public Color Blue { get; set; }
        public Color Alpha { get; set; }
        public Color Black { get; set; }

        public ColorPreset()
        {
            Name = string.Empty;
        }

        public ColorPreset(string zName, Color colorRed, Color colorGreen, Color colorBlue, Color colorAlpha, Color colorBlack)
        {
            Name = zName;
            Red = colorRed;
            Green = colorGreen;
            Blue = colorBlue;
            Alpha = colorAlpha;
            Black = colorBlack;
        }
    }
}
