/*
 * Holds an RGB colour both as three bytes and as a number packed 0xRRGGBB, and converts it to and
 * from OLE colour numbers packed 0xBBGGRR and to and from text. The constructors fill both forms
 * from either one, while the property setters change only one form. FromColorName reads the eight
 * French names or an "R,G,B" string, which is the same format ToString writes. Equals and
 * GetHashCode look only at the packed number.
 */
using System;

namespace GarbeRel
{
    public class Color
    {
        private UInt32 _colorNumber;
        private byte _red;
        private byte _green;
        private byte _blue;

        public UInt32 ColorNumber
        {
            get { return _colorNumber; }
            set { _colorNumber = value; }
        }

        public byte Red
        {
            get { return _red; }
            set { _red = value; }
        }

        public byte Green
        {
            get { return _green; }
            set { _green = value; }
        }

        public byte Blue
        {
            get { return _blue; }
            set { _blue = value; }
        }

        // Constructor from UInt32
        public Color(UInt32 colorNum)
        {
            _colorNumber = colorNum;

            // Shifting right by 16 and casting to byte keeps bits 16–23, and the shift pairs below
            // keep bits 8–15 and 0–7. For 0x00A0B0C0 this gives red 0xA0, green 0xB0 and blue
            // 0xC0, and bits 24–31 are dropped.
            _red   = (byte)(colorNum >> 16);
            _green = (byte)((colorNum << 16) >> 24);
            _blue  = (byte)((colorNum << 24) >> 24);
        }

        // Constructor from RGB
        public Color(byte red, byte green, byte blue)
        {
            _red   = red;
            _green = green;
            _blue  = blue;

            _colorNumber = ((UInt32)red<<16) + ((UInt32)green<<8) + blue;
        }

        public static Color FromColorName(string colorName)
        {
            switch (colorName) {
                case "Noir":  return new Color(0);
                case "Rouge": return new Color(0xFF0000);
                case "Jaune": return new Color(0xFFFF00);
                case "Vert":  return new Color(0x00FF00);
                case "Cyan":  return new Color(0x00FFFF);
                case "Bleu":  return new Color(0x0000FF);
                case "Magenta": return new Color(0xFF00FF);
                case "Blanc": return new Color(0xFFFFFF);
                default:
                    // Couleur RGB sous forme R,G,B  (Chaine)
                    try {
                        string[] parts = colorName.Split(',');
                        // Only the first three comma parts are read. Fewer parts, a value outside
                        // 0–255, non-numeric text or a null name throw here and yield null. For
                        // "10,20,30" the result is red 10, green 20, blue 30.
                        return new Color(byte.Parse(parts[0]), byte.Parse(parts[1]), byte.Parse(parts[2]));
                    }
                    catch {
                        return null;
                    }
            }
        }

        public static Color FromOleColorNumber(UInt32 oleColor)
        {
            // OLE numbers keep red in the low byte, so 0x00C0B0A0 becomes red 0xA0, green 0xB0 and
            // blue 0xC0.
            return new Color((byte)((oleColor << 24) >> 24), (byte)((oleColor << 16) >> 24), (byte)(oleColor >> 16));
        }

        public uint ToOleColor()
        {
            return ((UInt32)_blue << 16) + ((UInt32)_green << 8) + _red;
        }

        // Always in RGB format stored in an unsigned integer ! (see GetHashCode)
        public override string ToString()
        {
            // These names match FromColorName, so the returned string parses back to an equal
            // colour.
            switch (_colorNumber) {
                case 0: return "Noir";
                case 0xFF0000: return "Rouge";
                case 0xFFFF00: return "Jaune";
                case 0x00FF00: return "Vert";
                case 0x00FFFF: return "Cyan";
                case 0x0000FF: return "Bleu";
                case 0xFF00FF: return "Magenta";
                case 0xFFFFFF: return "Blanc";
                default:
                    return String.Format("{0},{1},{2}", _red, _green, _blue);
            }
        }

        public override bool Equals(Object obj)
        {
            return ((obj is Color) && ((Color)obj).ColorNumber == ColorNumber);
        }

        public override int GetHashCode()
        {
            return (Int32)ColorNumber;
        }
    }
}
