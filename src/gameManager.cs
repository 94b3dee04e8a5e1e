/*
 * Keeps the round's shared counters and applies crate pickups that enter this object's trigger. It
 * also runs the pause, resume, main-menu and shop actions that other objects reach by message, and
 * draws the HUD. Static wave, score and kill are reset in Start because static fields keep their
 * values across scene loads. mainMenu starts a fade that Update advances and OnGUI draws, and
 * scene 0 loads once the fade is opaque.
 */
using UnityEngine;

public class gameManager : MonoBehaviour 
{
	public GUISkin mySkin;
	public static int score,kill;
	
	public GameObject[] silah;
	public GameObject pauseButton;
	
	bool loading;
	public Texture loadingTexture;
	float _alpha2;
	public GameObject buttonlar;
	public GameObject healthButtons;
	public AudioClip crateSound;
	
	GameObject kontrolButtons;
	
	public static int wave = 1;

	void Start () 
	{
		wave = 1;
		score = 0;
		kill = 0;
		kontrolButtons = GameObject.Find("CF-FPP");
	}

	void Update () 
	{
		if (loading == true)
		{
			// The fade is fully opaque after 2 s; mainMenu sets the time scale back to 1 first, so
			// deltaTime is not zero here.
			_alpha2 += Time.deltaTime / 2;
		}
		
		if (_alpha2 >= 1f)
		{
			Application.LoadLevel(0);
		}
	}
	
	void OnTriggerEnter (Collider kutu)
	{
		if (kutu.gameObject.tag == "kutuMermi")
		{
			audio.PlayOneShot(crateSound);
			
			// Sends ammoArttir to the weapon picked by weaponManager.selMenuBtn, so only that
			// weapon gains ammo.
			silah[weaponManager.selMenuBtn].SendMessageUpwards("ammoArttir");
			Destroy(kutu.gameObject);
		}
		
		if (kutu.gameObject.tag == "kutuCan")
		{
			audio.PlayOneShot(crateSound);
			health.can += 30;
			
			// Health is clamped: at 85 the crate gives 115, which is stored as 100.
			if (health.can > 100)
			{
				health.can = 100;
			}
			Destroy(kutu.gameObject);
		}
	}
	
	void mainMenu()
	{
		Time.timeScale = 1;
		buttonlar.SetActive(false);
		healthButtons.SetActive(false);
		GetComponent<weaponManager>().enabled = false;
		loading = true;
		AdMob.destroyBanner();
		kontrolButtons.SetActive(true);
	}

	void resume ()
	{
		pauseButton.SetActive(false);
		Time.timeScale = 1;
		AdMob.destroyBanner();
		kontrolButtons.SetActive(true);
	}
	
	void pause ()
	{
		// Setting the time scale to 0 makes the weapons' Update skip input and stop their
		// animation until resume or mainMenu restores it.
		AdMob.createBanner("YOUR_AD_UNIT_ID", "YOUR_AD_UNIT_ID", AdMobBanner.SmartBanner, AdMobLocation.BottomCenter);
		pauseButton.SetActive(true);
		Time.timeScale = 0;
		kontrolButtons.SetActive(false);
	}
	
	void shopBullet ()
	{
		if (PlayerPrefs.GetInt("para") >= 3)
		{
			PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para")-3);
			silah[weaponManager.selMenuBtn].SendMessageUpwards("ammoArttir");
		}
	}
	
	void shopHealth ()
	{
		// The purchase is refused when it would push health past 100, so at 95 no coins are spent.
		if (PlayerPrefs.GetInt("para") >= 5 && (health.can + 10) <= 100)
		{
			PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") - 5);
			health.can +=10;
		}
	}
	
	void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width/1024f,Screen.height/768f, 1));
		GUI.Label(new Rect(565,45,60,30),wave.ToString());
		GUI.Label(new Rect(644,45,60,30),score.ToString());
		GUI.Label(new Rect(732,45,60,30),kill.ToString());
		GUI.Label(new Rect(127,33,60,30),PlayerPrefs.GetInt("para").ToString());
		GUI.Box(new Rect(95,25,38,40),"");
		
		GUI.color = new Color(1,1,1,_alpha2);
		GUI.DrawTexture(new Rect(0,0,1024,768),loadingTexture);
	}
}
