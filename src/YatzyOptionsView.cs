using UnityEngine;

/// <summary>
/// The options panel: a column of buttons, each opening its own view over the game.
/// </summary>
public class YatzyOptionsView : YatzyPopupView
{
	DebugMenu debugMenu;

	public YatzyOptionsView(YatzyGameControllerFull controller) : base(controller)
	{
	}

	public void showOptions()
	{
		showPopup();
	}

	public override void createView(float width, float height)
	{
		base.createView(width, height);
		x = width/2.0f;
		y = height/2.0f;
		createBackground(width*0.75f, height);

		debugMenu = new DebugMenu(gameController);
		debugMenu.createView(width, height);

		// Seven rows share the panel height, each button 0.8 of its row. The views are looked up
		// when pressed, as some are made after this one.
		float rowHeight = height/8.0f;
		float buttonHeight = rowHeight*0.8f;
		ButtonColumn column = new ButtonColumn(gameController);
		column.AddChild(addButton("RULES", 0, buttonHeight, button => openView(gameController.rulesView)));
		column.AddChild(addButton("HELP", 0, buttonHeight, button => openView(gameController.helpView)));
		column.AddChild(addButton("STATS", 0, buttonHeight, OnPressStats));
		column.AddChild(addButton("SETTINGS", 0, buttonHeight, button => openView(gameController.settingsView)));
		column.AddChild(addButton("CREDITS", 0, buttonHeight, button => openView(gameController.creditsView)));
		column.AddChild(addButton("DEBUG", 0, buttonHeight, OnPressDebug));
		column.AddChild(addButton("CLOSE", 0, buttonHeight, closeView));
		column.PlaceThemVertically(rowHeight);
		AddChild(column);
	}

	void openView(YatzyPopupView view)
	{
		YatzySoundSpiderMan.playClick();
		view.showPopup();
	}

	void OnPressStats(FButton button)
	{
		YatzySoundSpiderMan.playClick();
		gameController.statsMenu.show();
	}

	void OnPressDebug(FButton button)
	{
		YatzySoundSpiderMan.playClick();
		debugMenu.show();
	}
}
