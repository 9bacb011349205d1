// Stand-in for NGUI 3.x: the widgets, the slider and popup list with their onChange lists (which the scene wires to
// the scripts' handlers, as NGUI's inspector does), the scroll view's panel, the UI camera's statics, the tweens and
// their onFinished lists.
using System.Collections.Generic;
using UnityEngine;

// One entry of an onChange list: a method on a script, called by name as NGUI does.
public class EventDelegate
{
	readonly MonoBehaviour target;
	readonly string method;

	public EventDelegate(MonoBehaviour target, string method) { this.target = target; this.method = method; }

	internal static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray())
			Engine.Call(d.target, Engine.FindMethod(d.target.GetType(), d.method, 0), null);
	}
}

public class UILabel : MonoBehaviour
{
	public string text { get; set; } = "";
}

public class UISprite : MonoBehaviour
{
	public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture { get; set; }
}

public class UISlider : MonoBehaviour
{
	float current;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	// A change runs the onChange list while the slider is active, as NGUI's UIProgressBar does.
	public float value
	{
		get { return current; }
		set
		{
			float v = Mathf.Max(0f, Mathf.Min(1f, value));
			if (v == current) return;
			current = v;
			if (enabled && gameObject.activeInHierarchy) EventDelegate.Execute(onChange);
		}
	}
}

public class UIPopupList : MonoBehaviour
{
	string selection;

	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	public string value
	{
		get { return selection; }
		set
		{
			if (selection == value) return;
			selection = value;
			if (!enabled || !gameObject.activeInHierarchy) return;
			UIPopupList before = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = before;
		}
	}
}

public class UIPanel : MonoBehaviour
{
	public Vector2 clipOffset { get; set; }
}

public class UIScrollView : MonoBehaviour
{
	public UIPanel panel { get { return GetComponent<UIPanel>(); } }
}

public class UICamera : MonoBehaviour
{
	public static Camera currentCamera;
	public static Vector3 lastWorldPosition;
}

// An enabled tween runs for its duration (on unscaled time, as NGUI's default), then disables itself and runs its
// onFinished list, which the scene wires as NGUI's inspector does.
public class UITweener : MonoBehaviour
{
	float elapsed;

	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	public void ResetToBeginning() { elapsed = 0f; }

	void Update()
	{
		elapsed += Time.unscaledDeltaTime;
		if (elapsed < duration) return;
		enabled = false;
		EventDelegate.Execute(onFinished);
	}
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}
}
