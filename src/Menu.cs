using UnityEngine;

/// <summary>
/// Start menu with exit confirmation, play, rating, more-games and privacy links.
/// </summary>
public class Menu : MonoBehaviour {


	public GameObject buttons;
	public GameObject exitPanel;

	public AudioClip click;

	GameObject audioSource;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		audioSource = GameObject.Find("Click");
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();  // สำหรับ large banner admob 
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();  // สำหรับ small banner admob 
		AdsManager.Instance.ShowAdmobSmallBannerTopRight ();  // สำหรับ small banner admob
		
	}

	// Update is called once per frame
	void Update () {
		// Escape opens the exit panel and plays the click once, on the frame it is pressed. Unlike
		// exited, it shows no interstitial.
		if(Input.GetKeyDown (KeyCode.Escape) == true){

			exitPanel.SetActive (true);
			buttons.SetActive (false);
			audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		}
	}

	/// <summary>
	/// The exit button, unlike Escape, also shows the level-complete interstitial.
	/// </summary>
	public void exited(){

		exitPanel.SetActive (true);

		buttons.SetActive (false);
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
	}

	/// <summary>
	/// Application.Quit is ignored in the editor. On a device the click may not be heard once the
	/// app closes.
	/// </summary>
	public void yes(){

		Application.Quit();

		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}

	public void no(){

		buttons.SetActive (true);

		exitPanel.SetActive (false);

		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}

	public void play(){
		Application.LoadLevel("Scenes");

		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}

	public void rate(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.lanbenia.kingswatkiller");

		audioSource.GetComponent<AudioSource>().PlayOneShot(click);


	}

	/// <summary>
	/// Store and Privacy play no click sound, unlike the other buttons.
	/// </summary>
	public void Store(){
		Application.LoadLevel("GunSelection");

	}
	public void More(){
		
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=M.G.K");
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	
	}
	public void Privacy(){
		
		Application.OpenURL ("https://privacy.example/king-swat-killer");
		
	}
}
