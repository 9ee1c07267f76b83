/*
 * Declares the save, read and existence-check operations that CredentialHandler implements.
 */
namespace WindowsCredentialHandler
{
    interface ICredentialHandler
    {
        void SaveCredential(string key, string value, string domain);
        string ReadCredential(string key);
        bool IsCredentialExists(string key);
    }

}
