/*
 * Drives the sound screen through EngineLoop and checks which clip played on which manager
 * channel, using only the "[sound]" lines it logs. Each test calls Scene first, so earlier tests
 * leave no lines or buttons behind and the screen's own setup has finished. The tests cover button
 * clicks, a delayed FXSound, a priority takeover when both FX channels are busy, and silence for
 * an unknown name or switched-off sound.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The sound screen (Screens.Sound: FX and UI managers with two channels each, clips "match", "explode", "click",
// "popup" of one second) through FakeSoundUI's buttons and the managers' PlaySound.
public class SoundTests
{
	/// <summary>
	/// Reset has to come before Screens.Sound, or the new screen's lines would be mixed with
	/// leftovers. RunUntilIdle lets the screen finish building before the test acts.
	/// </summary>
	static void Scene()
	{
		EngineLoop.Reset();
		Screens.Sound();
		EngineLoop.RunUntilIdle();
	}

	/// <summary>
	/// Keeps only lines that start with "[sound]", so other logged lines don't break the equality
	/// checks.
	/// </summary>
	static string[] Played() => EngineLoop.Lines.Where(l => l.StartsWith("[sound]")).ToArray();

	[Fact]
	public void EachButtonPlaysItsSoundOnAChannelOfItsManager()
	{
		Scene();
		Assert.Equal(new[] { "match", "explode", "click", "popup" }, EngineLoop.Buttons);
		EngineLoop.Click("explode");
		EngineLoop.RunUntilIdle();
		EngineLoop.Click("popup");
		EngineLoop.RunUntilIdle();
		Assert.Equal(new[] { "[sound] explode plays on FX channel 1", "[sound] popup plays on UI channel 1" }, Played());
	}

	[Fact]
	public void AnFXSoundPlaysAfterItsDelayWithItsPriority()
	{
		Scene();
		FXSound sound = new GameObject("bomb").AddComponent<FXSound>();
		sound.m_sound = "explode";
		sound.m_delay = 0.5f;
		sound.m_priority = 3;
		float start = Time.time;
		sound.PlaySound();
		// Frames are stepped to 0.48 s, just short of the 0.5 s delay, so the Empty check shows
		// nothing played early.
		while (Time.time < start + 0.48f)
			EngineLoop.Frame();
		Assert.Empty(Played());
		EngineLoop.RunUntilIdle();
		Assert.Equal(new[] { "[sound] explode plays on FX channel 1" }, Played());
		Assert.True(Time.time >= start + 0.5f);
		// Index 0 is the channel logged as "FX channel 1".
		Assert.Equal(3, FXSoundManager.Instance.m_soundChannels[0].soundPriority);
	}

	[Fact]
	public void WhenEveryChannelIsBusyOnlyAHigherPriorityTakesTheLowestChannel()
	{
		Scene();
		FXSoundManager fx = FXSoundManager.Instance;
		fx.PlaySound("match", 0, 5);
		fx.PlaySound("match", 0, 2);
		// This frame starts both match plays, so both channels are busy with priorities 5 and 2
		// before any explode request arrives.
		EngineLoop.Frame();
		fx.PlaySound("explode", 0, 2); // not above the lowest (2): dropped
		fx.PlaySound("explode", 0, 3); // above it: takes channel 2
		fx.PlaySound("explode", 0, 3); // now the lowest is 3: dropped
		EngineLoop.Frame();
		Assert.Equal(new[] { "[sound] match plays on FX channel 1", "[sound] match plays on FX channel 2",
			"[sound] explode plays on FX channel 2" }, Played());
		// Channel 1 keeps 5, and channel 2 went from 2 to 3 when the second explode took it.
		Assert.Equal(new[] { 5, 3 }, fx.m_soundChannels.Select(c => c.soundPriority));
	}

	[Fact]
	public void AnUnknownNameOrSoundOffPlaysNothing()
	{
		Scene();
		UISoundManager.Instance.PlaySound("no such sound");
		FXSoundManager.Instance.ToggleSound(false);
		EngineLoop.Click("match");
		EngineLoop.RunUntilIdle();
		// This checks every line, not only "[sound]" ones: the unknown name and the click made
		// while sound was off logged nothing at all.
		Assert.Empty(EngineLoop.Lines);

		FXSoundManager.Instance.ToggleSound(true);
		EngineLoop.Click("match");
		EngineLoop.RunUntilIdle();
		Assert.Equal(new[] { "[sound] match plays on FX channel 1" }, EngineLoop.Lines);
	}
}
