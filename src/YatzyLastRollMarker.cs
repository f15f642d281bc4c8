using UnityEngine;

/// <summary>
/// The "last roll" sign that pops in over the board when the turn's final roll is thrown.
/// </summary>
public class YatzyLastRollMarker
{
	public FSprite sprite;
	public float scale;
	public float offset;
	public Vector2 position;

	public void show()
	{
		sprite.x = position.x;
		sprite.y = position.y + offset;
		sprite.MoveToFront();
		Futilities.popInSprite(sprite, scale);
	}
}
