/*
 * Finds what the mouse points at and sorts it by name. While canSelect is set, Update casts a ray
 * from the main camera through the cursor each frame. It stores the struck object and its
 * hierarchy root, then calls a fixed list of per-kind handlers in order. Each Return* predicate
 * tests whether the root's name contains one of its fixed substrings, usually a kind name with a
 * level suffix, and returns true on the first match. They read parentGameObject, so their answers
 * mean something only after Update has recorded a hit.
 */
using System;
using UnityEngine;

[Serializable]
public partial class SelectBuilding : MonoBehaviour
{
	public virtual void  Main()
	{
	}
	
	/// <summary>
	/// Gates all of Update; while false no raycast runs and the stored hit objects keep their last
	/// values.
	/// </summary>
	public bool canSelect;
	public System.Object plane;
	/// <summary>
	/// The object that owns the collider the ray struck, which may be a child inside a larger
	/// prefab.
	/// </summary>
	public GameObject thisGameObject;
	/// <summary>
	/// Root of thisGameObject's hierarchy; every Return* name test reads this, not the struck
	/// child.
	/// </summary>
	public GameObject parentGameObject;
	public Texture2D hm;
	public GameObject lastUsedParentGameObject;
	public bool selectedBuildings;
	public bool canMove;


	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		if (canSelect)
		{
			((HealthBar) GetComponent(typeof(HealthBar))).canCastSpell = false;
			RaycastHit hit;
			// Ray from the main camera through the cursor's screen position, so a camera tagged
			// MainCamera must exist.
			Ray cRay = Camera.main.ScreenPointToRay(Input.mousePosition);

			// The ray has infinite length, so the nearest collider anywhere along it is hit. With
			// no hit nothing below runs and the previous selection stays stored.
			if (Physics.Raycast(cRay,out hit, float.PositiveInfinity))
			{
				thisGameObject = hit.transform.gameObject;
				// transform.root climbs to the top of the hierarchy, so clicking a child mesh of
				// an object named "WellLevel2(Clone)" still yields that root name.
				parentGameObject = thisGameObject.transform.root.gameObject;
				if (hit.transform != null)
				{
					// All handlers run on every frame that has a hit, in this order, whatever the
					// earlier ones did.
					Tower();
					TowerDark();
					TowerForest();
					TowerDefence();
					OgrHouse();
					WhichHouse();
					Well();
					Fountain();
					Fence();
					GroundCata();
					ForesterHouse();
					WorkOutPlace();
					Prison();
					CowTrap();
					CowPukPukTrap();
					Scarecrow();
					Gallow();
					LowTrap();
					DoubleTower();
					ForestDeadlyTrap();
					OldArcher();
					Ogr();
					OrcGuard();
					TrollGuard();
					ShamanForester();
					ShamanSpirit();
					Warlord();
					DarkTorturer();
					CowAnimal();
					PigAnimal();
					SheepAnimal();
					GoatAnimal();
					ChickenAnimal();
					Invisiblus();
					Tree();
					}
					
			}
			
		}
		
	}
	
	public virtual bool ReturnTower()
	{
		// Contains is a case-sensitive substring test, so "TowerLevel3(Clone)" fails the first two
		// checks and matches the third. Once hit is true, every later check is skipped. Names such
		// as "TowerDarkLevel7" do not contain "TowerLevel" and fall outside this test.
		bool hit = parentGameObject.name.Contains("TowerLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("TowerLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("TowerLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("TowerLevel4");
		if (hit == false)
			hit =parentGameObject.name.Contains("TowerLevel5");
		if (hit == false)
			hit =parentGameObject.name.Contains("TowerLevel6");
		return hit;
	}
	
	public virtual bool ReturnOldArcher()
	{
		// Tests for "OrcArcher", not for the method's own name.
		bool hit = parentGameObject.name.Contains("OrcArcher");
		return hit;
	}
	
	public virtual bool ReturnOgr()
	{
		// Matches "OgrHammer", so objects named "OgrHouse..." are not caught here.
		bool hit = parentGameObject.name.Contains("OgrHammer");
		return hit;
	}
	
	public virtual bool ReturnOrcGuard()
	{
		bool hit =parentGameObject.name.Contains("OrcGuard");
		return hit;
	}
	
	public virtual bool ReturnTrollGuard()
	{
		bool hit =parentGameObject.name.Contains("TrollGuard");
		return hit ;
	}
	
	public virtual bool ReturnShamanForester()
	{
		bool hit =parentGameObject.name.Contains("ShamanForester");
		return hit ;
	}
	public virtual bool ReturnShamanSpirit()
	{
		bool hit =parentGameObject.name.Contains("ShamanSpirit");
		return hit ;
	}
	public virtual bool ReturnWarlord()
	{
		bool hit =parentGameObject.name.Contains("Warlord");
		return hit ;
	}
	public virtual bool ReturnDarkTorturer()
	{
		bool hit =parentGameObject.name.Contains("DarkTorturer");
		return hit ;
	}
	public virtual bool ReturnCowAnimal()
	{
		bool hit =parentGameObject.name.Contains("CowAnimal");
		return hit ;
	}
	public virtual bool ReturnPigAnimal()
	{
		bool hit =parentGameObject.name.Contains("PigAnimal");
		return hit ;
	}
	public virtual bool ReturnSheepAnimal()
	{
		bool hit =parentGameObject.name.Contains("SheepAnimal");
		return hit ;
	}
	public virtual bool ReturnGoatAnimal()
	{
		bool hit =parentGameObject.name.Contains("GoatAnimal");
		return hit ;
	}
	public virtual bool ReturnChickenAnimal()
	{
		bool hit =parentGameObject.name.Contains("ChickenAnimal");
		return hit ;
	}
	public virtual bool ReturnInvisiblus()
	{
		bool hit =parentGameObject.name.Contains("Invisiblus");
		return hit ;
	}
	public virtual bool ReturnTree()
	{
		// Any name containing "Tree" counts, for example "PineTree" or "TreeStump".
		bool hit =parentGameObject.name.Contains("Tree");
		return hit ;
	}
	public virtual bool ReturnDarkTower()
	{
		// The dark, defence and forest tower tests cover levels 7 to 10 only, each kind under its
		// own name prefix.
		bool hit = parentGameObject.name.Contains("TowerDarkLevel7");
	 	if (hit == false)
			hit = parentGameObject.name.Contains("TowerDarkLevel8");
		if (hit == false)
			hit =parentGameObject.name.Contains("TowerDarkLevel9");
		if (hit == false)
			hit =parentGameObject.name.Contains("TowerDarkLevel10");

		return hit;
	}
	public virtual bool ReturnDefenceTower()
	{
		bool hit = parentGameObject.name.Contains("TowerDefenceLevel7");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("TowerDefenceLevel8");
		if (hit == false)
			hit =parentGameObject.name.Contains("TowerDefenceLevel9");
		if (hit == false)
			hit =parentGameObject.name.Contains("TowerDefenceLevel10");
		return hit;
	}
	public virtual bool ReturnForestTower()
	{
		bool hit = parentGameObject.name.Contains("TowerForestLevel7");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("TowerForestLevel8");
		if (hit == false)
			hit =parentGameObject.name.Contains("TowerForestLevel9");
		if (hit == false)
			hit =parentGameObject.name.Contains("TowerForestLevel10");
		return hit;
	}
	public virtual bool ReturnWorkOutPlace()
	{
		// Four-level kinds such as this one stop at Level4, so a name with only
		// "WorkOutPlaceLevel5" returns false.
		bool hit = parentGameObject.name.Contains("WorkOutPlaceLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("WorkOutPlaceLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("WorkOutPlaceLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("WorkOutPlaceLevel4");
		return hit;
	}
	
	public virtual bool ReturnWell()
	{
		bool hit = parentGameObject.name.Contains("WellLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("WellLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("WellLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("WellLevel4");
		return hit;
	}
	public virtual bool ReturnCowTrap()
	{
		bool hit = parentGameObject.name.Contains("CowTrapLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("CowTrapLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("CowTrapLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("CowTrapLevel4");
		return hit;
	}
	public virtual bool ReturnForestDeadlyTrap()
	{
		bool hit = parentGameObject.name.Contains("ForestDeadlyTrapLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("ForestDeadlyTrapLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForestDeadlyTrapLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForestDeadlyTrapLevel4");
		return hit;
	}
	public virtual bool ReturnDoubleTower()
	{
		// Double towers use the shortened prefix "DoubleT".
		bool hit = parentGameObject.name.Contains("DoubleTLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("DoubleTLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("DoubleTLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("DoubleTLevel4");
		return hit;
	}
	public virtual bool ReturnCowPukPukTrap()
	{
		bool hit = parentGameObject.name.Contains("CowPukPukTrapLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("CowPukPukTrapLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("CowPukPukTrapLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("CowPukPukTrapLevel4");
		return hit;
	}
	public virtual bool ReturnScarecrow()
	{
		bool hit = parentGameObject.name.Contains("ScarecrowLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("ScarecrowLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("ScarecrowLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("ScarecrowLevel4");
		return hit;
	}
	public virtual bool ReturnGallow()
	{
		bool hit = parentGameObject.name.Contains("GallowLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("GallowLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("GallowLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("GallowLevel4");
		return hit;
	}
	public virtual bool ReturnLowTrap()
	{
		bool hit = parentGameObject.name.Contains("LowTrapLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("LowTrapLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("LowTrapLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("LowTrapLevel4");
		return hit;
	}
	public virtual bool ReturnFountain()
	{
		// Checks run for levels 1, 2, 4, 3. The result is an OR of substring tests, so the order
		// changes only how many tests run, not the answer.
		bool hit = parentGameObject.name.Contains("FountainLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("FountainLevel2");
		
		if (hit == false)
			hit = parentGameObject.name.Contains("FountainLevel4");
		if (hit == false)
			hit = parentGameObject.name.Contains("FountainLevel3");
		return hit;
	}
	public virtual bool ReturnPrison()
	{
		bool hit = parentGameObject.name.Contains("PrisonLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("PrisonLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("PrisonLevel4");
		if (hit == false)
			hit =parentGameObject.name.Contains("PrisonLevel3");
		return hit;
	}
	public virtual bool ReturnGroundCata()
	{
		// Six levels are tested in the order 1, 2, 4, 3, 6, 5, and any match gives true.
		bool hit = parentGameObject.name.Contains("GroundCataLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("GroundCataLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("GroundCataLevel4");
		if (hit == false)
			hit = parentGameObject.name.Contains("GroundCataLevel3");
		if (hit == false)
			hit = parentGameObject.name.Contains("GroundCataLevel6");
		if (hit == false)
			hit = parentGameObject.name.Contains("GroundCataLevel5");
		return hit;
	}
	public virtual bool ReturnOgrHouse()
	{
		// Level ten is spelled "OgrHouseLevelTen". A name with "OgrHouseLevel10" would already
		// match this first check, because it contains "OgrHouseLevel1".
		bool hit = parentGameObject.name.Contains("OgrHouseLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("OgrHouseLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("OgrHouseLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("OgrHouseLevel4");
		if (hit == false)
			hit =parentGameObject.name.Contains("OgrHouseLevel5");
		if (hit == false)
			hit =parentGameObject.name.Contains("OgrHouseLevel6");
		if (hit == false)
			hit =parentGameObject.name.Contains("OgrHouseLevel7");
		if (hit == false)
			hit =parentGameObject.name.Contains("OgrHouseLevel8");
		if (hit == false)
			hit =parentGameObject.name.Contains("OgrHouseLevel9");
		if (hit == false)
			hit =parentGameObject.name.Contains("OgrHouseLevelTen");
		return hit;
	}
	public virtual bool ReturnFence()
	{
		// A name containing "FenceLevel10" already matches here, since it contains "FenceLevel1";
		// the same holds for "WhichHouseLevel10" in the next method.
		bool hit = parentGameObject.name.Contains("FenceLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("FenceLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("FenceLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("FenceLevel4");
		if (hit == false)
			hit =parentGameObject.name.Contains("FenceLevel5");
		if (hit == false)
			hit =parentGameObject.name.Contains("FenceLevel6");
		if (hit == false)
			hit =parentGameObject.name.Contains("FenceLevel7");
		if (hit == false)
			hit =parentGameObject.name.Contains("FenceLevel8");
		if (hit == false)
			hit =parentGameObject.name.Contains("FenceLevel9");
		if (hit == false)
			hit =parentGameObject.name.Contains("FenceLevel10");
		return hit;
	}
	public virtual bool ReturnWhichHouse()
	{
		bool hit = parentGameObject.name.Contains("WhichHouseLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("WhichHouseLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("WhichHouseLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("WhichHouseLevel4");
		if (hit == false)
			hit =parentGameObject.name.Contains("WhichHouseLevel5");
		if (hit == false)
			hit =parentGameObject.name.Contains("WhichHouseLevel6");
		if (hit == false)
			hit =parentGameObject.name.Contains("WhichHouseLevel7");
		if (hit == false)
			hit =parentGameObject.name.Contains("WhichHouseLevel8");
		if (hit == false)
			hit =parentGameObject.name.Contains("WhichHouseLevel9");
		if (hit == false)
			hit =parentGameObject.name.Contains("WhichHouseLevel10");
		return hit;
	}
	public virtual bool ReturnForesterHouse()
	{
		// Levels 1 to 9 and "Ten" share one prefix. Level 11 comes in four variants that insert
		// Dark, Forest, Eco or Defence before "Level11", so none of them contains
		// "ForesterHouseLevel1" and each needs its own check.
		bool hit = parentGameObject.name.Contains("ForesterHouseLevel1");
	 
		if (hit == false)
			hit = parentGameObject.name.Contains("ForesterHouseLevel2");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseLevel3");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseLevel4");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseLevel5");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseLevel6");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseLevel7");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseLevel8");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseLevel9");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseLevelTen");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseDarkLevel11");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseForestLevel11");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseEcoLevel11");
		if (hit == false)
			hit =parentGameObject.name.Contains("ForesterHouseDefenceLevel11");
		return hit;
	}
}
