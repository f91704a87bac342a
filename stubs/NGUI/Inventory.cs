// Stand-in for NGUI's inventory example classes, not NGUI itself, written from the example
// scripts that use them: items and their database, the equipment that attaches an item's prefab
// at the attachment point of its slot, a storage, and the slot that swaps its item with the one in
// hand when clicked.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot
	{
		None,
		Weapon,
		Shield,
		Body
	}

	public Slot slot = Slot.None;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
	// What equipping the item attaches.
	public GameObject attachment;
}

public class InvGameItem
{
	public enum Quality
	{
		Broken,
		Cursed,
		Damaged,
		Worn,
		Sturdy,
		Polished,
		Improved,
		Crafted,
		Superior,
		Enchanted,
		Epic,
		Legendary
	}

	public Quality quality = Quality.Sturdy;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem baseItem)
	{
		this.baseItem = baseItem;
	}

	public InvBaseItem baseItem { get; private set; }
}

public class InvDatabase : MonoBehaviour
{
	public static List<InvDatabase> list = new List<InvDatabase> ();

	public List<InvBaseItem> items = new List<InvBaseItem> ();

	void OnEnable ()
	{
		list.Add (this);
	}

	void OnDisable ()
	{
		list.Remove (this);
	}

	// An item's ID is its index in a database's list.
	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in list)
			if (id >= 0 && id < db.items.Count) return db.items [id];
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem> ();

	public InvGameItem Equip (InvGameItem item)
	{
		return Replace (item.baseItem.slot, item);
	}

	// Puts the item into the slot and gives back the one it held; an item of another slot is
	// refused and given back.
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem previous = GetItem (slot);
		mItems [slot] = item;
		foreach (InvAttachmentPoint point in GetComponentsInChildren<InvAttachmentPoint> ())
			if (point.slot == slot) point.Attach (item != null ? item.baseItem.attachment : null);
		return previous;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot)
	{
		InvGameItem item;
		return mItems.TryGetValue (slot, out item) ? item : null;
	}
}

public class UIItemStorage : MonoBehaviour
{
	public List<InvGameItem> items = new List<InvGameItem> ();

	public InvGameItem GetItem (int slot)
	{
		return slot < items.Count ? items [slot] : null;
	}

	public InvGameItem Replace (int slot, InvGameItem item)
	{
		while (items.Count <= slot) items.Add (null);
		InvGameItem previous = items [slot];
		items [slot] = item;
		return previous;
	}
}

public abstract class UIItemSlot : MonoBehaviour
{
	// The item in hand, carried from one slot to another.
	static InvGameItem mDraggedItem;

	protected abstract InvGameItem observedItem { get; }

	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick ()
	{
		mDraggedItem = Replace (mDraggedItem);
	}
}
