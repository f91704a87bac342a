using UnityEngine;

/// <summary>
/// Similar to UIItemSlot, but acts as a specialized slot only representing items from the inventory system.
/// For example: this slot could be tied to a player and only allow the proper type of equipment to be put in it.
/// Attach this script to your item slot.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// Equipment associated with this slot.
	/// </summary>

	public InvEquipment equipment;

	/// <summary>
	/// Equipment slot type that this item slot represents.
	/// </summary>

	public InvBaseItem.Slot slot;

	// InvEquipment uses the Slot enumeration to reference specific inventory items
	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	// When an item is retrieved from this slot, we should let the equipment object know
	protected override InvGameItem Replace (InvGameItem item) { return (equipment != null) ? equipment.Replace(slot, item) : item; }
}
