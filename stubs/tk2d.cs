// 2D Toolkit (tk2dSprite, tk2dButton): a small working replacement, written from its callers in
// src/, not the library. A sprite keeps the name of the sprite it shows; there is no art to draw.
using UnityEngine;

public class tk2dSpriteDefinition {
	public string name;
}

public class tk2dSprite : MonoBehaviour {
	public tk2dSpriteDefinition CurrentSprite { get; private set; }

	/// <summary>Shows the sprite of that name; a null name is an error and changes nothing.</summary>
	public void SetSprite (string name) {
		if (name == null) Debug.LogError ("tk2dSprite " + gameObject.name + ": no sprite name given");
		else CurrentSprite = new tk2dSpriteDefinition { name = name };
	}
}

/// <summary>A button; the scripts only turn it off, and the host sends its taps while it is on.</summary>
public class tk2dButton : MonoBehaviour {
}
