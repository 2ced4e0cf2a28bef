/*
 * Treats encodings as equal when their code pages match, sharing one static instance.
 */
using System.Collections.Generic;
using System.Text;

namespace WindowsFormsAppConverter
{
    public class EncodingComparer : IEqualityComparer<Encoding>
    {
        public static readonly EncodingComparer Instance = new EncodingComparer();

        public bool Equals(Encoding x, Encoding y)
        {
            // A null on either side is never equal, even null against null.
            return x != null && y != null && x.CodePage == y.CodePage;
        }

        public int GetHashCode(Encoding obj)
        {
            return obj == null ? 0 : obj.CodePage;
        }
    }
}
