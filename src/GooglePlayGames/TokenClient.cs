/*
 * Gives email, access token, auth code and ID token, and sets a rationale.
 */
namespace GooglePlayGames
{
    internal interface TokenClient
    {
        string GetEmail();

        string GetAccessToken();

        string GetAuthorizationCode(string serverClientId);
        string GetIdToken(string serverClientId);

        void SetRationale(string rationale);
    }
}
