/*
 * Drives an enemy that chases and fires at a target. Each frame it checks whether it faces the
 * target, toggles the muzzle renderer, sets the walking animation from agent speed, and casts a
 * ray toward the target to spot the player. Once it has seen the player, it keeps chasing.
 */
using UnityEngine;

public class yapayZeki : MonoBehaviour {
    public NavMeshAgent _nav;
    public Transform _target;
    /// <summary>
    /// Set when the ray first hits the player and never cleared, so the chase continues after sight
    /// is lost.
    /// </summary>
    private bool _lock = false;
    public Transform _raycaster;
    private Animator anim;
    public MeshRenderer muzzle;
    private bool _canShoot = false;
    private bool _inRange = false;
    private float _mesafe = 0f;

    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update () {
        CheckTarget();
        // Shoot runs before this frame's raycast, so it uses _inRange from the previous frame.
        Shoot();
        _mesafe = Vector3.Distance(transform.position, _target.position);

        if (_nav.velocity.magnitude > 0)
        {
            anim.SetBool("yuru", true);
        }
        else
        {
            anim.SetBool("yuru", false);
        }

        if (_lock)
        {
            // Within 8 units the destination is no longer updated and keeps its last value.
            if (_mesafe >= 8)
            {
                _nav.destination = _target.position;
            }
        }

        _raycaster.LookAt(_target);
        RaycastHit hit;
        Vector3 fwd = _raycaster.TransformDirection(Vector3.forward);

        // If the ray hits nothing within 100 units, _inRange keeps its earlier value.
        if (Physics.Raycast(_raycaster.position, fwd, out hit, 100f))
        {

            if (hit.collider.gameObject.tag == "Player")
            { _lock = true;
                _inRange = true;
            }
            else { _inRange = false; }
        }
  
	}

    void CheckTarget()
    {
        Vector3 direction = _target.position - transform.position;
        Vector3 enemydir = transform.forward;
         
        float angle = Vector3.Angle(direction, enemydir);
        // The angle runs from 0 to 180, so this accepts a target up to 40 degrees to either side
        // of forward.
        if (angle < 40)
        {
            _canShoot = true;
        }
        else
        {
            _canShoot = false;
        }
    }

    void Shoot()
    {
        if (_canShoot && _inRange) {
            muzzle.enabled = true;
        }
        else
        {
            muzzle.enabled = false;
        }
        
    }
}
