// Stand-in for NGUI, the UI package of every screen: labels, sliders, textures, panels, sprites and tweens, drawn nowhere.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;
}

public class UISprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public string spriteName = string.Empty;
}

/// A change of value is sent to eventReceiver as functionName, as the scene wires the slider.
public class UISlider : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";
	float sliderValue;

	public float value
	{
		get { return sliderValue; }
		set
		{
			float newValue = Mathf.Clamp01(value);
			if (newValue == sliderValue)
			{
				return;
			}
			sliderValue = newValue;
			if (eventReceiver != null)
			{
				eventReceiver.SendMessage(functionName, sliderValue, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}

/// Moves its value from `from` (factor 0) to `to` (factor 1) over duration, or back when played backwards.
public abstract class UITweener : MonoBehaviour
{
	public Vector3 from, to;
	public float duration = 1;
	float factor;
	int direction;

	public void Play(bool forward)
	{
		direction = forward ? 1 : -1;
	}

	void Update()
	{
		if (direction == 0)
		{
			return;
		}
		factor = duration > 0 ? Mathf.Clamp01(factor + direction * Time.deltaTime / duration) : (direction + 1) / 2;
		Sample(Vector3.Lerp(from, to, factor));
		if (factor == (direction + 1) / 2)
		{
			direction = 0;
		}
	}

	protected abstract void Sample(Vector3 value);
}

public class TweenPosition : UITweener
{
	protected override void Sample(Vector3 value)
	{
		transform.localPosition = value;
	}
}

public class TweenRotation : UITweener
{
	protected override void Sample(Vector3 value)
	{
		transform.localEulerAngles = value;
	}
}
