/*
 * Runs the level-select screen. On start it fetches Heyzap ads, applies the saved "sound" setting
 * to the music and unlocks progress read from "Number_Of_Level". Button handlers save the chosen
 * level to "CurrentLevel" and show follow-up panels. used() turns that level into a "TimerValue"
 * entry and shows an interstitial ad. All data shared with other scenes travels through these
 * PlayerPrefs keys.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class levelSelection : MonoBehaviour {
    public GameObject[] images;
    public  GameObject loading;
    public Slider loadingBar;

    public AudioSource mm;
    public AudioSource TapSound;
   
   
     AsyncOperation async ;
	public static levelSelection instance;
  public GameObject LetGo ;
	public GameObject NextButton ;
 

  public List<Button> TotalLevels1 = new List<Button>();
    



    void Awake()
    {
      if(instance==null)
      {
        instance =this;
      }
    }
    // Use this for initialization
    void Start () {

      Heyzap.HZIncentivizedAd.Fetch();
         Heyzap.HZInterstitialAd.Fetch();
        
        
        Time.timeScale =1;
       // A "sound" value of 0 mutes the music and 1 plays it at full volume. Any other value
       // leaves the volume set in the inspector.
       if(PlayerPrefs.GetInt("sound")== 0)
		{
			mm.volume = 0;
		}
		if(PlayerPrefs.GetInt("sound") == 1)
		{
			mm.volume = 1;
		}

       // Hides images 0 through Number_Of_Level inclusive, so a saved value of 2 hides images 0, 1
       // and 2.
       for(int i=0;i<= PlayerPrefs.GetInt("Number_Of_Level");i++)
       {
         images[i].SetActive(false);
       }

       // Enables buttons in list order and stops after the one at index Number_Of_Level. A value
       // of 2 makes the first three buttons clickable; the rest keep their scene state.
       foreach (Button C in TotalLevels1)
       {
         Debug.Log("this is level copmeleted Loop") ;
          C.interactable = true;
          if(C== TotalLevels1[PlayerPrefs.GetInt("Number_Of_Level")])
          {
            Debug.Log("ths is break condition") ;
               break;
          }
       }
    }
    
    // Update is called once per frame
    void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            
            Application.Quit();
        }
        

    }

	/// <summary>
	/// Copies the async load progress into the bar once per frame until the scene finishes loading.
	/// </summary>
	IEnumerator LoadScene(string scene)
	{
		
		async = SceneManager.LoadSceneAsync(scene);
		Time.timeScale = 1;

		while(!async.isDone)
		{
			if (loadingBar)
			{
				loadingBar.value = async.progress; 
			}
			
			yield return null;
		}
	}


	/// <summary>
	/// Only records the level and shows the loading panel; no scene load starts here.
	/// </summary>
	public void  Level_Slection(int LevelNumber)
	{
		TapSound.Play();
	  
     PlayerPrefs.SetInt ("CurrentLevel", LevelNumber);
		 loading.SetActive(true);
	}
   public void  Level_btn(int LevelNumber)
	{
		
		TapSound.Play();
		PlayerPrefs.SetInt ("CurrentLevel",LevelNumber);
		LetGo.SetActive (true);
		NextButton.SetActive (true);
  } 

	/// <summary>
	/// Shows a rewarded ad only if one is ready, then leaves for the main menu after 2.5 seconds.
	/// </summary>
	public void back()
	{
		TapSound.Play();
		if (Heyzap.HZIncentivizedAd.IsAvailable ()) 
		{
			Heyzap.HZIncentivizedAd.Show ();
            
		}

		loading.SetActive(true);
		// Invoke finds the method by its name string, so renaming Delay silently stops the scene
		// change.
		Invoke("Delay",2.5f);
	}

	void Delay()
	{
		Application.LoadLevel("Mainmenu");
	}
    public void used()
    {
      loading.SetActive(true);

      // Each level from 0 to 9 gets a fixed timer. For example, CurrentLevel 4 stores 170. Levels
      // outside 0 to 9 keep the previous TimerValue.
      if(PlayerPrefs.GetInt("CurrentLevel") == 0)
      {
        PlayerPrefs.SetInt("TimerValue",110);
      }
      if(PlayerPrefs.GetInt("CurrentLevel") == 1)
      {
        PlayerPrefs.SetInt("TimerValue",118);
      }
      if(PlayerPrefs.GetInt("CurrentLevel") == 2)
      {
        PlayerPrefs.SetInt("TimerValue",115);
      }
      if(PlayerPrefs.GetInt("CurrentLevel") == 3)
      {
        PlayerPrefs.SetInt("TimerValue",130);
      }
      if(PlayerPrefs.GetInt("CurrentLevel") == 4)
      {
        PlayerPrefs.SetInt("TimerValue",170);
      }
      if(PlayerPrefs.GetInt("CurrentLevel") == 5)
      {
        PlayerPrefs.SetInt("TimerValue",120);
      }
      if(PlayerPrefs.GetInt("CurrentLevel") == 6)
      {
        PlayerPrefs.SetInt("TimerValue",135);
      }
      if(PlayerPrefs.GetInt("CurrentLevel") == 7)
      {
        PlayerPrefs.SetInt("TimerValue",145);
      }
      if(PlayerPrefs.GetInt("CurrentLevel") == 8)
      {
        PlayerPrefs.SetInt("TimerValue",130);
      }
      if(PlayerPrefs.GetInt("CurrentLevel") == 9)
      {
        PlayerPrefs.SetInt("TimerValue",140);
      }
      
      Heyzap.HZInterstitialAd.Show ();

    }


   
 
}
