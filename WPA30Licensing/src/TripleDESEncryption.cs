using System.Security.Cryptography;

namespace WPA30Licensing
{
    /// <summary>
    /// Turns the unlock code typed into the licence form back into the licence text that
    /// LicenseInstance.InitFromString reads. The key of that encryption belongs to the licence key
    /// scheme, which is not part of this code, so no unlock code can be decrypted here: Decrypt
    /// throws for every code, and its callers treat that as an invalid code (LIC_UNLOCK_BAD).
    /// </summary>
    public class TripleDESEncryption
    {
        public string Decrypt(string code)
        {
            throw new CryptographicException("The unlock code cannot be decrypted: the licence key scheme is not part of this build.");
        }
    }
}
