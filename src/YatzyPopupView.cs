using System;
using UnityEngine;

/// <summary>
/// Base of the game's popups: a panel that shows itself at the front of the game container and
/// takes itself off again. isActive is set while it is shown, and the state manager then calls
/// process every frame.
/// </summary>
public class YatzyPopupView : FContainer
{
	public YatzyGameControllerFull gameController;
	public bool isActive;
	public float panelWidth;

	public YatzyPopupView(YatzyGameControllerFull controller)
	{
		gameController = controller;
	}

	/// <summary>
	/// Subclasses build their content after calling this; a new view starts hidden.
	/// </summary>
	public virtual void createView(float width, float height)
	{
		isActive = false;
	}

	/// <summary>
	/// The panel texture is painted once per size and shared by every view of that size.
	/// </summary>
	public FSprite createBackground(float width, float height)
	{
		string elementName = "PopupBackground" + width + "x" + height;
		if(!Futile.atlasManager.DoesContainElementWithName(elementName)) {
			TextureMaker textureMaker = new TextureMaker();
			Texture2D texture = textureMaker.createPanelTexture((int)(width*Futile.resourceScale), (int)(height*Futile.resourceScale));
			Futilities.addTextureElement(elementName, texture);
		}
		FSprite background = new FSprite(elementName);
		background.width = width;
		background.height = height;
		AddChild(background);
		return background;
	}

	/// <summary>
	/// Centres the view on the screen, draws a panel three quarters of the screen wide with the
	/// title at its top, and returns the height of a line of text on it.
	/// </summary>
	public float createPanel(float width, float height, string title)
	{
		x = width/2.0f;
		y = height/2.0f;
		panelWidth = width*0.75f;
		createBackground(panelWidth, height);
		float lineHeight = height/20.0f;
		addText(title, height*0.4f, lineHeight*1.5f, panelWidth*0.9f);
		return lineHeight;
	}

	/// <summary>
	/// A panel of text: the title, the lines and CLOSE.
	/// </summary>
	public void createTextPage(float width, float height, string title, string text)
	{
		float lineHeight = createPanel(width, height, title);
		addText(text, height*0.05f, lineHeight, panelWidth*0.9f);
		addButton("CLOSE", -height*0.4f, lineHeight*1.6f, closeView);
	}

	public void showPopup()
	{
		isActive = true;
		gameController.container.AddChild(this);
	}

	public void hidePopup()
	{
		isActive = false;
		RemoveFromContainer();
	}

	/// <summary>
	/// The per-frame hook for views that animate; a plain panel has nothing to do.
	/// </summary>
	public virtual void process()
	{
	}

	/// <summary>
	/// A centred line of text whose lines are lineHeight tall, shrunk to fit maxWidth.
	/// </summary>
	public FLabel addText(string text, float lineY, float lineHeight, float maxWidth)
	{
		FLabel label = new FLabel("Helvetica", text);
		label.y = lineY;
		AddChild(label);
		setText(label, text, lineHeight, maxWidth);
		return label;
	}

	public void setText(FLabel label, string text, float lineHeight, float maxWidth)
	{
		label.text = text;
		int numLines = text.Split('\n').Length;
		label.setTextHeight(lineHeight*numLines);
		if(label.textRect.width*label.scale > maxWidth) {
			label.scale = maxWidth/label.textRect.width;
		}
	}

	public FButton addButton(string text, float buttonY, float buttonHeight, Action<FButton> onPress)
	{
		FButton button = ButtonFactory.CreateColorButton(text, buttonHeight*5.0f, buttonHeight, new Vector3(0, 120, 200));
		button.y = buttonY;
		button.SignalPress += onPress;
		AddChild(button);
		return button;
	}

	public void closeView(FButton button)
	{
		hidePopup();
		YatzySoundSpiderMan.playCloseSound();
	}
}
