using UnityEngine;

/// <summary>
/// Demonstration of the equipment system -- will create a random item each time OnClick() is invoked.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Pick a random base item
		InvDatabase db = InvDatabase.list[0];
		// Only the first database is used; with no items the click does nothing.
		if (db.items.Count == 0) return;

		int maxQuality = 12;

		int i = Random.Range(0, db.items.Count);
		InvBaseItem bs = db.items[i];
		// The list index serves as the item ID.
		InvGameItem gi = new InvGameItem(i, bs);
		// The integer Random.Range excludes its max, giving quality 0 to 11.
		gi.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		gi.itemLevel = NGUITools.RandomRange(bs.minItemLevel, bs.maxItemLevel);
		equipment.Equip(gi);
	}
}
