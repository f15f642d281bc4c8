/*
 * Builds a centred message box, 0.8 of the screen wide and 0.6 high, with a yellow title, a
 * message line and OK, then showMessage fills both labels and shows it. createView must run first,
 * as showMessage reuses its labels, lineHeight and panelWidth.
 */
using UnityEngine;

/// <summary>
/// A message box: a title, a few lines of text and an OK button that closes it.
/// </summary>
public class YatzyConfirmView : YatzyPopupView
{
	FLabel titleLabel;
	FLabel messageLabel;
	float lineHeight;

	public YatzyConfirmView(YatzyGameControllerFull controller) : base(controller)
	{
	}

	public override void createView(float width, float height)
	{
		base.createView(width, height);
		x = width/2.0f;
		y = height/2.0f;
		panelWidth = width*0.8f;
		float panelHeight = height*0.6f;
		lineHeight = panelHeight/12.0f;
		createBackground(panelWidth, panelHeight);
		titleLabel = addText("", panelHeight*0.35f, lineHeight*1.5f, panelWidth*0.9f);
		titleLabel.color = new Color(1.0f, 1.0f, 0.0f);
		messageLabel = addText("", panelHeight*0.05f, lineHeight, panelWidth*0.9f);
		addButton("OK", -panelHeight*0.35f, lineHeight*1.5f, closeView);
	}

	public void showMessage(string title, string message)
	{
		setText(titleLabel, title, lineHeight*1.5f, panelWidth*0.9f);
		setText(messageLabel, message, lineHeight, panelWidth*0.9f);
		showPopup();
	}
}
