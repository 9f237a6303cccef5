/*
 * Tween child contract: report whether it is playing, and pause it.
 */
using UnityEngine;

public interface IUITweenChild
{
	bool isPlaying { get; }

	void Pause();
}
