/*
 * Plays a one-shot pop effect on a sprite that must be assigned first. PopIn places the sprite at
 * position and bounces it down to scale, then it fades while rising and is finally hidden.
 * Completion callbacks chain these steps.
 */
using System;
using UnityEngine;

public class SpritePop
{
    public FSprite sprite;
    public Vector2 position;
    public float scale;
    public float rise = 5f;
    /// <summary>
    /// Holds the running tween; each new tween destroys it first, so calling PopIn again restarts
    /// the effect.
    /// </summary>
    Tween tween;
	// Use this for initialization
	public SpritePop (){
        this.position = new Vector2(0f, 0f);

        this.scale = 1f;
	}

 
    private void Hide()
    {
        this.sprite.isVisible = false;
    }
    private void FadeOut()
    {
        TweenConfig tweenConfig = new TweenConfig();
        // After a 1 second delay, alpha tweens linearly from 1 to -1 over 2 seconds, so it reaches
        // 0 one second into the tween. Meanwhile y rises by rise, 5 units by default, relative to
        // where it started.
        tweenConfig.floatProp("alpha", -1f, false);
        tweenConfig.floatProp("y", this.rise, true);
        tweenConfig.setEaseType(EaseType.Linear);
        tweenConfig.onComplete(this.OnFadeOutComplete);
        tweenConfig.setDelay(1f);
        if (this.tween != null)
        {
            this.tween.destroy();
        }
        this.tween = Go.to(this.sprite, 2f, tweenConfig);
    }
    public void HideSprite()
    {
        this.sprite.isVisible = false;
    }
    public void PopIn()
    {
        this.sprite.isVisible = false;
        this.sprite.x = this.position.x;
        this.sprite.y = this.position.y;
        // Starts at 1.5 times the resting scale and bounces back to it within 0.2 seconds, then fades
        // out.
        this.sprite.scale = this.scale * 1.5f;
        this.sprite.alpha = 1f;
        this.sprite.isVisible = true;
        TweenConfig tweenConfig = new TweenConfig();
        tweenConfig.floatProp("scale", this.scale, false);
        tweenConfig.setEaseType(EaseType.BounceIn);
        tweenConfig.onComplete(this.OnPopInComplete);
        if (this.tween != null)
        {
            this.tween.destroy();
        }
        this.tween = Go.to(this.sprite, 0.2f, tweenConfig);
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
