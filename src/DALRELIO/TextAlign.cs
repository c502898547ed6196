/*
 * Declares alignment values numbered from one, and a static string-to-integer table.
 */
using System.Collections.Generic;

class TextAlignLookup {
    internal static Dictionary<string, int> AlignmentByName;
}

namespace DALRELIO {
    public enum TextAlign {
        /// <summary>
        /// Starting at 1 makes Justify 4, and default zero names no member.
        /// </summary>
        Left = 1,
        Right,
        Center,
        Justify
    }
}
