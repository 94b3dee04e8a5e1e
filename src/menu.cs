/*
 * Runs the main menu: character selection, weapon selection and upgrades, a rewarded-ad coin
 * bonus, and a fade-out into a randomly chosen level. Progress lives in PlayerPrefs: coins under
 * "para", the chosen character, and per-weapon damage, rate and capacity levels. Selecting a
 * weapon copies its three levels into fields. Update reads those fields every frame to size the
 * stat bars and show the next upgrade price, and BuyUpgrade reads them to charge and raise the
 * levels. startWar sets the loading flag, which Update turns into a rising alpha that OnGUI draws
 * over the screen until the level loads.
 */
using UnityEngine;

public class menu : MonoBehaviour {

	/// <summary>
	/// menu1 is the main panel and menu2 the upgrade panel; upgrade and back swap them, and
	/// startWar hides menu1 and ustButtonlar before the fade.
	/// </summary>
	public GameObject menu1,menu2,ustButtonlar;
	/// <summary>
	/// Parallel arrays of five highlight objects, indexed by weapon number minus one; exactly one
	/// active slot is shown after any silahN call.
	/// </summary>
	public GameObject[] silahPasif,silahAktif;
	public Transform DamageBar,RateBar,CapacityBar;
	/// <summary>
	/// Cached levels of the selected weapon, filled by silahN and BuyUpgrade; they set the bar
	/// widths, the upgrade cost and the "full" check at 6.
	/// </summary>
	public int DamageLevel,RateLevel,CapacityLevel;
	public TextMesh para,nextUpgradePara,uyariYazi;
	public GameObject[] karakter;
	/// <summary>
	/// Index 0 to 2 into karakter, kept equal to the "secili karakter" PlayerPrefs value by the
	/// arrow methods.
	/// </summary>
	public int karakterSira;
	public GameObject silah;
	public Texture[] silahTexture;
	/// <summary>
	/// Clip 0 is for navigation and start, 1 for a successful purchase, 2 for too few coins, and 3
	/// for the character arrows.
	/// </summary>
	public AudioClip[] ses;
	/// <summary>
	/// 1-based weapon number; it picks the "silah N" key prefix, and minus one it picks the texture
	/// and highlight slot.
	/// </summary>
	private int gecerliSilah=1;
	/// <summary>
	/// loading starts the fade; reklamAc marks an ad request that Update keeps polling until it
	/// plays or times out.
	/// </summary>
	private bool loading,reklamAc;
	/// <summary>
	/// Seconds spent waiting for an ad to become available, compared against 10 in Update.
	/// </summary>
	private float zaman;

	public Texture loadingTexture;
	/// <summary>
	/// Fade alpha written by Update and read by OnGUI; it starts at 0, so the loading texture is
	/// invisible until startWar.
	/// </summary>
	private float _alpha2;

	/// <summary>
	/// Cycles the character forward 0→1→2→0, hiding the old model, showing the new one and saving
	/// the choice.
	/// </summary>
	void sagOk()
	{
		audio.PlayOneShot(ses[3]);
		if (karakterSira==0)
		{
			PlayerPrefs.SetInt("secili karakter",1);
			karakterSira=1;
			karakter[0].SetActive(false);
			karakter[1].SetActive(true);
		}
		else if (karakterSira==1)
		{
			PlayerPrefs.SetInt("secili karakter",2);
			karakterSira=2;
			karakter[1].SetActive(false);
			karakter[2].SetActive(true);
		}
		else if (karakterSira==2)
		{
			PlayerPrefs.SetInt("secili karakter",0);
			karakterSira=0;
			karakter[2].SetActive(false);
			karakter[0].SetActive(true);
		}
	}

	/// <summary>
	/// Cycles the character backward 0→2→1→0, the mirror of sagOk.
	/// </summary>
	void solOk()
	{
		audio.PlayOneShot(ses[3]);
		if (karakterSira==0)
		{
			PlayerPrefs.SetInt("secili karakter",2);
			karakterSira=2;
			karakter[0].SetActive(false);
			karakter[2].SetActive(true);
		}
		else if (karakterSira==1)
		{
			PlayerPrefs.SetInt("secili karakter",0);
			karakterSira=0;
			karakter[1].SetActive(false);
			karakter[0].SetActive(true);
		}
		else if (karakterSira==2)
		{
			PlayerPrefs.SetInt("secili karakter",1);
			karakterSira=1;
			karakter[2].SetActive(false);
			karakter[1].SetActive(true);
		}
	}

	/// <summary>
	/// Zeroing the bars is only lasting because Update skips its bar-scaling block while loading is
	/// true.
	/// </summary>
	void startWar()
	{
		audio.PlayOneShot(ses[0]);

		loading=true;
		ustButtonlar.SetActive(false);
		menu1.SetActive(false);
		karakter[karakterSira].SetActive(false);

		var scale=new Vector3(0.0f,0.0f,0.0f);
		DamageBar.localScale=scale;
		CapacityBar.localScale=scale;
		RateBar.localScale=scale;

	}

	// Use this for initialization
	void Start () {

		// All three models are hidden before the saved one is shown. GetInt returns 0 for a
		// missing key, so a first launch shows character 0.
		karakter[0].SetActive(false);
		karakter[1].SetActive(false);
		karakter[2].SetActive(false);
		karakter[PlayerPrefs.GetInt("secili karakter")].SetActive(true);
		karakterSira=PlayerPrefs.GetInt("secili karakter");

		// Runs once per install: "ilk acilis" is 0 until this block sets it to 1. It seeds 150
		// coins and different starting levels for each of the five weapons.
		if (PlayerPrefs.GetInt("ilk acilis")==0)
		{
			PlayerPrefs.SetInt("para",150);
			PlayerPrefs.SetInt("silah 1 damage level",1);
			PlayerPrefs.SetInt("silah 1 rate level",2);
			PlayerPrefs.SetInt("silah 1 capacity level",1);
			PlayerPrefs.SetInt("silah 2 damage level",2);
			PlayerPrefs.SetInt("silah 2 rate level",1);
			PlayerPrefs.SetInt("silah 2 capacity level",2);
			PlayerPrefs.SetInt("silah 3 damage level",3);
			PlayerPrefs.SetInt("silah 3 rate level",2);
			PlayerPrefs.SetInt("silah 3 capacity level",1);
			PlayerPrefs.SetInt("silah 4 damage level",2);
			PlayerPrefs.SetInt("silah 4 rate level",1);
			PlayerPrefs.SetInt("silah 4 capacity level",3);
			PlayerPrefs.SetInt("silah 5 damage level",2);
			PlayerPrefs.SetInt("silah 5 rate level",3);
			PlayerPrefs.SetInt("silah 5 capacity level",2);
			PlayerPrefs.SetInt("ilk acilis",1);
		}

		Vungle.init ("YOUR_VUNGLE_ANDROID_APP_ID", "YOUR_VUNGLE_IOS_APP_ID");

	}
	// Update is called once per frame
	void Update () {

		// An ad request set by freeCoins is handled over several frames rather than in one
		// blocking call.
		if (reklamAc==true)
		{
			if (!Vungle.isAdvertAvailable())
			{
				uyariYazi.text="wait for internet connection!";
				// The timer only advances on frames where no ad is available.
				zaman+=Time.deltaTime;
			}
			if (Vungle.isAdvertAvailable())
			{
				// Ten coins are added as soon as the ad starts. The message is cleared by sn five
				// seconds later, and zaman is reset so the timeout below cannot fire on this
				// frame.
				Vungle.playAd(false,string.Empty);
				PlayerPrefs.SetInt("para",PlayerPrefs.GetInt("para")+10);
				uyariYazi.text="congratulations! you won 10 coins";
				Invoke("sn",5);
				reklamAc=false;
				zaman=0;
			}
			// After 10 seconds of waiting, the request is dropped and the error is shown for three
			// seconds.
			if (zaman>10)
			{
				zaman=0;
				uyariYazi.text="error: requires internet connection!";
				Invoke("sn",3);
				reklamAc=false;
			}
		}

		if (loading==true)
		{
			// Alpha grows 0.5 per second, so the fade takes two seconds to reach 1.
			_alpha2 += Time.deltaTime * 0.5f;
		}
		if (_alpha2 >= 1)
		{
			// The integer Random.Range excludes its upper bound, so the scene index is 2, 3 or 4.
			Application.LoadLevel(Random.Range(2,5));
		}

		// Coins are redrawn every frame, so the ad reward and purchases show without any explicit
		// refresh.
		para.text=PlayerPrefs.GetInt("para").ToString();
		// Price is the sum of the three levels times 20. For example, weapon 1's starting levels
		// 1, 2 and 1 cost (1+2+1)*20 = 80 coins.
		if (DamageLevel==6 && RateLevel==6 && CapacityLevel==6)
		{
			uyariYazi.text="upgrade full";
			nextUpgradePara.text="0";
		}
		else{nextUpgradePara.text=((DamageLevel+RateLevel+CapacityLevel)*20).ToString();}
		
		// Each level maps to a bar width: levels 0 and 1 give 0.16, then 0.32, 0.48, 0.64 and
		// 0.83, and 6 or above gives 1.0. A negative level matches no branch and leaves the bar as
		// it was.
		if (loading==false)
		{
			if (DamageLevel==1 || DamageLevel==0)
			{
				DamageBar.localScale=new Vector3(0.16f,1.0f,1.0f);
			}
			else if (DamageLevel==2)
			{
				DamageBar.localScale=new Vector3(0.32f,1.0f,1.0f);
			}
			else if (DamageLevel==3)
			{
				DamageBar.localScale=new Vector3(0.48f,1.0f,1.0f);
			}
			else if (DamageLevel==4)
			{
				DamageBar.localScale=new Vector3(0.64f,1.0f,1.0f);
			}
			else if (DamageLevel==5)
			{
				DamageBar.localScale=new Vector3(0.83f,1.0f,1.0f);
			}
			else if (DamageLevel>=6)
			{
				DamageBar.localScale=new Vector3(1.0f,1.0f,1.0f);
			}

			if (RateLevel==1 || RateLevel==0)
			{
				RateBar.localScale=new Vector3(0.16f,1.0f,1.0f);
			}
			else if (RateLevel==2)
			{
				RateBar.localScale=new Vector3(0.32f,1.0f,1.0f);
			}
			else if (RateLevel==3)
			{
				RateBar.localScale=new Vector3(0.48f,1.0f,1.0f);
			}
			else if (RateLevel==4)
			{
				RateBar.localScale=new Vector3(0.64f,1.0f,1.0f);
			}
			else if (RateLevel==5)
			{
				RateBar.localScale=new Vector3(0.83f,1.0f,1.0f);
			}
			else if (RateLevel>=6)
			{
				RateBar.localScale=new Vector3(1.0f,1.0f,1.0f);
			}

			if (CapacityLevel==1 || CapacityLevel==0)
			{
				CapacityBar.localScale=new Vector3(0.16f,1.0f,1.0f);
			}
			else if (CapacityLevel==2)
			{
				CapacityBar.localScale=new Vector3(0.32f,1.0f,1.0f);
			}
			else if (CapacityLevel==3)
			{
				CapacityBar.localScale=new Vector3(0.48f,1.0f,1.0f);
			}
			else if (CapacityLevel==4)
			{
				CapacityBar.localScale=new Vector3(0.64f,1.0f,1.0f);
			}
			else if (CapacityLevel==5)
			{
				CapacityBar.localScale=new Vector3(0.83f,1.0f,1.0f);
			}
			else if (CapacityLevel>=6)
			{
				CapacityBar.localScale=new Vector3(1.0f,1.0f,1.0f);
			}

		}
	
	}

	/// <summary>
	/// Checks coins against the same price Update shows, then upgrades the selected weapon. Each
	/// purchase raises damage, rate and capacity together by one.
	/// </summary>
	void BuyUpgrade()
	{
		if (PlayerPrefs.GetInt("para")>=(DamageLevel+RateLevel+CapacityLevel)*20)
		{
			if (gecerliSilah==1)
			{
				// The full check uses the cached fields, so it reflects the weapon last loaded by
				// silahN or by this method.
				if (DamageLevel==6 && RateLevel==6 && CapacityLevel==6)
				{
					uyariYazi.text="upgrade full";
				}
				else
				{
					uyariYazi.text="upgrade complate";
					// The charge uses the levels before the increment. For example, at 2, 3 and 2
					// it deducts 140 and leaves the levels at 3, 4 and 3.
					PlayerPrefs.SetInt("para",PlayerPrefs.GetInt("para")-(DamageLevel+RateLevel+CapacityLevel)*20);
					PlayerPrefs.SetInt("silah 1 damage level",PlayerPrefs.GetInt("silah 1 damage level")+1);
					PlayerPrefs.SetInt("silah 1 rate level",PlayerPrefs.GetInt("silah 1 rate level")+1);
					PlayerPrefs.SetInt("silah 1 capacity level",PlayerPrefs.GetInt("silah 1 capacity level")+1);
					// Each stat is clamped at 6 independently. Weapon 3, starting at 3, 2 and 1,
					// keeps damage at 6 while rate and capacity keep rising until all three reach
					// 6.
					if (PlayerPrefs.GetInt("silah 1 damage level")>6){PlayerPrefs.SetInt("silah 1 damage level",6);}
					if (PlayerPrefs.GetInt("silah 1 rate level")>6){PlayerPrefs.SetInt("silah 1 rate level",6);}
					if (PlayerPrefs.GetInt("silah 1 capacity level")>6){PlayerPrefs.SetInt("silah 1 capacity level",6);}
					// Re-reading the saved values refreshes the cache, so the bars and the next
					// price update on the following frame.
					DamageLevel=PlayerPrefs.GetInt("silah 1 damage level");
					RateLevel=PlayerPrefs.GetInt("silah 1 rate level");
					CapacityLevel=PlayerPrefs.GetInt("silah 1 capacity level");
				}
			}

			if (gecerliSilah==2)
			{
				if (DamageLevel==6 && RateLevel==6 && CapacityLevel==6)
				{
					uyariYazi.text="upgrade full";
				}
				else
				{
					uyariYazi.text="upgrade complate";
					PlayerPrefs.SetInt("para",PlayerPrefs.GetInt("para")-(DamageLevel+RateLevel+CapacityLevel)*20);
					PlayerPrefs.SetInt("silah 2 damage level",PlayerPrefs.GetInt("silah 2 damage level")+1);
					PlayerPrefs.SetInt("silah 2 rate level",PlayerPrefs.GetInt("silah 2 rate level")+1);
					PlayerPrefs.SetInt("silah 2 capacity level",PlayerPrefs.GetInt("silah 2 capacity level")+1);
					if (PlayerPrefs.GetInt("silah 2 damage level")>6){PlayerPrefs.SetInt("silah 2 damage level",6);}
					if (PlayerPrefs.GetInt("silah 2 rate level")>6){PlayerPrefs.SetInt("silah 2 rate level",6);}
					if (PlayerPrefs.GetInt("silah 2 capacity level")>6){PlayerPrefs.SetInt("silah 2 capacity level",6);}
					DamageLevel=PlayerPrefs.GetInt("silah 2 damage level");
					RateLevel=PlayerPrefs.GetInt("silah 2 rate level");
					CapacityLevel=PlayerPrefs.GetInt("silah 2 capacity level");
				}
			}

			if (gecerliSilah==3)
			{
				if (DamageLevel==6 && RateLevel==6 && CapacityLevel==6)
				{
					uyariYazi.text="upgrade full";
				}
				else
				{
					uyariYazi.text="upgrade complate";
					PlayerPrefs.SetInt("para",PlayerPrefs.GetInt("para")-(DamageLevel+RateLevel+CapacityLevel)*20);
					PlayerPrefs.SetInt("silah 3 damage level",PlayerPrefs.GetInt("silah 3 damage level")+1);
					PlayerPrefs.SetInt("silah 3 rate level",PlayerPrefs.GetInt("silah 3 rate level")+1);
					PlayerPrefs.SetInt("silah 3 capacity level",PlayerPrefs.GetInt("silah 3 capacity level")+1);
					if (PlayerPrefs.GetInt("silah 3 damage level")>6){PlayerPrefs.SetInt("silah 3 damage level",6);}
					if (PlayerPrefs.GetInt("silah 3 rate level")>6){PlayerPrefs.SetInt("silah 3 rate level",6);}
					if (PlayerPrefs.GetInt("silah 3 capacity level")>6){PlayerPrefs.SetInt("silah 3 capacity level",6);}
					DamageLevel=PlayerPrefs.GetInt("silah 3 damage level");
					RateLevel=PlayerPrefs.GetInt("silah 3 rate level");
					CapacityLevel=PlayerPrefs.GetInt("silah 3 capacity level");
				}
			}

			if (gecerliSilah==4)
			{
				if (DamageLevel==6 && RateLevel==6 && CapacityLevel==6)
				{
					uyariYazi.text="upgrade full";
				}
				else
				{
					uyariYazi.text="upgrade complate";
					PlayerPrefs.SetInt("para",PlayerPrefs.GetInt("para")-(DamageLevel+RateLevel+CapacityLevel)*20);
					PlayerPrefs.SetInt("silah 4 damage level",PlayerPrefs.GetInt("silah 4 damage level")+1);
					PlayerPrefs.SetInt("silah 4 rate level",PlayerPrefs.GetInt("silah 4 rate level")+1);
					PlayerPrefs.SetInt("silah 4 capacity level",PlayerPrefs.GetInt("silah 4 capacity level")+1);
					if (PlayerPrefs.GetInt("silah 4 damage level")>6){PlayerPrefs.SetInt("silah 4 damage level",6);}
					if (PlayerPrefs.GetInt("silah 4 rate level")>6){PlayerPrefs.SetInt("silah 4 rate level",6);}
					if (PlayerPrefs.GetInt("silah 4 capacity level")>6){PlayerPrefs.SetInt("silah 4 capacity level",6);}
					DamageLevel=PlayerPrefs.GetInt("silah 4 damage level");
					RateLevel=PlayerPrefs.GetInt("silah 4 rate level");
					CapacityLevel=PlayerPrefs.GetInt("silah 4 capacity level");
				}
			}

			if (gecerliSilah==5)
			{
				if (DamageLevel==6 && RateLevel==6 && CapacityLevel==6)
				{
					uyariYazi.text="upgrade full";
				}
				else
				{
					uyariYazi.text="upgrade complate";
					PlayerPrefs.SetInt("para",PlayerPrefs.GetInt("para")-(DamageLevel+RateLevel+CapacityLevel)*20);
					PlayerPrefs.SetInt("silah 5 damage level",PlayerPrefs.GetInt("silah 5 damage level")+1);
					PlayerPrefs.SetInt("silah 5 rate level",PlayerPrefs.GetInt("silah 5 rate level")+1);
					PlayerPrefs.SetInt("silah 5 capacity level",PlayerPrefs.GetInt("silah 5 capacity level")+1);
					if (PlayerPrefs.GetInt("silah 5 damage level")>6){PlayerPrefs.SetInt("silah 5 damage level",6);}
					if (PlayerPrefs.GetInt("silah 5 rate level")>6){PlayerPrefs.SetInt("silah 5 rate level",6);}
					if (PlayerPrefs.GetInt("silah 5 capacity level")>6){PlayerPrefs.SetInt("silah 5 capacity level",6);}
					DamageLevel=PlayerPrefs.GetInt("silah 5 damage level");
					RateLevel=PlayerPrefs.GetInt("silah 5 rate level");
					CapacityLevel=PlayerPrefs.GetInt("silah 5 capacity level");
				}
			}
			// This sound plays whenever the coin check passes, including when the weapon was
			// already full.
			audio.PlayOneShot(ses[1]);
		}
		else
		{
			uyariYazi.text="enough money";
			audio.PlayOneShot(ses[2]);
		}
	}

	/// <summary>
	/// Opens the upgrade panel and hides all character models so they do not overlap it.
	/// </summary>
	void upgrade()
	{
		karakter[0].SetActive(false);
		karakter[1].SetActive(false);
		karakter[2].SetActive(false);
		menu1.SetActive(false);
		menu2.SetActive(true);
		audio.PlayOneShot(ses[0]);
	}

	/// <summary>
	/// Restores the saved character rather than karakterSira; the two match because the arrows
	/// write both.
	/// </summary>
	void back()
	{
		karakter[0].SetActive(false);
		karakter[1].SetActive(false);
		karakter[2].SetActive(false);
		karakter[PlayerPrefs.GetInt("secili karakter")].SetActive(true);
		menu1.SetActive(true);
		menu2.SetActive(false);
		audio.PlayOneShot(ses[0]);
	}

	/// <summary>
	/// Only arms the request; Update does the waiting, playing and rewarding. The reklamAc guard
	/// stops a second press from restarting a pending request.
	/// </summary>
	void freeCoins()
	{
		if (reklamAc==false)
		{
			audio.PlayOneShot(ses[0]);

			if (Application.internetReachability!=NetworkReachability.NotReachable)
			{
				reklamAc=true;
			}
			if (Application.internetReachability==NetworkReachability.NotReachable)
			{
				uyariYazi.text="error: requires internet connection!";
			}
		}
	}

	/// <summary>
	/// Clears the message line; it is called through Invoke by name after a delay.
	/// </summary>
	void sn()
	{
		uyariYazi.text=string.Empty;
	}

	/// <summary>
	/// Loads weapon 1's saved levels into the cache and shows its texture. The highlight is set
	/// after silahKapat, because silahKapat marks every slot inactive.
	/// </summary>
	void silah1()
	{
		audio.PlayOneShot(ses[0]);
		DamageLevel=PlayerPrefs.GetInt("silah 1 damage level");
		RateLevel=PlayerPrefs.GetInt("silah 1 rate level");
		CapacityLevel=PlayerPrefs.GetInt("silah 1 capacity level");
		gecerliSilah=1;
		silah.renderer.material.mainTexture=silahTexture[gecerliSilah-1];
		silahKapat();
		silahAktif[0].SetActive(true);
		silahPasif[0].SetActive(false);
	}

	/// <summary>
	/// Same steps as silah1, for weapon 2 and slot index 1.
	/// </summary>
	void silah2()
	{
		audio.PlayOneShot(ses[0]);
		DamageLevel=PlayerPrefs.GetInt("silah 2 damage level");
		RateLevel=PlayerPrefs.GetInt("silah 2 rate level");
		CapacityLevel=PlayerPrefs.GetInt("silah 2 capacity level");
		gecerliSilah=2;
		silah.renderer.material.mainTexture=silahTexture[gecerliSilah-1];
		silahKapat();
		silahAktif[1].SetActive(true);
		silahPasif[1].SetActive(false);
	}

	/// <summary>
	/// Same steps as silah1, for weapon 3 and slot index 2.
	/// </summary>
	void silah3()
	{
		audio.PlayOneShot(ses[0]);
		DamageLevel=PlayerPrefs.GetInt("silah 3 damage level");
		RateLevel=PlayerPrefs.GetInt("silah 3 rate level");
		CapacityLevel=PlayerPrefs.GetInt("silah 3 capacity level");
		gecerliSilah=3;
		silah.renderer.material.mainTexture=silahTexture[gecerliSilah-1];
		silahKapat();
		silahAktif[2].SetActive(true);
		silahPasif[2].SetActive(false);
	}

	/// <summary>
	/// Same steps as silah1, for weapon 4 and slot index 3.
	/// </summary>
	void silah4()
	{
		audio.PlayOneShot(ses[0]);
		DamageLevel=PlayerPrefs.GetInt("silah 4 damage level");
		RateLevel=PlayerPrefs.GetInt("silah 4 rate level");
		CapacityLevel=PlayerPrefs.GetInt("silah 4 capacity level");
		gecerliSilah=4;
		silah.renderer.material.mainTexture=silahTexture[gecerliSilah-1];
		silahKapat();
		silahAktif[3].SetActive(true);
		silahPasif[3].SetActive(false);
	}

	/// <summary>
	/// Same steps as silah1, for weapon 5 and slot index 4.
	/// </summary>
	void silah5()
	{
		audio.PlayOneShot(ses[0]);
		DamageLevel=PlayerPrefs.GetInt("silah 5 damage level");
		RateLevel=PlayerPrefs.GetInt("silah 5 rate level");
		CapacityLevel=PlayerPrefs.GetInt("silah 5 capacity level");
		gecerliSilah=5;
		silah.renderer.material.mainTexture=silahTexture[gecerliSilah-1];
		silahKapat();
		silahAktif[4].SetActive(true);
		silahPasif[4].SetActive(false);
	}

	/// <summary>
	/// Resets all five slots to their inactive look and clears the message, so the caller only has
	/// to activate one slot.
	/// </summary>
	void silahKapat()
	{
		silahAktif[0].SetActive(false);
		silahAktif[1].SetActive(false);
		silahAktif[2].SetActive(false);
		silahAktif[3].SetActive(false);
		silahAktif[4].SetActive(false);

		silahPasif[0].SetActive(true);
		silahPasif[1].SetActive(true);
		silahPasif[2].SetActive(true);
		silahPasif[3].SetActive(true);
		silahPasif[4].SetActive(true);

		uyariYazi.text=string.Empty;
	}

	void OnGUI ()
	{
		// Scales a virtual 1024×768 canvas to the screen; on a 2048×1536 screen both factors are
		// 2.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024f, Screen.height / 768f, 1));
		// Tints the full-screen texture with the fade alpha, so at 0 it draws but is not seen.
		GUI.color = new Color(1.0f, 1.0f, 1.0f, _alpha2);
		GUI.DrawTexture(new Rect( 0, 0, 1024, 768),loadingTexture);
	}

	void quit()
	{
		// Closes the application.
		Application.Quit();
	}

	void rate()
	{
		// Opens the game's store page.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.PixelCombat");
	}

	void like()
	{
		// Opens the game's social page.
		Application.OpenURL("https://social.example/pixelcombat");
	}
}
