/*
 * Exercises the inventory components against a database built in place: items go into an
 * InvDatabase, heroes and slots are assembled from bare GameObjects, and Player.Frame advances the
 * engine so startup code runs before the assertions. The sword is registered as a prefab path so
 * attachment points can clone it. Results are read back through InvEquipment.GetItem, the
 * storage's GetItem and the attachment point's children.
 */
using UnityEngine;
using Xunit;

public class InventoryTests : HostTest
{
	/// <summary>
	/// The items are added while the object is still inactive, so the full list is already there
	/// when the component wakes on SetActive.
	/// </summary>
	static InvDatabase Database (params InvBaseItem[] items)
	{
		GameObject go = Scenes.Inactive ("Database");
		InvDatabase db = go.AddComponent<InvDatabase> ();
		db.items.AddRange (items);
		go.SetActive (true);
		return db;
	}

	/// <summary>
	/// Registers a factory for "Items/Sword" and returns the object it yields; attaching later
	/// clones it, which shows up as a child named "Sword(Clone)".
	/// </summary>
	static GameObject Sword ()
	{
		return Player.Prefab ("Items/Sword", () => Scenes.Inactive ("Sword"));
	}

	[Fact]
	public void EquipItemsEquipsTheKnownIdsAtTheirSlotsAndRemovesItself ()
	{
		// Item IDs index this list: ID 0 is the weapon, pinned to level 3 by equal min and max
		// levels, and ID 1 is the shield.
		Database (new InvBaseItem { slot = InvBaseItem.Slot.Weapon, attachment = Sword (), minItemLevel = 3, maxItemLevel = 3 },
			new InvBaseItem { slot = InvBaseItem.Slot.Shield });
		GameObject hero = Scenes.Inactive ("Hero");
		InvAttachmentPoint hand = Child<InvAttachmentPoint> (hero, "Hand");
		hand.slot = InvBaseItem.Slot.Weapon;
		EquipItems equip = hero.AddComponent<EquipItems> ();
		// ID 7 has no entry, so it must be skipped with a warning while IDs 0 and 1 still equip.
		equip.itemIDs = new[] { 0, 7, 1 };
		hero.SetActive (true);
		// One frame lets EquipItems run its equip pass and destroy itself.
		Player.Frame ();
		InvEquipment equipment = hero.GetComponent<InvEquipment> ();
		Assert.Equal (3, equipment.GetItem (InvBaseItem.Slot.Weapon).itemLevel);
		Assert.NotNull (equipment.GetItem (InvBaseItem.Slot.Shield));
		Assert.Contains ("Warning: Can't resolve the item ID of 7", Output);
		// Unity's overloaded == reports a destroyed component as null, which is how the
		// self-removal is seen.
		Assert.True (equip == null);
		Assert.Equal ("Sword(Clone)", hand.transform.GetChild (0).name);
	}

	[Fact]
	public void AttachingTheSamePrefabKeepsTheChildAndNoneRemovesIt ()
	{
		InvAttachmentPoint point = new GameObject ("Hand").AddComponent<InvAttachmentPoint> ();
		GameObject sword = Sword ();
		GameObject child = point.Attach (sword);
		// Attaching the same prefab again must hand back the existing child rather than a new
		// clone.
		Assert.Same (child, point.Attach (sword));
		point.Attach (null);
		// Destruction completes at the end of the frame, so the frame is needed before child
		// compares equal to null.
		Player.Frame ();
		Assert.True (child == null);
		Assert.Equal (0, point.transform.childCount);
	}

	[Fact]
	public void ARandomItemClickEquipsAnItemOfTheDatabase ()
	{
		Database (new InvBaseItem { slot = InvBaseItem.Slot.Body, minItemLevel = 2, maxItemLevel = 4 });
		InvEquipment equipment = new GameObject ("Hero").AddComponent<InvEquipment> ();
		GameObject button = Scenes.Inactive ("EquipRandomItem");
		button.AddComponent<EquipRandomItem> ().equipment = equipment;
		button.SetActive (true);
		// Twenty clicks sample the random pick; every pick must keep the database item's level
		// range 2 to 4 and a quality from 0 to 11.
		for (int i = 0; i < 20; i++) {
			button.SendMessage ("OnClick");
			InvGameItem item = equipment.GetItem (InvBaseItem.Slot.Body);
			Assert.InRange ((int)item.quality, 0, 11);
			Assert.InRange (item.itemLevel, 2, 4);
		}
	}

	[Fact]
	public void SlotsSwapTheirItemWithTheOneInHand ()
	{
		InvGameItem sword = new InvGameItem (0, new InvBaseItem { slot = InvBaseItem.Slot.Weapon });
		InvEquipment equipment = new GameObject ("Hero").AddComponent<InvEquipment> ();
		equipment.Equip (sword);
		UIEquipmentSlot weapon = new GameObject ("WeaponSlot").AddComponent<UIEquipmentSlot> ();
		weapon.equipment = equipment;
		weapon.slot = InvBaseItem.Slot.Weapon;
		UIStorageSlot bag = new GameObject ("BagSlot").AddComponent<UIStorageSlot> ();
		bag.storage = new GameObject ("Bag").AddComponent<UIItemStorage> ();
		bag.slot = 2;
		// The weapon slot's click lifts the sword into hand and empties the slot; the bag slot's
		// click then drops the held item at index 2.
		weapon.gameObject.SendMessage ("OnClick");
		Assert.Null (equipment.GetItem (InvBaseItem.Slot.Weapon));
		bag.gameObject.SendMessage ("OnClick");
		Assert.Same (sword, bag.storage.GetItem (2));
	}
}
