using UnityEngine;

/// <summary>
/// Controls a pistol that hits instantly. In Start it reads its damage and reserve ammo from
/// PlayerPrefs. On a Fire1 press with rounds loaded, it spends one and casts a 50-unit ray along
/// the camera's forward direction, sending Damage with hasar up the hierarchy of any hit collider
/// tagged "bocek". When the magazine is empty, ReloadClear refills it after 1.5 seconds and RR
/// allows firing 0.8 seconds after that.
/// </summary>
public class Tabanca : MonoBehaviour
{
    public Animator _anim;
    public Transform weaponRoot;
    float _nefes = 0;
    public GameObject _muzzle;
    public AudioClip _shootSes;
    public AudioClip _reloadSes;
    int _sarjor;
    public GUISkin mySkin;
    int _ammo = 210;
    float _fireRate = 0.01f;
    bool _reload = true;
    bool _canShoot = true;
    int hasar = 1;
  


    /// <summary>
    /// Adds 20 rounds to the reserve.
    /// </summary>
    void ammoArttir()
    {
        _ammo = _ammo + 20;
    }

    void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024.0f, Screen.height / 768.0f, 1));
        GUI.Label(new Rect(412, 620, 200, 50), _sarjor + "/" + _ammo.ToString());
    }

    void Start()
    {
        _muzzle.SetActive(false);

        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved level the damage is 0.
        hasar = PlayerPrefs.GetInt("silah 1 damage level");
        // Overrides the 210 initializer; a saved capacity level of 2 gives 100 + 60 = 160 reserve
        // rounds.
        _ammo =100+ PlayerPrefs.GetInt("silah 1 capacity level") *30;
      
      
    }

    void Update()
    {
        if (Time.timeScale == 1f)
        {
            if (_sarjor <= 0 && _reload && _ammo > 0)
            {
                audio.PlayOneShot(_reloadSes);
                _reload = false;
                _canShoot = false;
                _anim.SetBool("Reload", true);
                _anim.SetBool("Fire", false);
                // Together with RR's 0.8-second delay, the pistol can't fire for about 2.3
                // seconds.
                Invoke("ReloadClear", 1.5f);
            }

            _nefes += Time.deltaTime * 5;
            float sinus = Mathf.Sin(_nefes) / (10000);
            Vector3 nefes = new Vector3(0, sinus, 0);
            weaponRoot.Translate(nefes);



            if (CFInput.GetButtonDown("Fire1") && _reload)
            {
                _anim.SetBool("Fire", true);
                _fireRate = 0f;
                if (_fireRate <= 0f)
                {

                    if (_sarjor > 0)
                    {
                        _sarjor--;
                        _muzzle.SetActive(true);
                        audio.PlayOneShot(_shootSes);



                        Vector3 fwd = Camera.main.transform.TransformDirection(Vector3.forward);
                        RaycastHit hit;
                        if (Physics.Raycast(Camera.main.transform.position, fwd, out hit, 50))
                        {

                            
                            if (hit.collider.gameObject.tag == "bocek")
                            {
                               
                                // SendMessageUpwards calls Damage(int) on the hit object and its
                                // parents, for example bocukAI.Damage, so damage reaches enemies
                                // whose collider is on a child.
                                hit.collider.SendMessageUpwards("Damage", hasar);
                            }
                            
                        }
                    }

                    _fireRate = 0f;

                }

                


            }
            else if (!CFInput.GetButton("Fire2"))
            {
                _anim.SetBool("Fire", false);
                // The muzzle flash stays on from the shot until Fire1 is released while Fire2 is
                // not held.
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
        _anim.SetBool("Reload", false);
        // A reserve of 25 loads 10, then 10, then the last 5.
        if (_ammo >= 10)
        {
            _sarjor = 10;
            _ammo -= 10;
        }
        else if (_ammo < 10 && _ammo > 0)
        {
            _sarjor = _ammo;
            _ammo -= _ammo;
        }
        Invoke("RR", 0.8f);
    }
    void RR()
    {
        _reload = true;
        _canShoot = true;
    }
}
