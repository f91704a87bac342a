using UnityEngine;

/// <summary>
/// Similar to UIItemSlot, but acts as a specialized slot only representing items from the inventory system.
/// For example: this slot could be tied to a player and only allow the proper type of equipment to be put in it.
/// Attach this script to your item slot.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	/// <summary>
	/// Storage associated with this slot.
	/// </summary>

	public UIItemStorage storage;

	/// <summary>
	/// Index of the storage item that this slot represents.
	/// </summary>

	public int slot = 0;

	// InvStorage uses integers to reference specific inventory items
	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	// When an item is retrieved from this slot, we should let the storage object know
	protected override InvGameItem Replace (InvGameItem item) { return (storage != null) ? storage.Replace(slot, item) : item; }
}
