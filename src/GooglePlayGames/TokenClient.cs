using System;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    /// <summary>
    /// The Set methods choose what the next sign-in requests, and the Get methods read what it
    /// returned.
    /// </summary>
    internal interface TokenClient
    {
        /// <summary>
        /// Clears the auth code state, such that the next sign-in will be fresh.
        /// </summary>
        void Signout();

        /// <summary>
        /// Sets whether the auth code should be requested on sign-in.
        /// If set to true, the auth code is requested on sign-in.  The
        /// default value is false.
        /// </summary>
        /// <param name="flag">Flag.</param>
        /// <param name="forceRefresh">If set to <c>true</c>, forces
        /// a new authorization code to be fetched.</param>
        void SetRequestAuthCode(bool flag, bool forceRefresh);

        /// <summary>
        /// Sets whether the user's email should be requested on sign-in.
        /// If set to true, the user's email is requested on sign-in.  The
        /// default value is false.
        /// </summary>
        /// <param name="flag">If set to <c>true</c> flag.</param>
        void SetRequestEmail(bool flag);

        /// <summary>
        /// Sets whether the id token should be requested on sign-in.
        /// If set to true, the id token is requested on sign-in. The
        /// default value is false.
        /// </summary>
        /// <param name="flag">If set to <c>true</c> flag.</param>
        void SetRequestIdToken(bool flag);

        /// <summary>
        /// Sets the web client identifier.  This is required in order to use
        /// the auth code functionality.  This ID is obtained via the developer
        /// console.
        /// </summary>
        /// <param name="webClientId">Web client identifier.</param>
        void SetWebClientId(string webClientId);

        /// <summary>
        /// Sets the name of the Android account that is to be used for obtaining the
        /// Google OAuth token.  This can normally be obtained via
        /// AccountManager.getAccountsByType(AccountType.GOOGLE)[0].
        /// An Android account name should look similar to "username@gmail.com".
        /// </summary>
        /// <param name="accountName">Name of the account.</param>
        void SetAccountName(string accountName);

        /// <summary>
        /// Adds the list of scopes requested for the token exchange.
        /// </summary>
        /// <param name="scopes">Scopes.</param>
        void AddOauthScopes(string[] scopes);

        /// <summary>
        /// Sets whether popups should be shown for silent sign-ins and token operations.
        /// </summary>
        /// <param name="flag">If set to <c>true</c> hides the popups.</param>
        void SetHidePopups(bool flag);

        bool NeedsToRun();

        /// <summary>
        /// Email, id token and auth code are requested only when their SetRequest flag is true, and
        /// each flag defaults to false. The auth code also needs SetWebClientId.
        /// </summary>
        string GetEmail();

        string GetIdToken();

        string GetAuthCode();

        /// <summary>
        /// Fetches the requested tokens. The callback receives an int result.
        /// </summary>
        void FetchTokens(Action<int> callback);
    }
}
