/*
 * Controls a rocket launcher while game time runs at normal speed. It reloads an empty magazine
 * from the reserve and bobs the weapon root. On a Fire1 press with rounds loaded, it spends one
 * round, flashes the muzzle and launches a rocket rigidbody along the camera's forward direction.
 * Reloading runs through two timed callbacks: ReloadClear moves up to 10 rounds from _ammo into
 * _sarjor, then RR lets firing resume.
 */
using UnityEngine;

public class BazookaWeapon : MonoBehaviour
{
    public Animator _anim;
    public Transform weaponRoot;
    float _nefes = 0;
    public GameObject _muzzle;
    public AudioClip _shootSes;
    public AudioClip _reloadSes;
    /// <summary>
    /// Rounds in the magazine; it starts at 0, so the first normal-speed Update begins a reload.
    /// </summary>
    int _sarjor;
    public GUISkin mySkin;
    int _ammo = 10;
    float _fireRate = 0.1f;
    bool _reload = true;
    bool _canShoot = true;
    public Rigidbody _rocket;
    public Transform _point;

  
    /// <summary>
    /// Adds two rockets to the reserve.
    /// </summary>
    void ammoArttir()
    {
        _ammo = _ammo + 2;
    }

    void OnGUI()
    {
        GUI.skin = mySkin;
        // Lays the GUI out on a virtual 1024x768 screen; on a 2048x1536 screen the label at (412,
        // 620) lands at (824, 1240).
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024.0f, Screen.height / 768.0f, 1));
        GUI.Label(new Rect(412, 620, 200, 50), _sarjor + "/" + _ammo.ToString());
    }

    void Start()
    {
        _muzzle.SetActive(false);
    }

    void Update()
    {
        if (Time.timeScale == 1f)
        {
            if (_sarjor <= 0 && _reload && _ammo > 0)
            {
                audio.PlayOneShot(_reloadSes);
                // Clearing _reload stops this branch from running again and blocks the Fire1
                // branch until RR sets it back.
                _reload = false;
                _canShoot = false;
                _anim.SetBool("Reload", true);
                _anim.SetBool("Fire", false);
                Invoke("ReloadClear", 0.26f);
            }

            // The phase advances 5 radians per second, and each frame translates the root by at
            // most 0.0001 units up or down.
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
                        // Hides the muzzle flash 0.2 seconds after the shot.
                        Invoke("muzzle", 0.2f);


                        Vector3 fwd = Camera.main.transform.TransformDirection(Vector3.forward);
                       
                            Rigidbody bulletInstantiate;
                            // The rocket spawns at _point with no rotation and gets a one-off
                            // impulse of 50 along the camera's forward direction.
                            bulletInstantiate = Instantiate(_rocket, _point.position, Quaternion.identity) as Rigidbody;
                            bulletInstantiate.AddForce(fwd * 50, ForceMode.Impulse);
                        
                    }

                    _fireRate = 0f;

                }





            }
            else if (!CFInput.GetButton("Fire2"))
            {
                _anim.SetBool("Fire", false);
            }
        }
        else
        {
            // Stops the legacy Animation component on the animator's object whenever the time
            // scale is not 1.
            _anim.animation.Stop();
        }
        
    }

    void muzzle()
    {
        _muzzle.SetActive(false);
    }

    void ReloadClear()
    {
        _anim.SetBool("Reload", false);
        // Replaces the magazine rather than adding to it, since this only runs once _sarjor is 0;
        // with 14 in reserve you get 10 loaded and 4 left, then 4 loaded and 0 left.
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
        // Firing returns 0.8 seconds later, about 1.06 seconds after the reload began.
        Invoke("RR", 0.8f);
    }
    void RR()
    {
        _reload = true;
        _canShoot = true;
    }
}
