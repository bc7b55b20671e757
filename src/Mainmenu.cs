/*
 * Drives the main menu. Awake starts the Heyzap SDK before Start fetches ads. Start applies the
 * saved "sound" setting to the music and hides the name screen after 30 seconds. Button handlers
 * open and close settings, toggle sound and persist it under the key the level-select screen also
 * reads, load LevelSelection, and open store pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
public class Mainmenu : MonoBehaviour
{
     public  GameObject SettingPanel;
      AsyncOperation async ;
 
    public static Mainmenu instance;
	public AudioSource mainSound;
	public AudioSource tapSound;
  public GameObject PanelYes ;
public GameObject PanelNo ;
 public GameObject NameSreen;
     
    
	void Awake () {
        // Runs in Awake so the SDK is started before the Fetch calls in Start.
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Time.timeScale = 1;
       if(instance==null)
       {
       	instance = this;
       }

		
	}
	// Use this for initialization
	void Start () {
         Heyzap.HZIncentivizedAd.Fetch();
         Heyzap.HZInterstitialAd.Fetch();
         
        
        Time.timeScale =1;
       if(PlayerPrefs.GetInt("sound")== 0)
		{
			mainSound.volume = 0;
		}
		if(PlayerPrefs.GetInt("sound") == 1)
		{
			mainSound.volume = 1;
		}
	    // Invoke looks the method up by name, so the string must match nameOfScreen.
	    Invoke("nameOfScreen",30.0f);
	}
	
	// Update is called once per frame
	void Update () {
         if(Input.GetKeyDown(KeyCode.Escape))
		{
          
		     Application.Quit();
		}

	}
    

	public void load()
	{
      
		tapSound.Play();
         // The interstitial is requested just before the scene switch to LevelSelection.
         Heyzap.HZInterstitialAd.Show();
         
         Application.LoadLevel("LevelSelection");
	}

    public  void GoBack()
	{
        Heyzap.HZInterstitialAd.Show();
          tapSound.Play();
          SettingPanel.SetActive(false);
	}

     

     public  void SettingPanelMethod()
	{
         tapSound.Play();
         SettingPanel.SetActive(true);
	}
     /// <summary>
     /// Both toggles update the panel pair to show the current choice and save "sound", which each
     /// scene reads in Start.
     /// </summary>
     public void soundyes()
	{
		tapSound.Play();
		 PanelNo.SetActive(false);
		 PanelYes.SetActive(true);
		 PlayerPrefs.SetInt("sound",1);
		mainSound.volume = 1;
	}

     public void soundno()
	{
		tapSound.Play();
		 PanelNo.SetActive(true);
		 PanelYes.SetActive(false);
		 PlayerPrefs.SetInt("sound",0);
		 mainSound.volume = 0;
	}

    void nameOfScreen()
    {
      NameSreen.SetActive(false);
    }
    
    public void rateus()
	{
		    tapSound.Play();
          Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bowgame");
    }
    
    public void More_Apps()
	{
		    tapSound.Play();
          Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
    }
  
  
}
