using UnityEngine;

/// <summary>
/// Keeps exactly one of five weapon objects active. OnGUI's SelectionGrid writes the clicked icon's
/// index into the static selMenuBtn, and each Update turns on the matching weapon and turns off the
/// rest. Any unknown index falls back to tabanca. Number keys 1–5 are checked after that switch and
/// override it only while held, because they leave selMenuBtn unchanged. footTime counts down only
/// while there is vertical input.
/// </summary>
public class weaponManager : MonoBehaviour {
    
	public GameObject tabanca;
    public GameObject otomatik;
    public GameObject bazookaObject;
    public GameObject lazer;
    public GameObject uziGun;
    bool jumping;
    public AudioClip landfx;
    private float  footTime = 0.5f;
    public static int selMenuBtn;
    public Texture2D[] menuBtn;
    public GUISkin mySkin;
    

	// Use this for initialization
	void Start () {
		// selMenuBtn is static, so it keeps its value across scene loads unless reset here.
		selMenuBtn = 0;
        tabanca.SetActive(true);
        otomatik.SetActive(false);
        bazookaObject.SetActive(false);
        lazer.SetActive(false);
        uziGun.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Mathf.Abs(Input.GetAxis("Vertical")) > 0)
        {
           
            footTime -=Time.deltaTime;
        }

        if (footTime < 0)
        {
            // Wraps the countdown, giving a 0.5-second cycle while moving.
            footTime = 0.5f;
        }
        // Runs every frame, so the grid choice is applied again even after a number key has
        // switched weapons.
        switch (selMenuBtn)
        {
            case 0:
                tabanca.SetActive(true);
                otomatik.SetActive(false);
                bazookaObject.SetActive(false);
                lazer.SetActive(false);
                uziGun.SetActive(false);
                break;
            case 1:
                tabanca.SetActive(false);
                otomatik.SetActive(true);
                bazookaObject.SetActive(false);
                lazer.SetActive(false);
                uziGun.SetActive(false);
                break;
            case 2:
                tabanca.SetActive(false);
                otomatik.SetActive(false);
                bazookaObject.SetActive(true);
                lazer.SetActive(false);
                uziGun.SetActive(false);
                break;
            case 3:
                tabanca.SetActive(false);
                otomatik.SetActive(false);
                bazookaObject.SetActive(false);
                lazer.SetActive(true);
                uziGun.SetActive(false);
                break;
            case 4:
                tabanca.SetActive(false);
                otomatik.SetActive(false);
                bazookaObject.SetActive(false);
                lazer.SetActive(false);
                uziGun.SetActive(true);
                break;

            // Covers indices outside 0–4, which turn the pistol back on.
            default:
                tabanca.SetActive(true);
                otomatik.SetActive(false);
                bazookaObject.SetActive(false);
                lazer.SetActive(false);
                uziGun.SetActive(false);
                break;

        }
        // Input.GetKey is true on every frame the key is held, and if several keys are held the
        // last block, key 5, wins.
        if (Input.GetKey(KeyCode.Alpha1))
        {
            tabanca.SetActive(true);
            otomatik.SetActive(false);
            bazookaObject.SetActive(false);
            lazer.SetActive(false);
            uziGun.SetActive(false);
        }
        if (Input.GetKey(KeyCode.Alpha2))
        {
            tabanca.SetActive(false);
            otomatik.SetActive(true);
            bazookaObject.SetActive(false);
            lazer.SetActive(false);
            uziGun.SetActive(false);
        }
        if (Input.GetKey(KeyCode.Alpha3))
        {
            tabanca.SetActive(false);
            otomatik.SetActive(false);
            bazookaObject.SetActive(true);
            lazer.SetActive(false);
            uziGun.SetActive(false);
        }
        if (Input.GetKey(KeyCode.Alpha4))
        {
            tabanca.SetActive(false);
            otomatik.SetActive(false);
            bazookaObject.SetActive(false);
            lazer.SetActive(true);
            uziGun.SetActive(false);
        }
        if (Input.GetKey(KeyCode.Alpha5))
        {
            tabanca.SetActive(false);
            otomatik.SetActive(false);
            bazookaObject.SetActive(false);
            lazer.SetActive(false);
            uziGun.SetActive(true);
        }

        
	}
    void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024.0f, Screen.height / 768.0f, 1));
        // The grid has 5 columns across 320 virtual pixels, so each icon is 64 wide; it returns
        // the clicked index, or the current one if nothing was clicked.
        selMenuBtn = GUI.SelectionGrid(new Rect(352, 683, 320, 75),selMenuBtn , menuBtn, 5);
        GUI.Box(new Rect(212, 0, 600, 85), string.Empty);
    }
}
