// Stand-in for the NGUI user-interface library: a label and a slider hold their values; clicks
// (OnClick) come from the host.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color effectColor;
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}
