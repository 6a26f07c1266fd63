using UnityEngine;

[System.Serializable()]
public class Status : MonoBehaviour
{
	public int level = 1;
	public int atk;		// literal "attack"	
	public int def;		// literal "defense" 
	public int matk;	// literal "magic attack" 
	public int mdef;	// literal "magic defense" 

	public int exp;	// literal "experiance"
	public int gold;
	public int wood;
	public int money;
	public int kristall;
	
	public int maxExp = 100;	// literal "max experiance"
	public int maxHealth = 100;	// literal "max health points"
	public int health = 100;	// literal "health points"
	public int maxMana = 100;
	public int mana = 100;
	
	public int statusPoint;		// status Points on levelUp holen... "status point"
	
	private bool dead = false;	// gestorben?
	public bool waslvlUp = false;
	
	public GameObject player;
	public Texture2D gameOverTexture;	
	
	public bool deathProve = false;
	public bool elite = false;
	
	[HideInInspector]
	public int addAtk;		// literal "additional attack"	
	[HideInInspector]
	public int addDef;		// literal "additional defense" 
	[HideInInspector]
	public int addMatk;		// literal "additional magic attack" 
	[HideInInspector]
	public int addMdef;		// literal "additional magic defense" 

	public Transform deathBody;
	public string alliancePlayerName = "Player";
	public bool isPlayerDead = false;
	//====================================================
	// START
	//====================================================
	public virtual void Start()
	{
		player = GameObject.Find(alliancePlayerName);
		
		// Saved values are loaded only when the saved health is above zero, so a dead or empty
		// save keeps the inspector defaults.
		if (name.Contains("Player") && GetComponent<CToJS>().healthC > 0)
		{
			level = GetComponent<CToJS>().levelC;				
			exp = GetComponent<CToJS>().expC;
			health = GetComponent<CToJS>().healthC;
			mana = GetComponent<CToJS>().manaC;
			
			gold = GetComponent<CToJS>().goldC;
			wood = GetComponent<CToJS>().woodC;
			money = GetComponent<CToJS>().moneyC;
			kristall = GetComponent<CToJS>().kristallC;
		}
	}
	//====================================================
	// ONDAMAGE
	//====================================================
	public virtual int OnDamage(int amount) // methode one time  //=================================================*********************
	{
		// Once dead, further hits deal nothing and cannot trigger Death() a second time.
		if (dead) return 0;
		
		// damage abziehen
		amount -= def;
		// vom equipment abziehen
		amount -= addDef;
		// mind 1punkt abziehen
		if (amount < 1) amount = 1;
		//===========================
		health -= amount;
		if (health <= 0) 
		{
			health = 0;
			// Disabling stops Update(), which otherwise would call Death() again on the same zero
			// health.
			enabled = false;
			dead = true;
			
			Death();
		}
		return amount;
	}
	//===================================================
	// ONMAGICDAMAGE
	//===================================================
	public int OnMagicDamage(int amount) // methode one time  //=================================================*********************
	{
		if (dead) return 0;
		
		// damage abziehen
		amount -= mdef;
		// vom equipment abziehen
		amount -= addMdef;
		// mind 1punkt abziehen
		if (amount < 1) amount = 1;
		//===========================
		health -= amount;
		if (health <= 0) 
		{
			health = 0;
			enabled = false;
			dead = true;
			
			Death();
		}
		return amount;
	}
	//===================================================
	// HEAL
	//===================================================
	public void Heal(int hp, int mp) // methode one time  //=================================================*********************
	{
		health += hp;
		if (health >= maxHealth) health = maxHealth;
		
		mana += mp;
		if (mana >= maxMana) mana = maxMana;
	}
	//===================================================
	// DEATH
	//===================================================
	public virtual void Death()
	{
		//=======WENN BEIM LIVING HOUSE DIE MAINMISSION HOCH GEZÄHLT WIRD========
		if (gameObject.name.Contains("Level") && gameObject.tag.Equals("Alliance") && !gameObject.name.Contains("OgrHouse") && !gameObject.name.Contains("Fence") )
		if(gameObject.name.Contains("House") || gameObject.name.Contains("Building") )
		#region buildings counter
		{
			player.GetComponent<MissionAdmin>().buildingsCounter = player.GetComponent<MissionAdmin>().buildingsCounter - 1;
		}
		#endregion
		
		// Fountains fall through the house check, so they are counted separately here.
		if (gameObject.name.Contains("Level") && gameObject.tag.Equals("Alliance") && gameObject.name.Contains("Fountain") )
		{
			player.GetComponent<MissionAdmin>().buildingsCounter = player.GetComponent<MissionAdmin>().buildingsCounter - 1;
		}
		
		if(gameObject.name.Contains("Fence") && tag.Equals("Alliance"))
		{
			player.GetComponent<MissionAdmin>().fencesCounter = player.GetComponent<MissionAdmin>().fencesCounter - 1;
		}
		//=======WENN BEIM PLAYER DIE MAINMISSION HOCH GEZÄHLT WIRD========
		if (gameObject.name.Equals(alliancePlayerName) && Application.loadedLevelName.Equals("MobaAI"))
		{
			GetComponent<CharScript>().switchAzazel = true;
		}
		#region statue of keeper counter
		else if(gameObject.name.Contains("WellLevel1")) // erste statue
		{
			player.GetComponent<BuildingManagement>().wellsCounter = player.GetComponent<BuildingManagement>().wellsCounter - 1;
			player.GetComponent<MissionAdmin>().maxKeepers = player.GetComponent<MissionAdmin>().maxKeepers - 1;
			player.GetComponent<MissionAdmin>().buildingsCounter = player.GetComponent<MissionAdmin>().buildingsCounter - 1;
			Destroy(gameObject);
			// Destroy only takes effect at the end of the frame, so the transform is still
			// readable for spawning the corpse.
			if (deathBody) Instantiate(deathBody, transform.position, transform.rotation);
		}
		else if (gameObject.name.Contains("WellLevel2")) // zweite statue
		{
			player.GetComponent<BuildingManagement>().wellsCounter = player.GetComponent<BuildingManagement>().wellsCounter - 1;
			player.GetComponent<MissionAdmin>().maxKeepers = player.GetComponent<MissionAdmin>().maxKeepers - 2;
			player.GetComponent<MissionAdmin>().buildingsCounter = player.GetComponent<MissionAdmin>().buildingsCounter - 1;
			Destroy(gameObject);
			if (deathBody) Instantiate(deathBody, transform.position, transform.rotation);
		}
		#endregion
		else if (gameObject.name.Contains("FountainLevel1"))  //  Fountain, ist die erste Häuser mission wird auch  HIER gezählt
		{
			player.GetComponent<MissionAdmin>().maxKeepers = player.GetComponent<MissionAdmin>().maxKeepers -1;
			Destroy(gameObject);
		}
		else if (gameObject.name.Contains("WhichHouseLevel") && !gameObject.name.Contains("1"))  // Houses,, ist die  zweite Häuser mission wird auch  HIER gezählt
		{
			player.GetComponent<MissionAdmin>().maxDeadShaman = player.GetComponent<MissionAdmin>().maxDeadShaman - 1;
			Destroy(gameObject);
		}
		// wenn die Forster als unterer beispiel gestorben ist accoun level soll -1
		#region forester house
		else if (gameObject.name.Contains("ForesterHouse")) 
		{
			// At level 1 nothing happens and the house is not destroyed.
			if(player.GetComponent<Status>().level >= 2)
			{
				player.GetComponent<Status>().level = player.GetComponent<Status>().level - 1;
				player.GetComponent<SaveDataInDatabase>().SaveGame(); // the saver is on the player, not on the house
				Destroy(gameObject);
			}
		}
		#endregion
		#region player is dead?
		//  hier wird ausgerechnet wie playerlevel konsequenz an player visavi
		else if (gameObject.name.Equals(alliancePlayerName))
		{
			//when the game goes over... level value of the player should -2 of the dead. for it when he obviously 
			//doesn't get periodically the prizes that he would like. But the level's consequence is just only about 
			//the main mission which is the main consequence who allows so as to us access the next cards.. 
			if(player.GetComponent<Status>().level >= 3) // if the level's value is 0 or negative value..., it just cannot minus.
			{
				player.GetComponent<Status>().level = player.GetComponent<Status>().level - 2;// if this sequence condition is true in accordance with the atmostnding condition ...
				player.GetComponent<Status>().health = player.GetComponent<Status>().maxHealth; 
				dead = false; enabled = true; // the player goes on and can be hurt again
				GetComponent<SaveDataInDatabase>().SaveGame();
				
			}	
		
			
		// Checked after the penalty, so a level dropping below 3 also leads straight into the
		// game-over reset.
		if (player.GetComponent<Status>().level < 3)
			{
				// das auf null stellen da der spieler verloren hat
			GetComponent<SaveDataInDatabase>().SaveFakeData();
			GetComponent<SaveDataInDatabase>().SaveFakeSecundaryData();
			player.GetComponent<Status>().health = player.GetComponent<Status>().maxHealth;
			dead = false; enabled = true; // the new game begins with a living player
				
			// Drawing outside OnGUI has no lasting effect; the scene load follows in the same
			// call.
			GUI.DrawTexture(new Rect(400,200, 1045, 143), gameOverTexture);
				Application.LoadLevel("MWFT2");
													
			}
		}
		#endregion
		#region NPC or any enemy is dead?
		else if (!gameObject.name.Equals(alliancePlayerName))		// if he isn't the player he will be destroyable
		{
			// Set before Destroy so other scripts can read it during the rest of this frame.
			deathProve = true; 														// for the exp.check 
			
			Destroy(gameObject);
			
			if (deathBody) Instantiate(deathBody, transform.position, transform.rotation);
			else print("This Object didn't assign the Death Body");
		}
		#endregion
	}
	//===================================================
	// GAINEXP
	//===================================================
	public void gainEXP(int gain)
	{
		exp = exp + gain;
		// Carries any overflow into the next level. Example: exp 90 of 100, gain 30 gives 20
		// carried into LevelUp.
		if (exp >= maxExp) // wenn die erfahrung mehr oder equal wird mit max erfahrung 
		{
			int expDiff = exp - maxExp;
			LevelUp(expDiff);
		}
	}
	//===================================================
	// GAINGOLD
	//===================================================
	public void gainGold(int gain)
	{
		gold = gold + gain;
	}
	//===================================================
	// GAINWOOD
	//===================================================
	public void gainWood(int gain)
	{
		wood = wood + gain;
	}
	//===================================================
	// GAINMONEY
	//===================================================
	public void gainMoney(int gain)
	{
		money = money + gain;
	}
	//===================================================
	// LEVELUP
	//===================================================
	public virtual void LevelUp(int remainingEXP) 
	{
		
		// Works together with gainEXP(0) so that one large gain can raise several levels through
		// recursion.
		exp = 0;
		exp += remainingEXP; // den  exp von dem levelup fehlen wir dazu exp werte
		
		level = level + 1; // Level + 1
		statusPoint += 5;
		// Int truncation: 100 becomes 125, then 156, then 195. maxHealth grows 100, 115, 132;
		// maxMana 100, 130, 169.
		maxExp = (int)(1.25f * maxExp); // max Exp für den Übergang vom level des spielers mit percemtige zum wachsen
		
		maxHealth = (int)(1.15f * maxHealth);
		maxMana = (int)(1.3f * maxMana);
		// A level-up fully restores health and mana.
		health = maxHealth;
		mana = maxMana;
		
		gainEXP(0); // max exp aus dem unteren block zur jetzigen exp von oberen blockwerten 
		
		waslvlUp = true;		
	}
	//===================================================
	// CALCULATSTATUS
	//===================================================
	public virtual void CalculateStatus() // berechnung von ausrüstung stats
	{
		// Adds onto the previous total, so each call stacks the base stats again instead of
		// recomputing them.
		addAtk += atk; // ausrüstung des items und das von das dallilev des spielers
		
		addMatk += matk; // ausrüstung des items und das von das dallilev des spielers
	}
	//===================================================
	// UPDATE
	//===================================================
	public virtual void Update() // hier wird sterben abgefragt 
	{
		// Catches health lowered directly rather than through OnDamage, such as by other scripts.
		if (health <= 0) 
		{
			health = 0;
			enabled = false;
			dead = true;
			
			Death();
		}
	}
	//===================================================
	// MAIN
	//===================================================
	public virtual void Main ()
	{
	}
}
