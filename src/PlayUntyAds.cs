using UnityEngine;
using UnityEngine.Advertisements;

public class PlayUntyAds : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		if(Advertisement.isSupported)
		{
			// Initialized only on platforms that report ad support; the second argument false
			// leaves test mode off.
			Advertisement.Initialize("YOUR_GAME_ID", false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void ShowAd() // exibe uma propaganda para o usuário
	{
		// When no ad is ready the call does nothing, with no retry or callback.
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}
}
