/*
 * Drives the level-selection screen for levels 11 to 20, used when SceneSelection.sceneNo is 2.
 * Start resets the banner layout and LevelSelection.LevelNo, finds the objects named "12" to "20",
 * and hides every unlock object and the purchase panel. Each frame, Update hides the object for
 * level N+1 once the PlayerPrefs key "lvN" holds 1. A lvNN button stores its number in the static
 * LevelSelection.LevelNo and starts a coroutine that loads the "lv-1" scene after five seconds.
 * The UnlockNN buttons open the purchase panel with a price, and Back1 closes it again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelSelection1 : MonoBehaviour {

	/// <summary>
	/// Shown by every lvNN handler while the gameplay coroutine waits before loading the level
	/// scene.
	/// </summary>
	public GameObject loading;

	/// <summary>
	/// Set in Start only when sceneNo is 2. Update deactivates l12 to l20 one at a time as each
	/// previous level's PlayerPrefs flag becomes 1.
	/// </summary>
	GameObject l12;
	GameObject l13;
	GameObject l14;
	GameObject l15;
	GameObject l16;
	GameObject l17;
	GameObject l18;
	GameObject l19;
	GameObject l20;


	public AudioClip click;

	/// <summary>
	/// Found by the name "Click" in Start; every button handler plays the click clip through this
	/// object's AudioSource.
	/// </summary>
	GameObject audioSource;

	public GameObject levelPanel;

	//unlock 

	public GameObject unlock12;
	public GameObject unlock13;
	public GameObject unlock14;
	public GameObject unlock15;
	public GameObject unlock16;	
	public GameObject unlock17;
	public GameObject unlock18;
	public GameObject unlock19;
	public GameObject unlock20;

	/// <summary>
	/// Opened in place of levelPanel by any UnlockNN handler and closed again by Back1.
	/// </summary>
	public GameObject levelPurchasePanel;
	/// <summary>
	/// Each UnlockNN handler overwrites this with its own level's price message.
	/// </summary>
	public Text priceTag;

	/// <summary>
	/// Sets timeScale to 1 whatever value it held before, because the gameplay coroutine's
	/// WaitForSeconds counts scaled time and would never finish at 0.
	/// </summary>
	void Start()
	{
		Time.timeScale = 1;
		// All four banners are hidden first and then the two small top banners and the
		// bottom-right one are shown, so the screen always starts from the same banner layout.
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();  // สำหรับ small banner admob 
		AdsManager.Instance.ShowAdmobSmallBannerTopRight ();  // สำหรับ small banner admob
		AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small ();

		// 0 means no level has been chosen yet; a lvNN handler sets the real number before the
		// level scene loads.
		LevelSelection.LevelNo = 0; 

		audioSource = GameObject.Find("Click");

		// Lookups and panel resets happen only in mode 2. In any other mode the lNN fields stay
		// unset, and Update checks the same condition before using them.
		if (SceneSelection.sceneNo == 2) {

			// GameObject.Find returns only active objects, so each numbered object must be active
			// when Start runs or its field stays null.
			l12 = GameObject.Find("12");
			l13 = GameObject.Find("13");
			l14 = GameObject.Find("14");
			l15 = GameObject.Find("15");
			l16 = GameObject.Find("16");
			l17 = GameObject.Find("17");
			l18 = GameObject.Find("18");
			l19 = GameObject.Find("19");
			l20 = GameObject.Find("20");

			unlock12.SetActive (false);
			unlock13.SetActive (false);
			unlock14.SetActive (false);
			unlock15.SetActive (false);
			unlock16.SetActive (false);
			unlock17.SetActive (false);
			unlock18.SetActive (false);
			unlock19.SetActive (false);
			unlock20.SetActive (false);
			levelPurchasePanel.SetActive (false);
		}

	}
	 
	/// <summary>
	/// GetKey is true on every frame the key is held, so the load and the click are requested again
	/// on each of those frames.
	/// </summary>
	void Update()
	{
		if (Input.GetKey (KeyCode.Escape) == true) {
		
			Application.LoadLevel("Startmenu");
			audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		
		}
		// Each check reads the previous level's flag: "lv11" at 1 hides l12, "lv12" hides l13, and
		// so on up to "lv19" hiding l20. A missing key reads as 0 and hides nothing. Because the
		// checks repeat every frame, a flag saved while this scene is open takes effect on the
		// next frame.
		if (SceneSelection.sceneNo == 2) {
			if (PlayerPrefs.GetInt ("lv11") == 1) {
				l12.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("lv12") == 1) {
				l13.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("lv13") == 1) {
				l14.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("lv14") == 1) {
				l15.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("lv15") == 1) {
				l16.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("lv16") == 1) {
				l17.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("lv17") == 1) {
				l18.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("lv18") == 1) {
				l19.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("lv19") == 1) {
				l20.SetActive (false);
			}
		}
	}


	/// <summary>
	/// The coroutine starts first, then the loading screen replaces the panel. The chosen number
	/// goes into the static LevelSelection.LevelNo, which keeps its value when the "lv-1" scene
	/// loads five seconds later.
	/// </summary>
	public void lv11()
	{
		StartCoroutine("gameplay");
		loading.SetActive(true);
		levelPanel.SetActive (false);
		LevelSelection.LevelNo = 11;
	
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	/// <summary>
	/// Same steps as lv11 with 12; lv13 through lv20 differ only in the number stored.
	/// </summary>
	public void lv12()
	{
		StartCoroutine("gameplay");
		loading.SetActive(true);
		levelPanel.SetActive (false);
		LevelSelection.LevelNo = 12;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void lv13()
	{
		StartCoroutine("gameplay");
		loading.SetActive(true);
		levelPanel.SetActive (false);
		LevelSelection.LevelNo = 13;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void lv14()
	{
		StartCoroutine("gameplay");
		loading.SetActive(true);
		levelPanel.SetActive (false);
		LevelSelection.LevelNo = 14;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void lv15()
	{
		StartCoroutine("gameplay");
		loading.SetActive(true);
		levelPanel.SetActive (false);
		LevelSelection.LevelNo = 15;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void lv16()
	{
		StartCoroutine("gameplay");
		loading.SetActive(true);
		levelPanel.SetActive (false);
		LevelSelection.LevelNo = 16;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void lv17()
	{
		StartCoroutine("gameplay");
		loading.SetActive(true);
		levelPanel.SetActive (false);
		LevelSelection.LevelNo = 17;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void lv18()
	{
		StartCoroutine("gameplay");
		loading.SetActive(true);
		levelPanel.SetActive (false);
		LevelSelection.LevelNo = 18;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void lv19()
	{
		StartCoroutine("gameplay");
		loading.SetActive(true);
		levelPanel.SetActive (false);
		LevelSelection.LevelNo = 19;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void lv20()
	{
		StartCoroutine("gameplay");
		loading.SetActive(true);
		levelPanel.SetActive (false);
		LevelSelection.LevelNo = 20;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	/// <summary>
	/// Returns to the "Scenes" scene and asks AdsManager for the ad of the levelcomplete type.
	/// </summary>
	public void back()
	{
		
		Application.LoadLevel("Scenes");
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
	}


	/// <summary>
	/// Started by its name as a string, so renaming this method stops every lvNN handler from
	/// loading a level. The bottom-right banner is hidden and then shown again after the
	/// bottom-left one. The five-second wait uses the timeScale that Start set to 1, and every
	/// level button loads the same "lv-1" scene.
	/// </summary>
	IEnumerator gameplay()
	{
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
		yield return new WaitForSeconds(5);
		Application.LoadLevel("lv-1");
	}



	/// <summary>
	/// Swaps levelPanel for the purchase panel, writes the price and shows only this level's unlock
	/// object. Prices rise by one per level, from $44 for level 12 to $52 for level 20.
	/// </summary>
	public void Unlock12(){
		levelPurchasePanel.SetActive (true);
		levelPanel.SetActive (false);
		priceTag.text = "Unlock Level No 12 in $44";
		unlock12.SetActive (true);
		
	}
	public void Unlock13(){
		levelPurchasePanel.SetActive (true);
		levelPanel.SetActive (false);
		priceTag.text = "Unlock Level No 13 in $45";
		unlock13.SetActive (true);

	}
	public void Unlock14(){
		levelPurchasePanel.SetActive (true);
		levelPanel.SetActive (false); 
		priceTag.text = "Unlock Level No 14 in $46";
		unlock14.SetActive (true);

	}
	public void Unlock15(){
		levelPurchasePanel.SetActive (true);
 		levelPanel.SetActive (false);
		priceTag.text = "Unlock Level No 15 in $47";
		unlock15.SetActive (true);

	}
	public void Unlock16(){
		levelPurchasePanel.SetActive (true);
		levelPanel.SetActive (false);
		priceTag.text = "Unlock Level No 16 in $48";
		unlock16.SetActive (true);

	}
	public void Unlock17(){
		levelPurchasePanel.SetActive (true);
		levelPanel.SetActive (false);
		priceTag.text = "Unlock Level No 17 in $49";
		unlock17.SetActive (true);

		
	}
	public void Unlock18(){
		levelPurchasePanel.SetActive (true);
		levelPanel.SetActive (false);
		priceTag.text = "Unlock Level No 18 in $50";
		unlock18.SetActive (true);

	}
	public void Unlock19(){
		levelPurchasePanel.SetActive (true);
		levelPanel.SetActive (false);
		priceTag.text = "Unlock Level No 19 in $51";
		unlock19.SetActive (true);

	}
	public void Unlock20(){
		levelPurchasePanel.SetActive (true);
		levelPanel.SetActive (false);
		priceTag.text = "Unlock Level No 20 in $52";
		unlock20.SetActive (true);

	}

	/// <summary>
	/// Undoes any UnlockNN call: it restores levelPanel, hides the purchase panel, and hides all
	/// nine unlock objects, because it does not track which one was shown.
	/// </summary>
	public void Back1(){
		levelPanel.SetActive (true);
		levelPurchasePanel.SetActive (false);
		unlock12.SetActive (false);
		unlock13.SetActive (false);
		unlock14.SetActive (false);
		unlock15.SetActive (false);
		unlock16.SetActive (false);
		unlock17.SetActive (false);
		unlock18.SetActive (false);
		unlock19.SetActive (false);
		unlock20.SetActive (false);
	}

}
