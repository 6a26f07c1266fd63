/*
 * Casts a projectile spell at whatever the mouse cursor points to, when Fire is started as a
 * coroutine. Fire checks the player's HealthBar and Status components, the reload timer and a busy
 * flag, then raycasts from the main camera. For an Enemy or Alliance-tagged hit it plays the
 * attack animation for half a second, then spawns and launches the projectile. Update advances the
 * timer every frame and plays the animation while castSpell is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OffensiveSpellTroll : MonoBehaviour {
	
	public Rigidbody 			projectile;
	public float 				initialSpeed;
	public int 					reloadTime;
	public float 				reloadTimeMax;
	public int 					manaCost;
	public bool 				canCastTrollSpell;
	public bool 				canCastTrollSpell2;
	private float 				lastShot;
	public GameObject 			player;
	public AudioClip			soundLightning;
	public bool 				castSpell;
	
	// Constructor
	public OffensiveSpellTroll () {
		
		initialSpeed = 60;
		reloadTime = 1;
		canCastTrollSpell = true;
		canCastTrollSpell2 = true;
		lastShot = -10.0f;
	}
	
	// Awake
	public virtual void  Awake () {
		
		if( !player ) player = GameObject.Find("Player");
	}

	// Update
	public virtual void  Update () {
        // Seconds since the last cast attempt. Fire resets it to 0 and exits early while it is at
        // most reloadTime, so with reloadTime 1 a call made 0.8 s after a cast does nothing.
        reloadTimeMax += Time.deltaTime;
		if (castSpell)
			player.animation.Play("Attack02");
	}
	
	// Fire
	public virtual IEnumerator  Fire () {
		
		if( ((HealthBar)player.GetComponent( typeof(HealthBar) )).canCastSpell )	{
			
			if( reloadTimeMax <= reloadTime ) {
				
				yield break;
			}
			
			if( ((Status)player.GetComponent( typeof(Status) )).mana >= manaCost ) {
				
				if( canCastTrollSpell ) {
					
					// Kept false across the half-second wait, so a second Fire run started
					// meanwhile skips the whole cast block.
					canCastTrollSpell = false;
					
					RaycastHit hit;
					Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
					
					if( Physics.Raycast( ray, out hit, Mathf.Infinity ) ) {
						
						if( hit.collider.gameObject.tag == "Enemy" || ( hit.collider.gameObject.tag == "Alliance" && canCastTrollSpell2 ) ) {
							
							canCastTrollSpell2 = false;
							
							castSpell = true;
							yield return new WaitForSeconds(.5f);
							castSpell = false;
							audio.PlayOneShot(soundLightning);
							Rigidbody instantiatedProjectile = (Rigidbody)Instantiate( projectile, transform.position, Quaternion.identity );
							// Force grows with distance: a hit 10 units away with initialSpeed 60
							// gives a force of magnitude 600.
							instantiatedProjectile.AddForce((hit.point - transform.position) * initialSpeed);
							
							Physics.IgnoreCollision( instantiatedProjectile.collider, transform.root.collider );
							
							lastShot = Time.time;
							
							if( ((Status)player.GetComponent( typeof(Status) )).mana > 0 ) {
								
								((Status)player.GetComponent( typeof(Status) )).mana -= manaCost;
							}
							else if( ((Status)player.GetComponent( typeof(Status) )).mana == 0  ) {
								
								((Status)player.GetComponent( typeof(Status) )).mana = 1;
							}
							
							reloadTimeMax = 0;
							canCastTrollSpell2 = true;
						}
					}
					
					reloadTimeMax = 0;
					canCastTrollSpell = true;
				}
			}
		}
	}
}
