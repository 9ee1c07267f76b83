/*
 * Contract for saving, reading and checking stored credentials by key string.
 */
namespace CredentialHandler
{
    public interface IWindowsCredential
    {
        void SaveCredential(string value, string domain);
        string ReadCredential(string key);
        bool IsCredentialExists(string key);
    }
}
