/*
 * Turns loose answer tokens into one of two mark strings, so answers compare consistently.
 */
namespace QuizLib
{
    public static class MaruBatsu
    {
        public const string Maru = "○";
        public const string Batsu = "×";

        public static bool IsMaru(string src)
        {
            switch (src)
            {
                case "1":
                case "o":
                case "O":
                case "○":
                case "◯":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Translate does not call this method.
        /// </summary>
        public static bool IsBatsu(string src)
        {
            switch (src)
            {
                case "0":
                case "x":
                case "×":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Any text that IsMaru rejects becomes Batsu, including null, empty or unknown input. For
        /// example, "1" gives Maru, while "x" and "2" both give Batsu.
        /// </summary>
        public static string Translate(string src)
        {
            if (IsMaru(src))
                return Maru;
            else
                return Batsu;
        }
    }
}
