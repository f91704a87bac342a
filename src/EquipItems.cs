using UnityEngine;

/// <summary>
/// This script is attached on the prefab and is checked by the editor script.
/// It's used to demonstrate how to quickly equip one or more items for testing purposes.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		// Runs only once: the component removes itself after Start, even when itemIDs is null or
		// empty.
		if (itemIDs != null && itemIDs.Length > 0)
		{ 
			// Prepare the equipment component
			InvEquipment eq = GetComponent<InvEquipment>();
			// The component is added if missing, so listed items always have an equipment target.
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			int maxQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				// Retrieve the item ID
				int id = itemIDs[i];

				// We need the actual base item that we are creating the item from
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				// Unknown IDs are logged and skipped; the rest are still equipped.
				if (baseItem != null)
				{
					// Create the item
					InvGameItem item = new InvGameItem(id, baseItem);
					// The integer Random.Range excludes its max, so quality is 0 to 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					eq.Equip(item);
				}
				else
				{
					Debug.LogWarning("Can't resolve the item ID of " + id);
				}
			}
		}
		// Equipping items is a one-time thing
		Destroy(this);
	}
}
