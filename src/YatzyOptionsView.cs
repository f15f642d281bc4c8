using UnityEngine;

/// <summary>
/// The options panel: a column of buttons, each opening its own view over the game.
/// </summary>
public class YatzyOptionsView : YatzyPopupView
{
	O644 debugMenu;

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

		debugMenu = new O644(gameController);
		debugMenu.createView(width, height);

		// Seven rows share the panel height, each button 0.8 of its row.
		float rowHeight = height/8.0f;
		ButtonColumn column = new ButtonColumn(gameController);
		column.AddChild(addButton("RULES", 0, rowHeight*0.8f, OnPressRules));
		column.AddChild(addButton("HELP", 0, rowHeight*0.8f, OnPressHelp));
		column.AddChild(addButton("STATS", 0, rowHeight*0.8f, OnPressStats));
		column.AddChild(addButton("SETTINGS", 0, rowHeight*0.8f, OnPressSettings));
		column.AddChild(addButton("CREDITS", 0, rowHeight*0.8f, OnPressCredits));
		column.AddChild(addButton("DEBUG", 0, rowHeight*0.8f, OnPressDebug));
		column.AddChild(addButton("CLOSE", 0, rowHeight*0.8f, closeView));
		column.PlaceThemVertically(rowHeight);
		AddChild(column);
	}

	void OnPressRules(FButton button)
	{
		YatzySoundSpiderMan.playClick();
		gameController.rulesView.showPopup();
	}

	void OnPressHelp(FButton button)
	{
		YatzySoundSpiderMan.playClick();
		gameController.helpView.showPopup();
	}

	void OnPressStats(FButton button)
	{
		YatzySoundSpiderMan.playClick();
		gameController.statsMenu.show();
	}

	void OnPressSettings(FButton button)
	{
		YatzySoundSpiderMan.playClick();
		gameController.settingsView.showPopup();
	}

	void OnPressCredits(FButton button)
	{
		YatzySoundSpiderMan.playClick();
		gameController.creditsView.showPopup();
	}

	void OnPressDebug(FButton button)
	{
		YatzySoundSpiderMan.playClick();
		debugMenu.O647();
	}
}
