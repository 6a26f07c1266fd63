/*
 * Gives a level 2 or level 3 fountain one extra wild animal. Update counts time while the object's
 * name contains FountainLevel2 or FountainLevel3. After timeToSummonAnimal seconds it raises
 * canSummonNewAnimal, and the same Update consumes that flag by calling SummonAnimal. SummonAnimal
 * spawns one of five animal prefabs at a small random offset, and isNewAnimalSummoned latches so
 * the countdown runs once per instance.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class Fountain : MonoBehaviour {
	public bool isNewFountain;
	/// <summary>
	/// Set when the countdown completes and not cleared here, which stops any further countdown for
	/// this instance.
	/// </summary>
	public bool isNewAnimalSummoned;
	public bool canSummonNewAnimal;
	public float countdownToSummonNewAnimal;
	public float timeToSummonAnimal;
	public float randomNumber;
	
	public GameObject projectileBoar;
	public GameObject projectileBrownBear;
	public GameObject projectileWhiteBear;
	public GameObject projectileGreyWolf;
	public GameObject projectileDarkWolf;
	
	private Vector3 objectBoarVector;
	private Vector3 objectBrownBearVector;
	private Vector3 objectWhiteBearVector;
	private Vector3 objectDarkWolfVector;
	private Vector3 objectGreyWolfVector;
	
	/// <summary>
	/// These are construction-time defaults; values saved on the component in a scene or prefab
	/// replace them on load.
	/// </summary>
	public Fountain () {
		isNewFountain = true;
		timeToSummonAnimal = 15;
	}

	public virtual void Start () {
		
	}
	

	/// <summary>
	/// Because &amp;&amp; binds tighter than ||, the test reads as not yet summoned and the name
	/// contains FountainLevel2 or FountainLevel3.
	/// </summary>
	public virtual void Update () {
		//Add an animal once after n sec if this is a level 2 or level 3 fountain
		if(isNewAnimalSummoned == false && transform.name.Contains ("FountainLevel2") || isNewAnimalSummoned == false && transform.name.Contains ("FountainLevel3")) {
			// With the default of 15, this fires on the first frame at or past 15 seconds.
			countdownToSummonNewAnimal += Time.deltaTime;
			if(countdownToSummonNewAnimal >= timeToSummonAnimal) {
				canSummonNewAnimal = true;
				isNewAnimalSummoned = true;
				countdownToSummonNewAnimal = 0;
			}
		}
		
		if(canSummonNewAnimal) {
			canSummonNewAnimal = false;
			SummonAnimal ();
		}
	}
	
	public virtual void SummonAnimal () {
		// The int overload excludes its maximum, giving 1 to 5, so each branch matches one value:
		// 1 boar, 2 brown bear, 3 white bear, 4 dark wolf, 5 grey wolf.
		randomNumber = Random.Range (1,6);
		
		// These are two independent whole-number offsets from 0 to 3.
		int randomfloatpos = Mathf.FloorToInt(Random.Range (0,4));
		int randomfloatpos2 = Mathf.FloorToInt(Random.Range (0,4));
	
		if(randomNumber <= 1) {
			// Level 2 offsets toward −x/+z and level 3 toward +x/−z; for example, level 2 at (10,
			// 0, 10) with offsets 2 and 1 spawns at (8, 0, 11).
			if(transform.name.Contains ("FountainLevel2")) 
				objectBoarVector = new Vector3(transform.position.x - randomfloatpos, transform.position.y, transform.position.z + randomfloatpos2);
			else if (transform.name.Contains ("FountainLevel3"))
				objectBoarVector = new Vector3(transform.position.x + randomfloatpos, transform.position.y, transform.position.z - randomfloatpos2);
			Instantiate (projectileBoar, objectBoarVector, transform.rotation);
		}else if(randomNumber <= 2 && randomNumber > 1) {
			if(transform.name.Contains ("FountainLevel2")) 
				objectBrownBearVector = new Vector3(transform.position.x - randomfloatpos, transform.position.y, transform.position.z + randomfloatpos2);
			else if (transform.name.Contains ("FountainLevel3"))
				objectBrownBearVector = new Vector3(transform.position.x + randomfloatpos, transform.position.y, transform.position.z - randomfloatpos2);
			Instantiate (projectileBrownBear, objectBrownBearVector, transform.rotation);
		}else if(randomNumber <= 3 && randomNumber > 2) {
			if(transform.name.Contains ("FountainLevel2")) 
				objectWhiteBearVector = new Vector3(transform.position.x - randomfloatpos, transform.position.y, transform.position.z + randomfloatpos2);
			else if (transform.name.Contains ("FountainLevel3"))
				objectWhiteBearVector = new Vector3(transform.position.x + randomfloatpos, transform.position.y, transform.position.z - randomfloatpos2);
			Instantiate (projectileWhiteBear, objectWhiteBearVector, transform.rotation);
		}else if(randomNumber <= 4 && randomNumber > 3) {
			if(transform.name.Contains ("FountainLevel2")) 
				objectDarkWolfVector = new Vector3(transform.position.x - randomfloatpos, transform.position.y, transform.position.z + randomfloatpos2);
			else if (transform.name.Contains ("FountainLevel3"))
				objectDarkWolfVector = new Vector3(transform.position.x + randomfloatpos, transform.position.y, transform.position.z - randomfloatpos2);
			Instantiate (projectileDarkWolf, objectDarkWolfVector, transform.rotation);
		}else if(randomNumber <= 5 && randomNumber > 4) {
			if(transform.name.Contains ("FountainLevel2")) 
				objectGreyWolfVector = new Vector3(transform.position.x - randomfloatpos, transform.position.y, transform.position.z + randomfloatpos2);
			else if (transform.name.Contains ("FountainLevel3"))
				objectGreyWolfVector = new Vector3(transform.position.x + randomfloatpos, transform.position.y, transform.position.z - randomfloatpos2);
			Instantiate (projectileGreyWolf, objectGreyWolfVector, transform.rotation);
		}
	}
	
	public virtual void Main () {
		
	}
}
