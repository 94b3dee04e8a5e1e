/*
 * Runs an automatic hitscan weapon and its ammo HUD, reading damage, fire interval and reserve
 * ammo from "silah 5" upgrade levels in PlayerPrefs. While the time scale is 1, Update reloads an
 * empty magazine from the reserve and bobs the sway transform. While Fire1 is held, it casts rays
 * from the main camera that send "Damage" to objects tagged "bocek". Reloading takes two delayed
 * steps: ReloadClear fills the magazine after 1 s, then RR allows firing again 0.5 s later.
 */
using UnityEngine;

public class UziWeapon : MonoBehaviour
{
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
		hasar = PlayerPrefs.GetInt("silah 5 damage level");
		// Higher levels shorten the time between shots: level 3 gives (7-3)/20 = 0.2 s, and level
		// 0 gives 0.35 s.
		rateDeger = (7-PlayerPrefs.GetInt("silah 5 rate level"))/20f;
		_ammo = 30 + (PlayerPrefs.GetInt("silah 5 capacity level")*30);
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
					// While Fire1 is held, the dry-fire click repeats every 0.5 s, after a first
					// wait of 0.2 s.
					_emtyRate -= Time.deltaTime;
					if (_emtyRate <= 0)
					{
						audio.PlayOneShot(_emtySes);
						_emtyRate = .5f;
						_muzzle.SetActive(false);
					}
				}
			}
		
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
                // The timer resets whether or not a round was fired, so the cadence holds while
                // the magazine is empty.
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
			_anim.animation.Stop();
		}
	}

	void ReloadClear()
	{
		_anim.SetBool ("reload", false);
		// The magazine is set, not topped up: a reserve of 45 gives 30 loaded and 15 left, and a
		// reserve of 12 gives 12 and 0.
		if (_ammo >= 30)
		{
			_sarjor = 30;
			_ammo -= 30;
		}
		
		else if (_ammo < 30 && _ammo > 0)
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
