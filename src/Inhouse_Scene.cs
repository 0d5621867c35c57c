/*
 * Shows one of four randomly chosen promo images, and its buttons either log and open a store page
 * or return to the lobby.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Inhouse_Scene : MonoBehaviour {
    public UISprite Inhose_Image;

    public int rand;

	// Use this for initialization
	void Start ()
    {

        // The int overload excludes the upper bound, so rand is 0 to 3.
        rand = Random.Range(0, 4);
        Inhose_Image.spriteName = "inh_" + rand.ToString();
	}
	
	public void btn_Inhouse() {

        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_back_lobby_inhouse_lumi" + rand.ToString());
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.brivevik.lumi&referrer=utm_source%3dinhouse%26utm_medium%3ddokki_backlobby");

    }

   public void Back_Lobby() {

        SceneManager.LoadScene("LobbyScene");

    }

}
