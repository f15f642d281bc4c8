using System;
using UnityEngine;

public class O653
{
    public FSprite O654;
    public Vector2 O655;
    public float O656;
    public float O657 = 5f;
    Tween tween;
	// Use this for initialization
	public O653 (){
        this.O655 = new Vector2(0f, 0f);

        this.O656 = 1f;
	}

 
    private void Hide()
    {
        this.O654.isVisible = false;
    }
    private void FadeOut()
    {
        TweenConfig tweenConfig = new TweenConfig();
        // Alpha is tweened to -1, not 0, so it reaches zero at about half the 2-second run, after
        // the 1-second delay.
        tweenConfig.floatProp("alpha", -1f, false);
        tweenConfig.floatProp("y", this.O657, true);
        tweenConfig.setEaseType(EaseType.Linear);
        tweenConfig.onComplete(new System.Action<AbstractTween>(this.OnFadeOutComplete));
        tweenConfig.setDelay(1f);
        // An earlier tween is destroyed first, so a fresh pop does not fight a fade still running.
        if (this.tween != null)
        {
            this.tween.destroy();
        }
        this.tween = Go.to(this.O654, 2f, tweenConfig);
    }
    public void O661()
    {
        this.O654.isVisible = false;
    }
    public void O662()
    {
        this.O654.isVisible = false;
        this.O654.x = this.O655.x;
        this.O654.y = this.O655.y;
        // Starts at 1.5 times the resting scale and bounces back to O656 within 0.2 seconds, then
        // fades out.
        this.O654.scale = this.O656 * 1.5f;
        this.O654.alpha = 1f;
        this.O654.isVisible = true;
        TweenConfig tweenConfig = new TweenConfig();
        tweenConfig.floatProp("scale", this.O656, false);
        tweenConfig.setEaseType(EaseType.BounceIn);
        tweenConfig.onComplete(new System.Action<AbstractTween>(this.OnPopInComplete));
        if (this.tween != null)
        {
            this.tween.destroy();
        }
        this.tween = Go.to(this.O654, 0.2f, tweenConfig);
    }
    private void OnFadeOutComplete(AbstractTween completedTween)
    {
        this.Hide();
    }
    private void OnPopInComplete(AbstractTween completedTween)
    {
        this.FadeOut();
    }
}
