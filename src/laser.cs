/*
 * Runs a hitscan weapon with a 20-round magazine and no reload delay, sound or animation; damage,
 * fire interval and reserve come from "silah 4" levels in PlayerPrefs. While the time scale is 1,
 * Update refills an empty magazine and bobs the sway transform. While Fire1 is held, it casts
 * 50-unit rays from the main camera that send "Damage" to "bocek"-tagged objects.
 */
using UnityEngine;

public class laser : MonoBehaviour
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
		hasar = PlayerPrefs.GetInt("silah 4 damage level");
		rateDeger = (7-PlayerPrefs.GetInt("silah 4 rate level"))/20f;
		// Capacity level 2 starts with 20 + 60 = 80 rounds in reserve.
		_ammo = 20 + (PlayerPrefs.GetInt("silah 4 capacity level")*30);
	}

	void Update () 
	{	
		if (Time.timeScale == 1)
		{
			if (_sarjor <= 0 && _reload == true)
			{
				if (_ammo > 0)
				{
					// _reload stays false until ReloadClear and then RR run through Invoke, so
					// firing is blocked meanwhile.
					_reload = false;
					
					Invoke("ReloadClear",0f);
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
		
		_nefes += Time.deltaTime * 5;
		float Ypos1 = Mathf.Sin (_nefes)/10000;
		
		Vector3 kordinat = new Vector3 (0, Ypos1, 0);
		swayTransform.Translate(kordinat);
		
		if (CFInput.GetButton ("Fire1") && _reload == true)
		{	
			_anim.SetBool ("fire", true);
            
            _fireRate -= Time.deltaTime;
            // At most one round is fired per elapsed interval; with rateDeger at 0.25 that is four
            // rounds a second.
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
			_anim.animation.Stop();
		}
	}
	
	void ReloadClear()
	{
		// A reserve of 25 gives 20 loaded and 5 left; a reserve of 7 gives 7 and 0.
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
		Invoke ("RR", 0f);
	}
	void RR()
	{
		_reload = true;
	}

}
