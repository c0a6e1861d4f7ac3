/*
 * Runs the mode-selection screen. Each ModeN button shows its information panel and stores N in
 * the static sceneNo, which LevelSelection1 checks for 2 and LevelSelection2 for 3. The matching
 * GameObjectiveOkN button then loads that mode's level-selection scene.
 */
using UnityEngine;
public class SceneSelection : MonoBehaviour {

	public AudioClip click;

	GameObject audioSource;
	public GameObject warningPanel;
	public GameObject scenePanel;
	public GameObject InformationPanel1;
	public GameObject InformationPanel2;
	public GameObject InformationPanel3;
	/// <summary>
	/// Static, so it keeps its value across scene loads and is read by the level-selection screens
	/// after this scene is gone.
	/// </summary>
	public static int sceneNo = 0;

	void Start () {

		Time.timeScale = 1; 
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();  // สำหรับ small banner admob 
		AdsManager.Instance.ShowAdmobSmallBannerTopRight ();  // สำหรับ small banner admob
		AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small ();
		audioSource = GameObject.Find("Click");
		// Reset on every entry so that a mode chosen on an earlier visit does not carry over until
		// a ModeN button is pressed again.
		sceneNo = 0;

	}
	 
	/// <summary>
	/// The information panel replaces scenePanel, and its OK button later calls GameObjectiveOk1 to
	/// load the matching level-selection scene.
	/// </summary>
	public void Mode1()
	{
		
		InformationPanel1.SetActive (true);
		scenePanel.SetActive (false);
		sceneNo = 1;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		print (sceneNo);

	}
	public void Mode2()
	{
		
		InformationPanel2.SetActive (true);
        scenePanel.SetActive (false);
		sceneNo = 2;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		print (sceneNo);
	}
	public void Mode3()
	{
		
		InformationPanel3.SetActive (true);
        scenePanel.SetActive (false);
		sceneNo = 3;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		print (sceneNo);
	}
	public void back()
	{
		
		Application.LoadLevel("Startmenu");
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
		
	}
		/// <summary>
		/// Closes the warning panel and brings scenePanel back so a mode can be picked.
		/// </summary>
		public void WarningOk()
	{
		warningPanel.SetActive (false);
		scenePanel.SetActive (true);
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		}
		  /// <summary>
		  /// Mode 1 loads "lvlselection"; modes 2 and 3 load "lvlselection 1" and "lvlselection 2",
		  /// while sceneNo keeps the number chosen earlier.
		  /// </summary>
		  public void GameObjectiveOk1(){
		 Application.LoadLevel("lvlselection");
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		 }
		  public void GameObjectiveOk2(){
		 Application.LoadLevel("lvlselection 1");
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		 }
		  public void GameObjectiveOk3(){
		 Application.LoadLevel("lvlselection 2");
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		 }
	}
