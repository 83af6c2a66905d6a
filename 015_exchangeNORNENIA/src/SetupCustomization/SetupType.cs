namespace SetupCustomization
{
    /// <summary>
    /// Process-wide value shared by every user of this class; no default other than zero is set
    /// here.
    /// </summary>
    public class SetupType
    {
        public static int SETUPTYPE;
    }
}
