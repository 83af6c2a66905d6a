/*
 * Static captions for the setup buttons (Cancel, Finish, Install and Uninstall), kept as public
 * static fields that can be reassigned.
 */
namespace exchangeNorneniaOwaNetInstallation {
    class ButtonText {
        public static string Cancel = "Cancel";
        public static string Finish = "Finish";
        public static string Install = "Install";
        public static string Uninstall = "Uninstall";
    }
}
