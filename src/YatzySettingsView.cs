/// <summary>
/// The sound switch: the button shows whether sound is on and flips it.
/// </summary>
public class YatzySettingsView : YatzyPopupView
{
	FButton soundButton;

	public YatzySettingsView(YatzyGameControllerFull controller) : base(controller)
	{
	}

	public override void createView(float width, float height)
	{
		base.createView(width, height);
		float lineHeight = createPanel(width, height, "SETTINGS");
		// The label is read from the static soundOn when the view is built, so it matches the flag
		// at that moment.
		soundButton = addButton(soundText(), height*0.1f, lineHeight*1.6f, OnPressSound);
		addButton("CLOSE", -height*0.4f, lineHeight*1.6f, closeView);
	}

	string soundText()
	{
		if(YatzySoundSpiderMan.soundOn) {
			return "SOUND ON";
		}
		return "SOUND OFF";
	}

	void OnPressSound(FButton button)
	{
		// The flag is flipped before playClick, so switching sound on plays the click and
		// switching it off is silent.
		YatzySoundSpiderMan.soundOn = !YatzySoundSpiderMan.soundOn;
		YatzySoundSpiderMan.playClick();
		// The text is set straight on the button's label, without setText's shrink to fit.
		soundButton.label.text = soundText();
	}
}
