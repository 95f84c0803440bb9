/*
 * Static fields hold a message string and an integer limit, both writable anywhere.
 */
namespace CS
{
    class CsPreferences
    {
        public static string sMessage001 = "This ...";
        public static int iAlignmentOffsetLimit = 100;
    }

}
