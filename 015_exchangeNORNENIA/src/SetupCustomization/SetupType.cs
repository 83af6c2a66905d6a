/*
 * Static integer codes for setup variants; SETUPTYPE holds the selected code and starts at 0,
 * matching EXCHANGEPAM.
 */
namespace SetupCustomization
{
    public class SetupType
    {
        public static int SETUPTYPE;
        public static int EXCHANGEPAM = 0;
        public static int QUAVILIN = 1;
        public static int EXCHANGE4XT = 2;
        public static int ELVETO = 3;
        public static int NORNETIX = 4;
        public static int TORLADOR = 5;
        public static int SELDEREL = 6;
    }
}
