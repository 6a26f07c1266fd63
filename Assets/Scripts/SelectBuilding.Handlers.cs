using System;
using UnityEngine;

public partial class SelectBuilding
{
	/// <summary>
	/// The upgrade icon turns selecting on and off.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / 1920f, Screen.height / 1080f, 1));
		if (GUI.Button(new Rect(240, 1020, 48, 48), hm)) canSelect = !canSelect;
	}

	/// <summary>
	/// True on a left click on the kind while no panel is open. It marks the selection, which the
	/// panel's close and upgrade buttons clear, so the first matching handler wins.
	/// </summary>
	public virtual bool Clicked(bool kind)
	{
		if (!kind || selectedBuildings || !Input.GetMouseButtonDown(0)) return false;
		lastUsedParentGameObject = parentGameObject;
		return selectedBuildings = true;
	}

	// Each handler opens the panel of the Upgrade script on the clicked root object.
	public virtual void Tower()
	{
		if (Clicked(ReturnTower())) parentGameObject.GetComponent<UpgradeForestTower>().canUpgradeTower = true;
	}
	public virtual void TowerDark()
	{
		if (Clicked(ReturnDarkTower())) parentGameObject.GetComponent<UpgradeDarkTower>().canUpgradeDarkTower = true;
	}
	public virtual void TowerForest()
	{
		if (Clicked(ReturnForestTower())) parentGameObject.GetComponent<UpgradeTower>().canUpgradeForestTower = true;
	}
	public virtual void TowerDefence()
	{
		if (Clicked(ReturnDefenceTower())) parentGameObject.GetComponent<UpgradeDefenceTower>().canUpgradeDefenceTower = true;
	}
	public virtual void OgrHouse()
	{
		if (Clicked(ReturnOgrHouse())) parentGameObject.GetComponent<UpgradeOgrHouse>().canUpgradeOgrHouse = true;
	}
	public virtual void WhichHouse()
	{
		if (Clicked(ReturnWhichHouse())) parentGameObject.GetComponent<UpgradeWhichHouse>().canUpgradeWhichHouse = true;
	}
	public virtual void Well()
	{
		if (Clicked(ReturnWell())) parentGameObject.GetComponent<UpgradeWell>().canUpgradeWell = true;
	}
	public virtual void Fountain()
	{
		if (Clicked(ReturnFountain())) parentGameObject.GetComponent<UpgradeFountain>().canUpgradeFountain = true;
	}
	public virtual void Fence()
	{
		if (Clicked(ReturnFence())) parentGameObject.GetComponent<UpgradeFence>().canUpgradeFence = true;
	}
	public virtual void GroundCata()
	{
		if (Clicked(ReturnGroundCata())) parentGameObject.GetComponent<UpgradeGroundCata>().canUpgradeGroundCata = true;
	}
	public virtual void ForesterHouse()
	{
		if (Clicked(ReturnForesterHouse())) parentGameObject.GetComponent<UpgradeForesterHouse>().canUpgradeForesterHouse = true;
	}
	public virtual void WorkOutPlace()
	{
		if (Clicked(ReturnWorkOutPlace())) parentGameObject.GetComponent<UpgradeWorkOutPlace>().canUpgradeWorkOutPlace = true;
	}
	public virtual void Prison()
	{
		if (Clicked(ReturnPrison())) parentGameObject.GetComponent<UpgradePrison>().canUpgradePrison = true;
	}
	public virtual void CowTrap()
	{
		if (Clicked(ReturnCowTrap())) parentGameObject.GetComponent<UpgradeCowTrap>().canUpgradeCowTrap = true;
	}
	public virtual void CowPukPukTrap()
	{
		if (Clicked(ReturnCowPukPukTrap())) parentGameObject.GetComponent<UpgradeCowPukPukTrap>().canUpgradeCowTrap = true;
	}
	public virtual void Scarecrow()
	{
		if (Clicked(ReturnScarecrow())) parentGameObject.GetComponent<UpgradeScarecrow>().canUpgradeScarecrow = true;
	}
	public virtual void Gallow()
	{
		if (Clicked(ReturnGallow())) parentGameObject.GetComponent<UpgradeGallow>().canUpgradeGallow = true;
	}
	public virtual void LowTrap()
	{
		if (Clicked(ReturnLowTrap())) parentGameObject.GetComponent<UpgradeLowTrap>().canUpgradeLowTrap = true;
	}
	public virtual void DoubleTower()
	{
		if (Clicked(ReturnDoubleTower())) parentGameObject.GetComponent<UpgradeDoubleTower>().canUpgradeDoubleTower = true;
	}
	public virtual void OldArcher()
	{
		if (Clicked(ReturnOldArcher())) parentGameObject.GetComponent<UpgradeOldArcher>().canUpgradeOldArcher = true;
	}
	public virtual void Ogr()
	{
		if (Clicked(ReturnOgr())) parentGameObject.GetComponent<UpgradeOgr>().canUpgradeOgr = true;
	}
	public virtual void OrcGuard()
	{
		if (Clicked(ReturnOrcGuard())) parentGameObject.GetComponent<UpgradeOrcGuard>().canUpgradeOrcGuard = true;
	}
	public virtual void TrollGuard()
	{
		if (Clicked(ReturnTrollGuard())) parentGameObject.GetComponent<UpgradeTrollGuard>().canUpgradeTrollGuard = true;
	}
	public virtual void ShamanForester()
	{
		if (Clicked(ReturnShamanForester())) parentGameObject.GetComponent<UpgradeShaman>().canUpgradeShamanForester = true;
	}
	public virtual void ShamanSpirit()
	{
		if (Clicked(ReturnShamanSpirit())) parentGameObject.GetComponent<UpgradeSpiritShaman>().canUpgradeShamanSpirit = true;
	}
	public virtual void Warlord()
	{
		if (Clicked(ReturnWarlord())) parentGameObject.GetComponent<UpgradeWarlord>().canUpgradeWarlord = true;
	}
	public virtual void DarkTorturer()
	{
		if (Clicked(ReturnDarkTorturer())) parentGameObject.GetComponent<UpgradeDarkTorturer>().canUpgradeDarkTorturer = true;
	}
	public virtual void CowAnimal()
	{
		if (Clicked(ReturnCowAnimal())) parentGameObject.GetComponent<UpgradeCow>().canUpgradeCow = true;
	}
	public virtual void PigAnimal()
	{
		if (Clicked(ReturnPigAnimal())) parentGameObject.GetComponent<UpgradePig>().canUpgradePig = true;
	}
	public virtual void SheepAnimal()
	{
		if (Clicked(ReturnSheepAnimal())) parentGameObject.GetComponent<UpgradeSheep>().canUpgradeSheep = true;
	}
	public virtual void GoatAnimal()
	{
		if (Clicked(ReturnGoatAnimal())) parentGameObject.GetComponent<UpgradeGoat>().canUpgradeGoat = true;
	}
	public virtual void ChickenAnimal()
	{
		if (Clicked(ReturnChickenAnimal())) parentGameObject.GetComponent<UpgradeChicken>().canUpgradeChicken = true;
	}

	// No Upgrade script exists for these kinds, so they have no panel to open.
	public virtual void ForestDeadlyTrap() { }
	public virtual void Invisiblus() { }
	public virtual void Tree() { }
}
