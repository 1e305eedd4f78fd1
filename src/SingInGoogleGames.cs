/*
 * Sets up Google Play Games sign-in. Start activates the platform and tries a silent sign-in, and
 * SignIn toggles between signing in and signing out.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class SingInGoogleGames : MonoBehaviour
{

    public void Start()
    {

        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.DebugLogEnabled = false;
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        // The true argument asks for a silent attempt, which reports to SignInCallback without
        // showing any UI.
        PlayGamesPlatform.Instance.Authenticate(SignInCallback, true);
    }

    public void SignIn()
    {

        if (!PlayGamesPlatform.Instance.localUser.authenticated)
        {

            // After Activate, Social.localUser is backed by Play Games, so this prompts a Play
            // Games sign-in and logs the result.
            Social.localUser.Authenticate((bool succes) =>
            {
                Debug.Log("fads" + succes);
            });

        }
        else
        {
            // Sign out of play games
            PlayGamesPlatform.Instance.SignOut();


        }
    }



    public void SignInCallback(bool success)
    {
        if (success)
        {
            Debug.Log("Signed in!");
        }
        else
        {
            Debug.Log("Sign-in failed...");

        }

    }
}
