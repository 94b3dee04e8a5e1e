/*
 * Shows the end-of-round results held in gameManager's static fields and converts the score into
 * coins. It opens a banner ad on arrival, and the buttons start the same two-second fade used by
 * the menu. The fade then loads either the main menu or a random level.
 */
using UnityEngine;

public class oyunSonu : MonoBehaviour {

	/// <summary>
	/// Index 0 shows the wave, 1 the score and 2 the kills.
	/// </summary>
	public TextMesh[] yazi;
	private bool loadingA;
	/// <summary>
	/// Scene index that Update loads once the fade finishes.
	/// </summary>
	private int sahneIsmi;

	public Texture loadingTexture;
	private float _alpha2;

	public GameObject buttonlar;
	// Use this for initialization
	void Start () {

		yazi[0].text=gameManager.wave.ToString();
		yazi[1].text=gameManager.score.ToString();
		yazi[2].text=gameManager.kill.ToString();
		// Integer division awards one coin per full 500 points, so a score of 1499 gives 2 coins.
		PlayerPrefs.SetInt("para",PlayerPrefs.GetInt("para")+(gameManager.score/500));
		AdMob.createBanner ("YOUR_ADMOB_BANNER_AD_UNIT_ID", "YOUR_ADMOB_BANNER_AD_UNIT_ID",AdMobBanner.SmartBanner, AdMobLocation.BottomCenter);
	}

	void mainMenu()
	{
		// Hides the buttons and removes the banner, then fades to scene 0.
		buttonlar.SetActive(false);
		loadingA=true;
		sahneIsmi=0;
		AdMob.destroyBanner();
	}

	void retry()
	{
		// Fades to a random level, index 2, 3 or 4.
		buttonlar.SetActive(false);
		loadingA=true;
		sahneIsmi=Random.Range(2,5);
		AdMob.destroyBanner();
	}
	
	// Update is called once per frame
	void Update () {
		if (loadingA==true)
		{
			// Alpha grows 0.5 per second, reaching 1 after two seconds.
			_alpha2 += Time.deltaTime * 0.5f;
		}
		if (_alpha2 >= 1)
		{
			Application.LoadLevel(sahneIsmi);
		}
	}

	void OnGUI ()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024f, Screen.height / 768f, 1));
		GUI.color = new Color(1.0f, 1.0f, 1.0f, _alpha2);
		GUI.DrawTexture(new Rect( 0, 0, 1024, 768),loadingTexture);
	}
}
