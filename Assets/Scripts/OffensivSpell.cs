/*
 * Double-tap casting of a spell fired from the caster: with HealthBar permission, an elapsed
 * reload and enough Status mana, a ray through the mouse position must hit an Enemy- or
 * Alliance-tagged collider. A projectile is then created at this object's position and pushed
 * toward the hit point. Fire sets canAttackAnimation and HealthBar.spellWasCasted. Update lets
 * Attack play Attack02 for half a second and lets SpellCastingBlender clear spellWasCasted after
 * reloadTime.
 */
using UnityEngine;
using System.Collections;

public class OffensivSpell : MonoBehaviour
{
	public Rigidbody projectile;
	public float initialSpeed = 60;
	public float reloadTime = 0.5f;
	public int manaCost;
	public float timerForIconBlender;
	public GameObject player;
	float lastShot = -10.0f;
	public AudioClip soundLightning;
	public bool canAttackAnimation;
	public string alliancePlayerName = "Player";
	
	
	
	public void Awake()
	{
		if(!player)
			player = GameObject.Find(alliancePlayerName);
	}
	
	
	public void Update ()
	{
		StartCoroutine(Attack());
		SpellCastingBlender();
	}
	
	
	
	
	
	public void Fire()
	{
		foreach(Touch touch in Input.touches)
		if(touch.tapCount == 2 && player.GetComponent<HealthBar>().canCastSpell && !(Time.time <= reloadTime + lastShot) && (player.GetComponent<Status>().mana >= manaCost))
		{
		    RaycastHit hit = new RaycastHit();; 
		    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		    if ( Physics.Raycast(ray, out hit, Mathf.Infinity)) 	
			if(hit.collider.gameObject.tag == "Enemy" || hit.collider.gameObject.tag == "Alliance")
			{
				canAttackAnimation = true;
				audio.PlayOneShot(soundLightning);
				player.GetComponent<HealthBar>().spellWasCasted = true;
				
				// The projectile starts at the caster and travels to the target, so the ignore
				// call below keeps it from striking the caster's own root collider on launch.
				Rigidbody instantiatedProjectile = Instantiate(projectile, transform.position, Quaternion.identity)  as Rigidbody;
				instantiatedProjectile.AddForce ((hit.point - this.transform.position) * initialSpeed);

				Physics.IgnoreCollision(instantiatedProjectile.collider, transform.root.collider);

				lastShot = Time.time;
				if(player.GetComponent<Status>().mana > 0)
					player.GetComponent<Status>().mana = player.GetComponent<Status>().mana - manaCost;
				else if(player.GetComponent<Status>().mana == 0)
					player.GetComponent<Status>().mana = 1;
			}
		}
	}
	
	
	
	public IEnumerator Attack() //Attack is using the animation from Player
	{
	    if (canAttackAnimation)
		{
			player.animation.Play("Attack02");
			// The flag stays set for the half second, so Update keeps this branch active until the
			// wait ends.
			yield return new WaitForSeconds(0.5f);

	  		canAttackAnimation = false;
		}
	}
	
	
	
	
	
	public void SpellCastingBlender() //this is used to blend between icons when spell is being casted
	{
		if(player.GetComponent<HealthBar>().spellWasCasted == true)
		{
			timerForIconBlender = timerForIconBlender + Time.deltaTime;
			// With reloadTime 0.5 at 60 frames per second, the flag clears after about 30 frames,
			// which also resets the timer for the next cast.
			if (timerForIconBlender >= reloadTime)
			{
				player.GetComponent<HealthBar>().spellWasCasted = false;
				timerForIconBlender = 0;
			}
		}
	}
}
