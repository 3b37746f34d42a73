// Stand-in for the NGUI widget kit: only the members that the scripts call. Tweens take no time.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}

public class UITweener : MonoBehaviour
{
	public Action onFinished;

	public void Play(bool forward)
	{
		if (onFinished != null)
			onFinished();
	}

	public void Reset()
	{
	}
}

public class TweenTransform : UITweener
{
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}
}
