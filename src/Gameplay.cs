/*
 * Runs one gameplay scene that hosts three modes, chosen by PlayerPrefs flags: a checkpoint race
 * ("ChekMode" 1), a police mode ("PoliceMode" 2) and a timed free run ("FreeMode" 3). Awake
 * activates the level object for the chosen mode. Start places the selected vehicle on that
 * level's first child and points the follow camera at it. For the first two modes, Start also runs
 * a chain of coroutines that plays a three-two-one-go countdown before it enables the car
 * controllers. The setCount methods take a tag string and end the run: they hide the HUD canvas,
 * disable AudioSources, may raise an unlock counter and open the complete or failed dialogs after
 * fixed delays. Button handlers go through short Invoke or coroutine chains that show loading
 * panels, reset Time.timeScale and load another scene.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Utility;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Every public GameObject, Text and array field is a scene reference, and the code indexes the
/// arrays by PlayerPrefs values without bounds checks, so their sizes must match the level and
/// vehicle counts described below.
/// </summary>
public class Gameplay : MonoBehaviour {
	//level 1
	public GameObject levels;
	//level 2
	public GameObject levels2;	
	
	public GameObject _transform;
	//level 3
	public GameObject levels3;

	/// <summary>
	/// These three counters are static, so they keep their values across scene loads; Start sets
	/// coincollect back to 0 and camcheck to 1 on every load.
	/// </summary>
	static int coincollect;
	static int totalcoin;
	static int camcheck;
	public Text Coinshow;

	//all dlgs
	public Text earncoins;
	public Text totalcoins;
	public Text totalcoins1;
	public TimeCounter _time;
	/// <summary>
	/// Update reads only the pressing flag of entries 0 and 1, so this array needs at least two
	/// elements.
	/// </summary>
	public RCC_UIController[] _btns;

	public GameObject levelcomplete;
	public GameObject LoadingImage;
	public GameObject dummyloading;
	public GameObject PauseDialog;
	public GameObject levelfailddlg;
	public GameObject checkfailddlg;
	public GameObject firstfaildlevel;
	public GameObject levelcomplete2;
	public GameObject levelcomplete3;
	public GameObject completeloading;
	/// <summary>
	/// This array is indexed by "VehicleNumber", and camchange pairs its entries 0 to 7 with the
	/// same indexes in _hoodcam.
	/// </summary>
	public GameObject[] vehicles;
	public GameObject maincamera;
	SmoothFollow smoothfollow;
	AudioSource[] audiosources;
	/// <summary>
	/// Toggle state for steercotntorls; it only ever holds 0 or 1.
	/// </summary>
	int controlsvalue;
	/// <summary>
	/// These are the checkpoint-mode opponent cars, three per level: level n uses indexes 3(n-1) to
	/// 3(n-1)+2. Ten levels therefore need 30 entries.
	/// </summary>
	public GameObject[] _vehicles;
	public GameObject _waypoints;
	/// <summary>
	/// These are the police-mode cars, with the same three-per-level layout as _vehicles. They are
	/// also hidden when a police level is won.
	/// </summary>
	public GameObject[] _vehicles2;

	/// <summary>
	/// Each entry is a camera matching the same index in vehicles; camchange switches between it
	/// and maincamera.
	/// </summary>
	public GameObject[] _hoodcam;

	public GameObject carcanvas;
	public GameObject checkpoints;
	public GameObject numbering;
	public GameObject stunts;
	public GameObject rankingdlg;
	public GameObject levelfaild2;
	public GameObject rateusdlg;
	public GameObject canvass;
	public GameObject failloading;
	/// <summary>
	/// This array is indexed by "VehicleNumber", like vehicles, and Start activates the matching
	/// entry alongside the driven car.
	/// </summary>
	public GameObject[] _standingcars;
	public GameObject _policaction;
	public GameObject fadepannel;
	public GameObject pauseloading;
	public GameObject[] _policecars;
	void Awake()
	{

		// Time.timeScale is a global setting that survives scene loads, so it is reset here to
		// make every WaitForSeconds and Invoke delay in this class run at normal speed.
		Time.timeScale = 1;
		// Each mode stores its own level number, and these values are 1-based: "LeveNo" for
		// checkpoint, "LeveNo1" for police and "LeveNo2" for free mode.
		int levelno = PlayerPrefs.GetInt ("LeveNo");
		int levelno1 = PlayerPrefs.GetInt ("LeveNo1");
		// Both level keys are checked here whatever the active mode is, so a stored value of 6 to
		// 9 under either key turns the waypoints off.
		if (PlayerPrefs.GetInt("LeveNo") == 6 || PlayerPrefs.GetInt("LeveNo") == 7 || PlayerPrefs.GetInt("LeveNo") == 8 || PlayerPrefs.GetInt("LeveNo") == 9)
		{
			_waypoints.SetActive (false);
		}
		if (PlayerPrefs.GetInt("LeveNo1") == 6 || PlayerPrefs.GetInt("LeveNo1") == 7 || PlayerPrefs.GetInt("LeveNo1") == 8 || PlayerPrefs.GetInt("LeveNo1") == 9)
		{
			_waypoints.SetActive (false);
		}
		// Checkpoint mode takes precedence over police mode. The level number picks a child of the
		// level container by index minus one, so level 3 activates child 2, and the stored number
		// must be between 1 and the child count.
		if (PlayerPrefs.GetInt ("ChekMode") == 1) {
			levels.transform.GetChild (levelno - 1).gameObject.SetActive (true);

		} else if (PlayerPrefs.GetInt ("PoliceMode") == 2) {
			levels2.transform.GetChild (levelno1 - 1).gameObject.SetActive (true);
		}


	}
	// Use this for initialization
	void Start () {
		// The finish and fail handlers disable AudioSources, so sound is switched back on first
		// when a scene starts.
		AllSoundON ();
		SoundManager.Instance.StoppoliceSound ();
		int vnumber = PlayerPrefs.GetInt ("VehicleNumber");
		int levelno = PlayerPrefs.GetInt ("LeveNo");
		int levelno1 = PlayerPrefs.GetInt ("LeveNo1");
		int levelno2 = PlayerPrefs.GetInt ("LeveNo2");
		// The same vehicle number indexes both _standingcars and vehicles, so it must be valid for
		// both arrays.
		_standingcars [vnumber].SetActive (true);
		vehicles [vnumber].SetActive (true);
		if (PlayerPrefs.GetInt ("ChekMode") == 1) {
			
			// The first child of each level object is its spawn point; the car copies that child's
			// position and rotation.
			vehicles [vnumber].transform.position = levels.transform.GetChild (levelno - 1).transform.GetChild (0).position;
			vehicles [vnumber].transform.rotation = levels.transform.GetChild (levelno - 1).transform.GetChild (0).rotation;
			// In this mode the damage component is turned off and the car controller is only
			// enabled when checkmodestart runs at the end of the countdown.
			vehicles [vnumber].GetComponent<playerdamage> ().enabled = false;
			carcanvas.SetActive (false);
			smoothfollow = maincamera.GetComponent<SmoothFollow>();
			smoothfollow.target=vehicles[vnumber].transform;
			_time.gameObject.SetActive (false);
			vehicetransform ();

			// The checkpoint countdown waits 2, 2, 1.5, 1.5 and 0.5 seconds, so the cars get
			// control 7.5 seconds after Start.
			StartCoroutine (checkmodethree ());

		} else if (PlayerPrefs.GetInt ("PoliceMode") == 2) {
			
			vehicles [vnumber].transform.position = levels2.transform.GetChild (levelno1 - 1).transform.GetChild (0).position;
			vehicles [vnumber].transform.rotation = levels2.transform.GetChild (levelno1 - 1).transform.GetChild (0).rotation;
			smoothfollow = maincamera.GetComponent<SmoothFollow>();
			smoothfollow.target=vehicles[vnumber].transform;
			_time.gameObject.SetActive (false);
			vehicetransform2 ();
			numbering.SetActive (false);

			// The police countdown waits 2, 2, 1, 1.5 and 0.5 seconds, so control starts after 7
			// seconds.
			StartCoroutine (policemodethree ());

		} else if (PlayerPrefs.GetInt ("FreeMode") == 3) {
			// Free mode activates its level here rather than in Awake, and it has no countdown:
			// the controller is enabled at once.
			levels3.transform.GetChild (levelno2 - 1).gameObject.SetActive (true);
			vehicles [vnumber].transform.position = levels3.transform.GetChild (levelno2 - 1).transform.GetChild (0).position;
			vehicles [vnumber].transform.rotation = levels3.transform.GetChild (levelno2 - 1).transform.GetChild (0).rotation;
			SoundManager.Instance.StartSecondGamePlaySound();
			smoothfollow = maincamera.GetComponent<SmoothFollow>();
			smoothfollow.target=vehicles[vnumber].transform;
			// The timer is started and then given its limit by leveltime, after which its object
			// is deactivated.
			_time.check = true;
			_time.StartTime ();
			leveltime ();
			_time.gameObject.SetActive (false);
			vehicles [vnumber].GetComponent<RCC_CarControllerV3> ().enabled = true;
			carcanvas.SetActive (false);
			numbering.SetActive (false);
			stunts.SetActive (true);

		}
		// Resetting to 0 before the call makes steercotntorls pick the non-wheel branch and leave
		// controlsvalue at 1, so the next call switches the steering wheel on.
		controlsvalue = 0;
		steercotntorls ();
		coincollect = 0;
		camcheck = 1;
		PlayerPrefs.SetInt ("setcoin", 0);
	}
	/// <summary>
	/// Each countdown step waits, plays its sound and then starts the next coroutine. Stopping the
	/// object or disabling this component during the wait therefore stops the whole chain.
	/// </summary>
	IEnumerator checkmodethree()
	{
		yield return new WaitForSeconds(2);
		SoundManager.Instance.threeSound ();
		StartCoroutine (checkmodetwo ());
	}
	IEnumerator checkmodetwo ()
	{
		yield return new WaitForSeconds(2);
		SoundManager.Instance.twoSound ();
		StartCoroutine (checkmodeone ());
	}
	IEnumerator checkmodeone ()
	{
		yield return new WaitForSeconds(1.5f);
		SoundManager.Instance.oneSound ();
		StartCoroutine (checkmodego ());
	}
	IEnumerator checkmodego()
	{
		yield return new WaitForSeconds(1.5f);
		SoundManager.Instance.goSound ();
		StartCoroutine (checkmodestart ());
	}
	IEnumerator checkmodestart()
	{
		yield return new WaitForSeconds(0.5f);
		int vnumber = PlayerPrefs.GetInt ("VehicleNumber");
		SoundManager.Instance.StartSecondGamePlaySound();
		// canControl is set on every entry in _vehicles, including the cars from other levels that
		// vehicetransform left inactive.
		vehicles [vnumber].GetComponent<RCC_CarControllerV3> ().enabled = true;
		for (int i = 0; i < _vehicles.Length; i++)
		{
			_vehicles [i].GetComponent<RCC_CarControllerV3> ().canControl = true;
		}
	}
	IEnumerator policemodethree()
	{
		yield return new WaitForSeconds(2);
		SoundManager.Instance.threeSound ();
		StartCoroutine (policemodetwo ());
	}
	IEnumerator policemodetwo ()
	{
		yield return new WaitForSeconds(2);
		SoundManager.Instance.twoSound ();
		StartCoroutine (policemodeone ());
	}
	IEnumerator policemodeone ()
	{
		yield return new WaitForSeconds(1);
		SoundManager.Instance.oneSound ();
		StartCoroutine (policemodego ());
	}
	IEnumerator policemodego()
	{
		yield return new WaitForSeconds(1.5f);
		SoundManager.Instance.goSound ();
		StartCoroutine (policemodestart ());
	}
	IEnumerator policemodestart()
	{
		yield return new WaitForSeconds(0.5f);
		int vnumber = PlayerPrefs.GetInt ("VehicleNumber");
		SoundManager.Instance.StartSecondGamePlaySound();
		vehicles [vnumber].GetComponent<RCC_CarControllerV3> ().enabled = true;	
		for (int i = 0; i < _vehicles2.Length; i++)
		{
			_vehicles2 [i].GetComponent<RCC_CarControllerV3> ().canControl = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame, the selected car's direct child named "Smoke" is shown while either of the
		// first two buttons is held and hidden otherwise. The car must have such a child.
		for (int i = 0; i < _btns.Length; i++) {
			if (_btns [0].pressing || _btns [1].pressing) {

				int j = PlayerPrefs.GetInt ("VehicleNumber");
				vehicles [j].transform.Find ("Smoke").gameObject.SetActive (true);
			} else {
				int j = PlayerPrefs.GetInt ("VehicleNumber");
				vehicles [j].transform.Find ("Smoke").gameObject.SetActive (false);
			}

		}
	
	}

	/// <summary>
	/// Pausing shows a loading panel for 0.2 seconds before the pause dialog. This method does not
	/// change Time.timeScale, and it calls ShowAd without the Id check the other handlers use.
	/// </summary>
	public void OnPause()
	{
			pauseloading.SetActive (true);
			StartCoroutine (pausewait());
		UIData._Instance.ShowAd();
	}
	IEnumerator pausewait ()
	{
		yield return new WaitForSeconds(0.2f);
		PauseDialog.SetActive (true);
		pauseloading.SetActive (false);
	}

	/// <summary>
	/// FindObjectsOfType returns only sources on active objects, so sources on objects that are
	/// inactive at the time of the call stay as they were.
	/// </summary>
	public void AllSoundON()
	{
		if (PlayerPrefs.GetInt("FreeMode") == 2) {
			SoundManager.Instance.StoppoliceSound ();
		}
		if (PlayerPrefs.GetInt ("ChekMode") == 1) {
			SoundManager.Instance.StoppoliceSound ();
		}
		SoundManager.Instance.StartSecondGamePlaySound ();
		audiosources = FindObjectsOfType<AudioSource>();
		if (audiosources != null)
		{
			for (int a = 0; a < audiosources.Length; a++)
			{
				audiosources[a].enabled = true;
			}
		}
	}
	/// <summary>
	/// This is the counterpart of AllSoundON: it stops the gameplay music and disables every
	/// AudioSource on an active object.
	/// </summary>
	public void AllSoundOFF()
	{
		SoundManager.Instance.StopGamePlaySound ();
		audiosources = FindObjectsOfType<AudioSource>();
		if (audiosources != null)
		{
			for (int a = 0; a < audiosources.Length; a++)
			{
				audiosources[a].enabled = false;
			}
		}
	}

	/// <summary>
	/// Resuming swaps the pause dialog for a blank loading panel; resumwait removes that panel and
	/// turns sound back on 0.5 seconds later.
	/// </summary>
	public void OnResume()
	{
		dummyloading.SetActive (true);
		PauseDialog.SetActive (false);
		SoundManager.Instance.ButtonSound ();
		Time.timeScale = 1;
		// Invoke runs on scaled time, so timeScale is set to 1 just above to ensure this callback
		// fires.
		Invoke ("resumwait", 0.5f);
		// The ad is skipped when UIData._Instance.Id is 1, and the same check guards most of the
		// ShowAd calls below.
		if (UIData._Instance.Id != 1) {
			UIData._Instance.ShowAd ();
		}

	}
	public void resumwait()
	{
		dummyloading.SetActive (false);
		AllSoundON ();
	}
	/// <summary>
	/// A restart takes three steps: the loading image shows, waitNew swaps it for the blank panel
	/// 0.2 seconds later, and waitNew1 reloads "Gameplay1" after another 0.2 seconds. OnRestart and
	/// waitNew each call ShowAd under the same condition.
	/// </summary>
	public void OnRestart()
	{
		Time.timeScale = 1;
		SoundManager.Instance.ButtonSound ();
		SoundManager.Instance.StoppoliceSound ();
		LoadingImage.SetActive (true);
		Invoke ("waitNew",0.2f);

		if (UIData._Instance.Id != 1) {
			UIData._Instance.ShowAd ();
		}
	}
	 IEnumerator waitrestart()
	{
		Time.timeScale = 1;
		yield return new WaitForSeconds (2);
		dummyloading.SetActive (true);
		LoadingImage.SetActive (false);
		StartCoroutine(waitrestart1());
	}
	public void waitNew()
	{
		Time.timeScale = 1;
		dummyloading.SetActive (true);
		LoadingImage.SetActive (false);
		Invoke ("waitNew1", 0.2f);
		if (UIData._Instance.Id != 1) {
			UIData._Instance.ShowAd ();
		}
	}
	public void waitNew1()
	{
		Time.timeScale = 1;
		SceneManager.LoadScene ("Gameplay1");
	}
	IEnumerator waitrestart1()
	{
		Time.timeScale = 1;
		yield return new WaitForSeconds (1);

		SceneManager.LoadScene ("Gameplay1");
	}
	/// <summary>
	/// Unlike OnRestart, this loads the scene at once. LoadScene finishes on the next frame, so the
	/// ShowAd call after it still runs.
	/// </summary>
	public void OnRestart1()
	{
		Time.timeScale = 1;
		SoundManager.Instance.StoppoliceSound ();
		LoadingImage.SetActive (true);
		SceneManager.LoadScene ("Gameplay1");
		if (UIData._Instance.Id != 1) {
			UIData._Instance.ShowAd ();
		}
	}

	/// <summary>
	/// The police audio volume is set to 0 before that sound is stopped. The two coroutines then
	/// wait 2 and 2 seconds before loading the main menu.
	/// </summary>
	public void OnHome()
	{
		SoundManager.Instance._policeaudiosource.volume = 0;
		SoundManager.Instance.ButtonSound ();
		SoundManager.Instance.StoppoliceSound ();
		Time.timeScale = 1;
		LoadingImage.SetActive (true);
		StartCoroutine (waithome ());
		if (UIData._Instance.Id != 1) {
			UIData._Instance.ShowAd ();
		}
	}
	 IEnumerator waithome()
	{
		yield return new WaitForSeconds (2);
		dummyloading.SetActive (true);
		LoadingImage.SetActive (false);
		StartCoroutine(waithome1());
	}
	IEnumerator waithome1()
	{
		yield return new WaitForSeconds (2);
		SceneManager.LoadScene ("MainMenu");
	}

	/// <summary>
	/// This is the checkpoint-mode next button. It waits 0.2 seconds, then waitnext waits 0.1
	/// seconds, then waitnext1 advances the level.
	/// </summary>
	public void OnNext()
	{
		Time.timeScale = 1;
		SoundManager.Instance.ButtonSound ();
		LoadingImage.SetActive (true);
		Invoke ("waitnext",0.2f);
		if (UIData._Instance.Id != 1) {
			UIData._Instance.ShowAd ();
		}
	}
	public void waitnext()
	{
		Time.timeScale = 1;
		dummyloading.SetActive (true);
		LoadingImage.SetActive (false);
		Invoke ("waitnext1",0.1f);
	}
	public void waitnext1()
	{
		Time.timeScale = 1;
		int levelno = PlayerPrefs.GetInt ("LeveNo");
		// Levels below 10 go up by one, so 4 becomes 5, while level 10 stays 10. The level
		// selection scene loads in both cases.
		if (levelno< 10)
		{
			PlayerPrefs.SetInt ("LeveNo", levelno + 1);
			SceneManager.LoadScene ("Levelselection");

		}
		else if (levelno >= 10)
		{
			SceneManager.LoadScene ("Levelselection");
		}
	}
	/// <summary>
	/// This is the police-mode version of OnNext. It advances "LeveNo1" in the same way and loads
	/// "LevelSelection1".
	/// </summary>
	public void OnNextpolice()
	{
		Time.timeScale = 1;
		SoundManager.Instance.ButtonSound ();
		LoadingImage.SetActive (true);
		Invoke ("waitnextpolice",0.2f);
		if (UIData._Instance.Id != 1) {
			UIData._Instance.ShowAd ();
		}
	}
	public void waitnextpolice()
	{
		Time.timeScale = 1;
		dummyloading.SetActive (true);
		LoadingImage.SetActive (false);
		Invoke ("waitnextpolice1",0.1f);
		if (UIData._Instance.Id != 1) {
			UIData._Instance.ShowAd ();
		}
	}
	public void waitnextpolice1()
	{
		Time.timeScale = 1;
		int levelno = PlayerPrefs.GetInt ("LeveNo1");
		if (levelno< 10)
		{
			PlayerPrefs.SetInt ("LeveNo1", levelno + 1);
			SceneManager.LoadScene ("LevelSelection1");

		}
		else if (levelno >= 10)
		{
			SceneManager.LoadScene ("LevelSelection1");
		}
	}
	/// <summary>
	/// This is the free-mode version of OnNext. It advances "LeveNo2" in the same way and loads
	/// "LevelSelection2".
	/// </summary>
	public void OnNextfree()
	{
		Time.timeScale = 1;
		SoundManager.Instance.ButtonSound ();
		LoadingImage.SetActive (true);
		Invoke ("waitnextfree",0.2f);
		if (UIData._Instance.Id != 1) {
			UIData._Instance.ShowAd ();
		}
	}
	public void waitnextfree()
	{
		Time.timeScale = 1;
		dummyloading.SetActive (true);
		LoadingImage.SetActive (false);
		Invoke ("waitnextfree1",0.1f);
	}
	public void waitnextfree1()
	{
		Time.timeScale = 1;
		int levelno = PlayerPrefs.GetInt ("LeveNo2");
		if (levelno< 10)
		{
			PlayerPrefs.SetInt ("LeveNo2", levelno + 1);
			SceneManager.LoadScene ("LevelSelection2");

		}
		else if (levelno >= 10)
		{
			SceneManager.LoadScene ("LevelSelection2");
		}
	}
	/// <summary>
	/// The two tags lead to different wins. "Finish1" runs the checkpoint-level win in finish1wait,
	/// and "Player" runs the police-level win in playerfinishwait. Any other tag does nothing.
	/// </summary>
	public void setCount(string Mytag)
	{
		if (Mytag == "Finish1") {
			canvass.SetActive (false);
			StartCoroutine (finish1wait ());
		}
		if (Mytag == "Player") {
			canvass.SetActive (false);
			StartCoroutine (playerfinishwait ());
		}
	}
	/// <summary>
	/// This handles the free-mode win, reached only with the "Player" tag.
	/// </summary>
	public void setCount4(string Mytag)
	{
		if (Mytag == "Player") {
			canvass.SetActive (false);
			StartCoroutine (playerfinishwait11 ());
		}
	}

	/// <summary>
	/// Five seconds after the call the loading panel appears, and Completdawait adds the ranking
	/// and complete dialogs 2 seconds after that.
	/// </summary>
	IEnumerator finish1wait ()
	{
		yield return new WaitForSeconds(5);
		completeloading.SetActive (true);

		StartCoroutine (Completdawait ());
		int level = PlayerPrefs.GetInt("LeveNo");
		int unlock = PlayerPrefs.GetInt("UnlockLevels");
		// A level is unlocked only when the finished level is the highest one unlocked and is
		// below 10. Finishing level 4 with "UnlockLevels" at 4 raises it to 5, while replaying
		// level 2 changes nothing.
		if (level == unlock && level <10)
		{

			PlayerPrefs.SetInt("UnlockLevels", unlock + 1);
		}
		// Here the rate-us dialog opens at once on levels 3, 5, 7 and 10, while the police and
		// free versions open it 2 seconds later in their Completdawait coroutines.
		if (PlayerPrefs.GetInt("LeveNo") == 3 || PlayerPrefs.GetInt("LeveNo") == 5 || PlayerPrefs.GetInt("LeveNo") == 7 || PlayerPrefs.GetInt("LeveNo") == 10) {
			rateusdlg.SetActive (true);
		}
		audiosources = FindObjectsOfType<AudioSource>();
		if (audiosources != null)
		{
			for (int a = 0; a < audiosources.Length; a++)
			{
				audiosources[a].enabled = false;
			}
		}
		SoundManager.Instance.StopGamePlaySound ();
	}
	IEnumerator playerfinishwait ()
	{
		yield return new WaitForSeconds(1.5f);
		completeloading.SetActive (true);


		// All police-mode cars and police cars are deactivated so they no longer move or make
		// noise behind the complete dialog.
		for (int i = 0; i < _vehicles2.Length; i++) {
			_vehicles2 [i].SetActive (false);
		}
		for (int i = 0; i < _policecars.Length; i++) {
			_policecars [i].SetActive (false);
		}
		StartCoroutine (Completdawait1 ());
		int level = PlayerPrefs.GetInt("LeveNo1");
		int unlock = PlayerPrefs.GetInt("UnlockLevels1");
		if (level == unlock && level <10)
		{

			PlayerPrefs.SetInt("UnlockLevels1", unlock + 1);
		}
		audiosources = FindObjectsOfType<AudioSource>();
		if (audiosources != null)
		{
			for (int a = 0; a < audiosources.Length; a++)
			{
				audiosources[a].enabled = false;
			}
		}
		SoundManager.Instance.StopGamePlaySound ();
	}
	IEnumerator playerfinishwait11 ()
	{
		yield return new WaitForSeconds(1.5f);
		completeloading.SetActive (true);
		StartCoroutine (Completdawait2 ());
		int level = PlayerPrefs.GetInt("LeveNo2");
		int unlock = PlayerPrefs.GetInt("UnlockLevels2");
		if (level == unlock && level <10)
		{

			PlayerPrefs.SetInt("UnlockLevels2", unlock + 1);
		}
		audiosources = FindObjectsOfType<AudioSource>();
		if (audiosources != null)
		{
			for (int a = 0; a < audiosources.Length; a++)
			{
				audiosources[a].enabled = false;
			}
		}
		Time.timeScale = 1;
		SoundManager.Instance.StopGamePlaySound ();
	}
	IEnumerator Completdawait ()
	{
		yield return new WaitForSeconds(2);
	
		rankingdlg.SetActive (true);
		
		levelcomplete.SetActive (true);
	}
	/// <summary>
	/// The rate-us check runs 2 seconds in, and the police complete dialog opens after 1 more
	/// second, 4.5 seconds after the finish in total.
	/// </summary>
	IEnumerator Completdawait1 ()
	{
		yield return new WaitForSeconds(2);
		if (PlayerPrefs.GetInt("LeveNo1") == 3 || PlayerPrefs.GetInt("LeveNo1") == 5 || PlayerPrefs.GetInt("LeveNo1") == 7 || PlayerPrefs.GetInt("LeveNo1") == 10) {
			rateusdlg.SetActive (true);
		}
		yield return new WaitForSeconds(1);
		levelcomplete2.SetActive (true);
	}
	IEnumerator Completdawait2 ()
	{
		yield return new WaitForSeconds(2);
		if (PlayerPrefs.GetInt("LeveNo2") == 3 || PlayerPrefs.GetInt("LeveNo2") == 5 || PlayerPrefs.GetInt("LeveNo2") == 7 || PlayerPrefs.GetInt("LeveNo2") == 10) {
			rateusdlg.SetActive (true);
		}
		yield return new WaitForSeconds(1);
		levelcomplete3.SetActive (true);
	}
	/// <summary>
	/// With "Player", a police scene plays on its own objects while the main camera and HUD are
	/// off. After 9 seconds plus 1.5 seconds the camera returns, and levelfaild2 opens 2 seconds
	/// later, 12.5 seconds after the call.
	/// </summary>
	public void setCount1 (string Mytag)
	{
		if (Mytag == "Player") {
			_policaction.SetActive (true);
			fadepannel.SetActive (true);
			maincamera.SetActive (false);
			canvass.SetActive (false);
			StartCoroutine (_policeactionwait ());
		}
		// With "Finish1", the fail panel appears 1.5 seconds in, the ranking opens with it, and
		// levelfailddlg follows 1 second later.
		if (Mytag == "Finish1") {
			canvass.SetActive (false);
			StartCoroutine (waitcount1faildFinish1 ());
		}
	}
	IEnumerator _policeactionwait ()
	{
		yield return new WaitForSeconds(9);
		StartCoroutine (waitcount1faildplayer ());	
	}
	IEnumerator waitcount1faildplayer()
	{
		yield return new WaitForSeconds(1.5f);
		failloading.SetActive (true);
		Invoke ("faildawait", 2);
		fadepannel.SetActive (false);
		_policaction.SetActive (false);
		maincamera.SetActive (true);
		audiosources = FindObjectsOfType<AudioSource>();
		if (audiosources != null)
		{
			for (int a = 0; a < audiosources.Length; a++)
			{
				audiosources[a].enabled = false;
			}
		}
		SoundManager.Instance.StopGamePlaySound ();
	}
	void faildawait()
	{
		levelfaild2.SetActive (true);
	}

	IEnumerator waitcount1faildFinish1 ()
	{
		yield return new WaitForSeconds(1.5f);
		failloading.SetActive (true);
		Invoke ("faildawait1", 1);
		rankingdlg.SetActive (true);
		audiosources = FindObjectsOfType<AudioSource>();
		if (audiosources != null)
		{
			for (int a = 0; a < audiosources.Length; a++)
			{
				audiosources[a].enabled = false;
			}
		}
		SoundManager.Instance.StopGamePlaySound ();
	}
	/// <summary>
	/// With "Player", the fail is immediate and levelfailddlg opens after 2 seconds. "Finish1" and
	/// "Finish" wait 1.5 and 1 seconds, then open the ranking and checkfailddlg 2 seconds later.
	/// Those two paths do not call StopGamePlaySound.
	/// </summary>
	public void setCount2 (string Mytag)
	{	
		if (Mytag == "Player") {
			canvass.SetActive (false);
			failloading.SetActive (true);
			Invoke ("faildawait1", 2);
			audiosources = FindObjectsOfType<AudioSource>();
			if (audiosources != null)
			{
				for (int a = 0; a < audiosources.Length; a++)
				{
					audiosources[a].enabled = false;
				}
			}
			SoundManager.Instance.StopGamePlaySound ();

		}
		if (Mytag == "Finish1") {
			canvass.SetActive (false);
			StartCoroutine (waitcount2finish1());

		}
		if (Mytag == "Finish") {
			canvass.SetActive (false);
			StartCoroutine (waitcount2finish ());

		}
	}
	void faildawait1()
	{
		levelfailddlg.SetActive (true);
	}
	IEnumerator waitcount2finish1 ()
	{
		yield return new WaitForSeconds(1.5f);
		failloading.SetActive (true);
		Invoke ("fawait1", 2);
		audiosources = FindObjectsOfType<AudioSource>();
		if (audiosources != null)
		{
			for (int a = 0; a < audiosources.Length; a++)
			{
				audiosources[a].enabled = false;
			}
		}

	}
	IEnumerator waitcount2finish ()
	{
		yield return new WaitForSeconds(1);
		failloading.SetActive (true);
		Invoke ("fawait1", 2);
		audiosources = FindObjectsOfType<AudioSource>();
		if (audiosources != null)
		{
			for (int a = 0; a < audiosources.Length; a++)
			{
				audiosources[a].enabled = false;
			}
		}
	}
	void fawait1()
	{
		rankingdlg.SetActive (true);
		checkfailddlg.SetActive (true);
	}
	/// <summary>
	/// With "Player", the ranking opens at once and firstfaildlevel follows after 2 seconds, while
	/// fadawait sets the ranking active again. With "Finish1", the same sequence starts 1.5 seconds
	/// later.
	/// </summary>
	public void setCount3 (string Mytag)
	{
		if (Mytag == "Player") {
			canvass.SetActive (false);
			failloading.SetActive (true);
			Invoke ("fadawait", 2);
			rankingdlg.SetActive (true);
			audiosources = FindObjectsOfType<AudioSource>();
			if (audiosources != null)
			{
				for (int a = 0; a < audiosources.Length; a++)
				{
					audiosources[a].enabled = false;
				}
			}
			SoundManager.Instance.StopGamePlaySound ();

		}
		if (Mytag == "Finish1") {
			canvass.SetActive (false);
			StartCoroutine (waitcount3faildfinish1());

		}
	}
	IEnumerator waitcount3faildfinish1()
	{
		yield return new WaitForSeconds(1.5f);
		failloading.SetActive (true);
		Invoke ("fadawait", 2);
		audiosources = FindObjectsOfType<AudioSource>();
		if (audiosources != null)
		{
			for (int a = 0; a < audiosources.Length; a++)
			{
				audiosources[a].enabled = false;
			}
		}
	}
	void fadawait()
	{
		rankingdlg.SetActive (true);
		firstfaildlevel.SetActive (true);
	}
	public void OnExit()
	{
		SoundManager.Instance.ButtonSound ();
		// Application.Quit has no effect when running inside the editor.
		Application.Quit();
	}
	/// <summary>
	/// The accelerometer option is always turned off here, so repeated calls alternate between the
	/// non-wheel controls and the steering wheel.
	/// </summary>
	public void steercotntorls()
	{
		if (controlsvalue == 0) {
			RCC_Settings.instance.useSteeringWheelForSteering = false;
			RCC_Settings.instance.useAccelerometerForSteering = false;
			controlsvalue++;
		} else if (controlsvalue == 1) {
			RCC_Settings.instance.useSteeringWheelForSteering = true;
			RCC_Settings.instance.useAccelerometerForSteering = false;
			controlsvalue = 0;
		}
	}
	/// <summary>
	/// This sets the free-mode time limit for each level: level 2 gets 1 minute 16 seconds and
	/// level 5 gets 55 seconds. Levels 3 and 6 set only Minutes, and Seconds keeps whatever value
	/// the timer already held. Numbers outside 1 to 10 change nothing.
	/// </summary>
	void leveltime()
	{
		if (PlayerPrefs.GetInt ("LeveNo2") == 1) {
			_time.Seconds = 50;
		}
		if (PlayerPrefs.GetInt ("LeveNo2") == 2) {
			_time.Minutes = 1;
			_time.Seconds = 16;
		}
		if (PlayerPrefs.GetInt ("LeveNo2") == 3) {
			_time.Minutes = 1;

		}
		if (PlayerPrefs.GetInt ("LeveNo2") == 4) {
			_time.Minutes = 1;
			_time.Seconds = 10;
		}
		if (PlayerPrefs.GetInt ("LeveNo2") == 5) {
			_time.Seconds = 55;
		}
		if (PlayerPrefs.GetInt ("LeveNo2") == 6) {
			_time.Minutes = 1;

		}
		if (PlayerPrefs.GetInt ("LeveNo2") == 7) {
			_time.Minutes = 1;
			_time.Seconds = 10;
		}
		if (PlayerPrefs.GetInt ("LeveNo2") == 8) {
			_time.Minutes = 1;
			_time.Seconds = 10;
		}
		if (PlayerPrefs.GetInt ("LeveNo2") == 9) {
			_time.Minutes = 1;
			_time.Seconds = 20;
		}
		if (PlayerPrefs.GetInt ("LeveNo2") == 10) {
			_time.Minutes = 1;
			_time.Seconds = 40;
		}
	}
	/// <summary>
	/// Level n activates the three opponents at indexes 3n-3 to 3n-1, so level 4 enables 9, 10 and
	/// 11.
	/// </summary>
	public void vehicetransform()
	{
		if (PlayerPrefs.GetInt ("LeveNo") == 1) {
			_vehicles [0].SetActive (true);
			_vehicles [1].SetActive (true);
			_vehicles [2].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo") == 2) {
			_vehicles [3].SetActive (true);
			_vehicles [4].SetActive (true);
			_vehicles [5].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo") == 3) {
			_vehicles [6].SetActive (true);
			_vehicles [7].SetActive (true);
			_vehicles [8].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo") == 4) {
			_vehicles [9].SetActive (true);
			_vehicles [10].SetActive (true);
			_vehicles [11].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo") == 5) {
			_vehicles [12].SetActive (true);
			_vehicles [13].SetActive (true);
			_vehicles [14].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo") == 6) {
			_vehicles [15].SetActive (true);
			_vehicles [16].SetActive (true);
			_vehicles [17].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo") == 7) {
			_vehicles [18].SetActive (true);
			_vehicles [19].SetActive (true);
			_vehicles [20].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo") == 8) {
			_vehicles [21].SetActive (true);
			_vehicles [22].SetActive (true);
			_vehicles [23].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo") == 9) {
			_vehicles [24].SetActive (true);
			_vehicles [25].SetActive (true);
			_vehicles [26].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo") == 10) {
			_vehicles [27].SetActive (true);
			_vehicles [28].SetActive (true);
			_vehicles [29].SetActive (true);
		}
	}
	/// <summary>
	/// This uses the same three-per-level mapping on _vehicles2 for the police level number.
	/// </summary>
	public void vehicetransform2()
	{
		if (PlayerPrefs.GetInt ("LeveNo1") == 1) {
			_vehicles2 [0].SetActive (true);
			_vehicles2 [1].SetActive (true);
			_vehicles2 [2].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo1") == 2) {
			_vehicles2 [3].SetActive (true);
			_vehicles2 [4].SetActive (true);
			_vehicles2 [5].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo1") == 3) {
			_vehicles2 [6].SetActive (true);
			_vehicles2 [7].SetActive (true);
			_vehicles2 [8].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo1") == 4) {
			_vehicles2 [9].SetActive (true);
			_vehicles2 [10].SetActive (true);
			_vehicles2 [11].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo1") == 5) {
			_vehicles2 [12].SetActive (true);
			_vehicles2 [13].SetActive (true);
			_vehicles2 [14].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo1") == 6) {
			_vehicles2 [15].SetActive (true);
			_vehicles2 [16].SetActive (true);
			_vehicles2 [17].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo1") == 7) {
			_vehicles2 [18].SetActive (true);
			_vehicles2 [19].SetActive (true);
			_vehicles2 [20].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo1") == 8) {
			_vehicles2 [21].SetActive (true);
			_vehicles2 [22].SetActive (true);
			_vehicles2 [23].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo1") == 9) {
			_vehicles2 [24].SetActive (true);
			_vehicles2 [25].SetActive (true);
			_vehicles2 [26].SetActive (true);
		}if (PlayerPrefs.GetInt ("LeveNo1") == 10) {
			_vehicles2 [27].SetActive (true);
			_vehicles2 [28].SetActive (true);
			_vehicles2 [29].SetActive (true);
		}
	}
	/// <summary>
	/// Only the selected car is activated by Start, so one pair swaps: if the main camera is active
	/// the matching hood camera replaces it, and otherwise the reverse happens. Vehicle indexes
	/// above 7 have no branch, so this does nothing for them.
	/// </summary>
	public void camchange()
	{
		if (vehicles [0].activeSelf) {
			if (maincamera.activeSelf) {
				_hoodcam [0].SetActive (true);
				maincamera.SetActive (false);
			}
			else if (_hoodcam [0].activeSelf) {
				maincamera.SetActive (true);
				_hoodcam [0].SetActive (false);
			}
		}
		if (vehicles [1].activeSelf) {
			if (maincamera.activeSelf) {
				_hoodcam [1].SetActive (true);
				maincamera.SetActive (false);
			}
			else if (_hoodcam [1].activeSelf) {
				maincamera.SetActive (true);
				_hoodcam [1].SetActive (false);
			}
		}
		if (vehicles [2].activeSelf) {
			if (maincamera.activeSelf) {
				_hoodcam [2].SetActive (true);
				maincamera.SetActive (false);
			}
			else if (_hoodcam [2].activeSelf) {
				maincamera.SetActive (true);
				_hoodcam [2].SetActive (false);
			}
		}
		if (vehicles [3].activeSelf) {
			if (maincamera.activeSelf) {
				_hoodcam [3].SetActive (true);
				maincamera.SetActive (false);
			}
			else if (_hoodcam [3].activeSelf) {
				maincamera.SetActive (true);
				_hoodcam [3].SetActive (false);
			}
		}
		if (vehicles [4].activeSelf) {
			if (maincamera.activeSelf) {
				_hoodcam [4].SetActive (true);
				maincamera.SetActive (false);
			}
			else if (_hoodcam [4].activeSelf) {
				maincamera.SetActive (true);
				_hoodcam [4].SetActive (false);
			}
		}
		if (vehicles [5].activeSelf) {
			if (maincamera.activeSelf) {
				_hoodcam [5].SetActive (true);
				maincamera.SetActive (false);
			}
			else if (_hoodcam [5].activeSelf) {
				maincamera.SetActive (true);
				_hoodcam [5].SetActive (false);
			}
		}
		if (vehicles [6].activeSelf) {
			if (maincamera.activeSelf) {
				_hoodcam [6].SetActive (true);
				maincamera.SetActive (false);
			}
			else if (_hoodcam [6].activeSelf) {
				maincamera.SetActive (true);
				_hoodcam [6].SetActive (false);
			}
		}
		if (vehicles [7].activeSelf) {
			if (maincamera.activeSelf) {
				_hoodcam [7].SetActive (true);
				maincamera.SetActive (false);
			}
			else if (_hoodcam [7].activeSelf) {
				maincamera.SetActive (true);
				_hoodcam [7].SetActive (false);
			}
		}
	}

	public void OnRateUs()
	{
		SoundManager.Instance.ButtonSound ();
		// This opens a fixed store page through the platform's URL handler.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.monster.truck.game.free");
	}
	public void later()
	{
		SoundManager.Instance.ButtonSound ();
		// Closing the dialog only hides it; the level checks will show it again on later wins.
		rateusdlg.SetActive (false);
	}
	//all games ads
	public void Fotbal()
	{
		// This handler and the two below each only open a fixed store listing, without the button
		// sound the other handlers play.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.football.league.games.free");
	}
	public void Parkin()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.carparking.games.driving.free");
	}
	public void Rick()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tuktuk.game.offroadrickshaw");
	}

}
