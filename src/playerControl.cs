/*
 * Runs the "silah 2" hitscan weapon and its ammo HUD; upgrade levels in PlayerPrefs set damage,
 * fire interval and starting reserve (50 plus 30 per level). While the time scale is 1, Update
 * reloads an empty magazine of up to 20 and bobs the sway transform. While Fire1 is held, it casts
 * rays from the main camera that send "Damage" to "bocek"-tagged objects. A reload plays its sound
 * and animation, fills the magazine after 1 s, and allows firing 0.5 s later.
 */
using UnityEngine;

public class playerControl : MonoBehaviour {
	public Animator _anim;
	public Transform swayTransform;
	float _nefes;
	float _emtyRate = .2f;
	float _footTime = .2f;
	int _ammo = 100;
	float _fireRate = .01f;
	public GameObject _muzzle;
	public AudioClip _shootSes,_reloadSes,_emtySes;
	bool _reload = true;
	int _sarjor;
	int hasar = 1;
	float rateDeger;
	
	public GUISkin mySkin;
	
	void ammoArttir()
	{
		// Reached by message: gameManager sends it for ammo crate pickups and shop purchases.
		_ammo = _ammo + 10;
	}
	
	void OnGUI ()
	{
		GUI.skin = mySkin;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width/1024f,Screen.height/768f, 1));
		GUI.Label(new Rect(412,620,200,50),_sarjor+"/"+_ammo);
	}
	
	void Start () 
	{
		_muzzle.SetActive(false);
		hasar = PlayerPrefs.GetInt("silah 2 damage level");
		rateDeger = (7-PlayerPrefs.GetInt("silah 2 rate level"))/20f;
		_ammo = 50 + (PlayerPrefs.GetInt("silah 2 capacity level")*30);
	}

	void Update () 
	{	
		if (Time.timeScale == 1)
		{
			if (_sarjor <= 0 && _reload == true)
			{
				if (_ammo > 0)
				{
					audio.PlayOneShot(_reloadSes);
					_reload = false;
					_anim.SetBool ("reload", true);
					
					Invoke("ReloadClear",1f);
				}
				else if (CFInput.GetButton ("Fire1"))
				{
					_emtyRate -= Time.deltaTime;
					if (_emtyRate <= 0)
					{
						audio.PlayOneShot(_emtySes);
						_emtyRate = .5f;
						_muzzle.SetActive(false);
					}
				}
			}
		
		// The sway moves by a tiny sine-varying step each frame, so the weapon rocks up and down.
		_nefes += Time.deltaTime * 5;
		float Ypos1 = Mathf.Sin (_nefes)/10000;
		
		Vector3 kordinat = new Vector3 (0, Ypos1, 0);
		swayTransform.Translate(kordinat);
		
		if (CFInput.GetButton ("Fire1") && _reload == true)
		{	
			_anim.SetBool ("fire", true);
            
            _fireRate -= Time.deltaTime;
            if (_fireRate <= 0)
            {
                if (_sarjor > 0)
                {
                    _sarjor--;
                    _muzzle.SetActive(true);
                    audio.PlayOneShot(_shootSes);
					Vector3 ileri = Camera.main.transform.TransformDirection (Vector3.forward);
					RaycastHit hit;
					if (Physics.Raycast (Camera.main.transform.position, ileri, out hit, 50)) 
					{
						if (hit.collider.gameObject.tag == "bocek") 
						{
							hit.collider.SendMessageUpwards ("Damage", hasar);
						}
					}
                }
                _fireRate = rateDeger;
            }
		}
		else 
		{
			_anim.SetBool ("fire", false);
			_muzzle.SetActive(false);
		}
		}
		else
		{
			// When paused (time scale not 1), the legacy animation on the animator's object is
			// stopped and no input is read.
			_anim.animation.Stop();
		}
	}

	void ReloadClear()
	{
		_anim.SetBool ("reload", false);
		if (_ammo >= 20)
		{
			_sarjor = 20;
			_ammo -= 20;
		}
		
		else if (_ammo < 20 && _ammo > 0)
		{
			_sarjor = _ammo;
			_ammo -= _ammo;
		}
		Invoke ("RR", .5f);
	}
	void RR()
	{
		_reload = true;
	}

}
