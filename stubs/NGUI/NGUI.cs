// Stand-in for NGUI (the UI plugin), not NGUI itself: its widgets keep the values the scripts
// set, and nothing is drawn. Clicks reach the scripts as NGUI sends them, by the host: OnClick by
// SendMessage, or a call of the method the button names.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public float alpha = 1f;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public static class NGUITools
{
	// Both ends included.
	public static int RandomRange (int min, int max)
	{
		return Random.Range (min, max + 1);
	}
}
