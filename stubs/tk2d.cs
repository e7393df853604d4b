// 2D Toolkit (tk2d) stand-in: the button, sprite and text mesh components the scripts get. Nothing is drawn.
using System;
using UnityEngine;

// a click while the button and its object's collider are enabled sends the message to the target
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	// the argument, where the method takes one
	public object messageParam;

	void OnMouseUp()
	{
		var collider = GetComponent<Collider>();
		if (enabled && collider && collider.enabled)
			targetObject.SendMessage(messageName, messageParam);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public int SortingOrder;
	// the sprite names the host gives it; spriteId indexes them
	public string[] spriteNames = { };
	public int spriteId;

	public int GetSpriteIdByName(string name) => Array.IndexOf(spriteNames, name);

	public void SetSprite(int newSpriteId) => spriteId = newSpriteId;
}

public class tk2dTextMesh : MonoBehaviour
{
}
