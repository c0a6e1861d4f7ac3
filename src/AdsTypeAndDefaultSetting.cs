/*
 * Tracks why an ad was shown, using a reason string stored under one PlayerPrefs key and a static
 * flag for each reason such as pause, level complete or a back press. ClassDefaultSetting seeds
 * the stored reason with "None" and clears every flag. AdsClosedEvent later turns the stored
 * reason into its flag and resets the reason. PauseCompleteAndQuitCheck and BackPressCheck set
 * flags from AdsManager.AdType instead of PlayerPrefs. No method here clears a single flag, so a
 * flag stays true until ClassDefaultSetting runs again.
 */
using UnityEngine;

public class AdsTypeAndDefaultSetting
{
	/// <summary>
	/// The reason strings below are compared against the stored reason and against
	/// AdsManager.AdType, and each one maps to the is-flag of the same name.
	/// </summary>
	public static string playerprefkey="AdsShow";
	public static string playerprefdefaultvalue="None";
	public static string levelcomplete="LevelComplete";
	public static string levelFailed="LevelFailed";
	public static string Pause="Pause";
	public static string Quit="Quit";
	public static string SettingBack="SettingBack";
	public static string LevelSelectionBack="LevelSelectionBack";
	public static string EnvironmentSelectionBack="EnvironmentSelectionBack";
	public static string GarageSelectionBack="GarageSelectionBack";
    public static bool islevelcomplete;
    public static bool islevelFailed;
    public static bool isPause;
    public static bool isQuit;
    public static bool isSettingBack;
    public static bool isLevelSelectionBack;
    public static bool isEnvironmentSelectionBack;
    public static bool isGarageSelectionBack;

	/// <summary>
	/// The key is written only when it is absent, so a reason saved in an earlier session survives
	/// this call, while every flag is cleared regardless.
	/// </summary>
	public static void ClassDefaultSetting ()
	{
		if(!PlayerPrefs.HasKey(playerprefkey))
		{
			PlayerPrefs.SetString(playerprefkey,playerprefdefaultvalue);
		}
		isPause = false;
		islevelFailed = false;
		islevelcomplete = false;
		isQuit = false;
		isSettingBack = false;
        isLevelSelectionBack = false;
        isEnvironmentSelectionBack = false;
        isGarageSelectionBack = false;
	}

	/// <summary>
	/// Only the first matching reason applies, and the reset to "None" means one close uses up one
	/// stored reason; a stored "None" or any unlisted string leaves every flag untouched. Example:
	/// a stored "Quit" sets isQuit and rewrites the key to "None".
	/// </summary>
	public static void AdsClosedEvent()
	{
		if (PlayerPrefs.GetString(playerprefkey) == Pause)
		{
			isPause = true;
            PlayerPrefs.SetString(playerprefkey,playerprefdefaultvalue);
		}
		else if (PlayerPrefs.GetString(playerprefkey) == levelcomplete)
		{
			islevelcomplete = true;
            PlayerPrefs.SetString(playerprefkey,playerprefdefaultvalue);
		}
		else if (PlayerPrefs.GetString(playerprefkey) == levelFailed)
		{
			islevelFailed = true;
			PlayerPrefs.SetString(playerprefkey,playerprefdefaultvalue);
		}
		else if (PlayerPrefs.GetString(playerprefkey) == Quit)
		{
			isQuit = true;
			PlayerPrefs.SetString(playerprefkey,playerprefdefaultvalue);
		}
		else if (PlayerPrefs.GetString(playerprefkey) == SettingBack)
		{
			isSettingBack = true;
			PlayerPrefs.SetString(playerprefkey,playerprefdefaultvalue);
		}
		else if (PlayerPrefs.GetString(playerprefkey) == LevelSelectionBack)
		{
			isLevelSelectionBack = true;
			PlayerPrefs.SetString(playerprefkey,playerprefdefaultvalue);
		}
		else if (PlayerPrefs.GetString(playerprefkey) == EnvironmentSelectionBack)
		{
			isEnvironmentSelectionBack = true;
			PlayerPrefs.SetString(playerprefkey,playerprefdefaultvalue);
		}
		else if (PlayerPrefs.GetString(playerprefkey) == GarageSelectionBack)
		{
			isGarageSelectionBack = true;
			PlayerPrefs.SetString(playerprefkey,playerprefdefaultvalue);
		}
	}

	/// <summary>
	/// Covers only Pause, level complete and Quit; levelFailed is not checked here, and nothing is
	/// written back to PlayerPrefs.
	/// </summary>
	public static void PauseCompleteAndQuitCheck()
	{
		if (AdsManager.AdType == Pause)
		{
			isPause = true;
		}
		else if (AdsManager.AdType == levelcomplete)
		{
			islevelcomplete = true;
		}
		else if (AdsManager.AdType == Quit)
		{
			isQuit = true;
		}
	}
	public static void BackPressCheck()
	{
		if (AdsManager.AdType == SettingBack)
		{
			isSettingBack = true;
		}
		else if (AdsManager.AdType == LevelSelectionBack)
		{
			isLevelSelectionBack = true;
		}
		else if (AdsManager.AdType == EnvironmentSelectionBack)
		{
			isEnvironmentSelectionBack = true;
		}
		else if (AdsManager.AdType == GarageSelectionBack)
		{
			isGarageSelectionBack = true;
		}
	}
}
