// Stand-in for the three 2D Toolkit classes that the scripts use: tk2dSprite, tk2dSpriteAnimator and tk2dButton.
using UnityEngine;

public class tk2dSprite : Component
{
	public string spriteName;
	public void SetSprite(string name) => spriteName = name;
}

public class tk2dSpriteAnimator : Component
{
	public bool Playing { get; private set; }
	public void Play() => Playing = true;
}

/// <summary>Clicking an enabled button on an active object sends messageName to targetObject (set by the player).</summary>
public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;
}
