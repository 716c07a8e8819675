/*
 * Holds a display mode as a pixel size and a color depth that are fixed at construction, formats
 * it as readable text, and compares modes by value. Equals and GetHashCode both use the two
 * fields, so equal modes behave as one key in hashed collections.
 */
using System;
using System.Drawing;

namespace CPLink3Config
{
    public class CDisplayMode
    {
        private Size m_size;
        private int m_resolution;

        public Size Size
        {
            get { return m_size; }
        }
        public int Resolution
        {
            get { return m_resolution; }
        }

        public CDisplayMode(Size size, int resolution)
        {
            m_size = size;
            m_resolution = resolution;
        }

        public override string ToString()
        {
            string s;
            s = m_size.Width + " by " + m_size.Height;
            // Depths 8, 16 and 32 get named labels and any other depth shows its raw number, e.g.
            // 1024x768 at 24 gives "1024 by 768, 24 bpp".
            switch (m_resolution)
            {
                case 8:
                    s += ", 256 Colors";
                    break;
                case 16:
                    s += ", High Color (16 bit)";
                    break;
                case 32:
                    s += ", True Color (32 bit)";
                    break;
                default:
                    s += ", " + m_resolution + " bpp";
                    break;
            }
            return s;
        }

        public override bool Equals(object obj)
        {
            // The exact type check means an instance of a subclass never equals a CDisplayMode,
            // even when size and depth match.
            if (obj != null && obj.GetType() == typeof(CDisplayMode))
            {
                CDisplayMode mode = (CDisplayMode)obj;
                if(mode.m_size.Equals(m_size) && (mode.m_resolution.Equals(m_resolution)))
                    return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Equal modes give equal hash codes, as Equals compares size and depth.
            return m_size.GetHashCode() ^ m_resolution.GetHashCode();
        }
    }
}
