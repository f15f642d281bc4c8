// Stand-in for Futile (2D scene graph): nodes, containers and the stage.
using System;
using System.Collections.Generic;
using UnityEngine;

public class FNode
{
	float _alpha = 1f;
	internal List<Futile.FutileUpdateDelegate> updateListeners = new List<Futile.FutileUpdateDelegate>();

	public float x { get; set; }
	public float y { get; set; }
	public float scaleX { get; set; } = 1f;
	public float scaleY { get; set; } = 1f;
	// Degrees, clockwise on the screen.
	public float rotation { get; set; }
	public bool isVisible { get; set; } = true;
	public FContainer container { get; internal set; }

	public float scale
	{
		get { return scaleX; }
		set { scaleX = value; scaleY = value; }
	}

	public float alpha
	{
		get { return _alpha; }
		set { _alpha = Math.Clamp(value, 0f, 1f); }
	}

	public void RemoveFromContainer()
	{
		container?.RemoveChild(this);
	}

	public void MoveToFront()
	{
		container?.AddChild(this);
	}

	public Vector2 GetPosition()
	{
		return new Vector2(x, y);
	}

	// Called every frame while the node is on the stage.
	public void ListenForUpdate(Futile.FutileUpdateDelegate d)
	{
		updateListeners.Add(d);
	}
}

public class FContainer : FNode
{
	internal List<FNode> children = new List<FNode>();

	// A child already there moves to the front (drawn last).
	public void AddChild(FNode n)
	{
		n.RemoveFromContainer();
		children.Add(n);
		n.container = this;
	}

	public void RemoveChild(FNode n)
	{
		if (children.Remove(n))
		{
			n.container = null;
		}
	}

	public int GetChildCount()
	{
		return children.Count;
	}

	public FNode GetChildAt(int i)
	{
		return children[i];
	}
}

public class FStage : FContainer
{
}
