// Stand-in for the NGUI widgets that src/ uses (UILabel, UI2DSprite, UISlider, TypewriterEffect):
// not NGUI's code, called members only. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UI2DSprite : MonoBehaviour
{
	public Sprite sprite2D;
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UISlider : MonoBehaviour
{
	public float value;
}

// Shows its label's text over time (the text itself stays whole) and, once all of it is shown,
// sets AppCount.FinishTypeing, which the dialog scripts read.
public class TypewriterEffect : MonoBehaviour
{
	public int charsPerSecond = 20;
	public float fadeInTime;
	public float delayOnNewLine;
	float elapsed;
	bool finished;

	void OnEnable()
	{
		elapsed = 0f;
		finished = false;
	}

	void Update()
	{
		if (finished) return;
		elapsed += Time.deltaTime;
		string text = GetComponent<UILabel>().text;
		float needed = (float)text.Length / charsPerSecond + fadeInTime + delayOnNewLine * (text.Split('\n').Length - 1);
		if (elapsed >= needed)
		{
			finished = true;
			AppCount.FinishTypeing = true;
		}
	}
}
