namespace exchangeNorneniaOwaNetMvc.Models.Util
{
    /// <summary>
    /// The stored EWS password's decryption (Config's EWSPASSWORD); the password is kept
    /// encrypted with the product's symmetric (Rijndael/AES) cipher, as 004 reads it.
    /// </summary>
    public static class RijndaelSimple
    {
        public static string Decrypt(string text)
        {
            return Cryptography.Crypter.decrypt(text);
        }
    }
}
