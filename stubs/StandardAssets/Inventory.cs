// Stand-in for the outside Inventory script: the player's cash, items, equipment and equipped weapon and armor, by item id (0 is none).
using System;
using UnityEngine;

[Serializable]
public class Inventory : MonoBehaviour
{
	public int cash;
	public int[] itemSlot = new int[16];
	public int[] itemQuantity = new int[16];
	public int[] equipment = new int[16];
	public int weaponEquip;
	public int armorEquip;

	// Equips weapon id; when slot is an equipment slot, the item leaves it and the weapon worn before goes there.
	public virtual void EquipItem(int id, int slot)
	{
		if (slot >= 0 && slot < equipment.Length)
		{
			equipment[slot] = weaponEquip;
		}
		weaponEquip = id;
	}

	public virtual void RemoveWeaponMesh()
	{
		weaponEquip = 0;
	}
}
