/*
 * Plays the game's sounds through one persistent component. Static wrappers drop the call on a
 * GalaxyY device, when no manager exists, or when GamePreferences has sound off, and otherwise
 * forward it to private methods on the instance. One-shot effects are picked by the SOUND_
 * constants as indices into audioSources, while engine and skid noise use their own sources.
 */
using System;
using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{
	public const int SOUND_BUTTON = 0;

	public const int SOUND_EngineStart = 1;

	public const int SOUND_Crash = 2;

	public const int SOUND_Impact1 = 3;

	public const int SOUND_NitroA = 4;

	public const int SOUND_NitroB = 5;

	public const int SOUND_NitroC = 6;

	public const int SOUND_NitroS = 7;

	public const int SOUND_Elimination = 8;

	public const int SOUND_Impact2 = 9;

	public const int SOUND_GameLose = 10;

	public const int SOUND_GameWin = 11;

	public const int SOUND_EngineStart2 = 12;

	public const int SOUND_EngineA = 13;

	public const int SOUND_EngineB = 14;

	public const int SOUND_EngineC = 15;

	public const int SOUND_EngineS = 16;

	public AudioSource engineSound;

	public AudioSource skidSound;

	public AudioSource[] audioSources;

	public static void PlaySound(int soundId, bool play, bool loop)
	{
		if (GlobalDefine.IsGalaxyY())
		{
			return;
		}
		// Stop requests go through the same check, so with sound switched off these wrappers leave
		// a sound that is already playing running.
		if (Singleton<SoundManager>.Instance == null || !GamePreferences.Instance.IsSoundOn)
		{
			return;
		}
		Singleton<SoundManager>.Instance.playSound(soundId, play, loop);
	}

	public static void AdjustEngineSound(float pitch)
	{
		if (GlobalDefine.IsGalaxyY())
		{
			return;
		}
		if (Singleton<SoundManager>.Instance == null || !GamePreferences.Instance.IsSoundOn)
		{
			return;
		}
		Singleton<SoundManager>.Instance.adjustEngineSound(pitch);
	}

	public static void PlayEngineSound(bool play)
	{
		if (Singleton<SoundManager>.Instance == null || !GamePreferences.Instance.IsSoundOn)
		{
			return;
		}
		if (GlobalDefine.IsGalaxyY())
		{
			return;
		}
		Singleton<SoundManager>.Instance.playEngineSound(play);
	}

	public static void PlaySkidSound(bool play, float volume)
	{
		if (Singleton<SoundManager>.Instance == null || !GamePreferences.Instance.IsSoundOn)
		{
			return;
		}
		if (GlobalDefine.IsGalaxyY())
		{
			return;
		}
		Singleton<SoundManager>.Instance.playSkidSound(play, volume);
	}

	/// <summary>
	/// Repeats the base registration instead of calling it, then keeps the object active across
	/// scene loads, except on a GalaxyY device, which skips that step.
	/// </summary>
	protected override void Awake()
	{
		if (Singleton<SoundManager>._instance == null)
		{
			Singleton<SoundManager>._instance = this;
		}
		else if (Singleton<SoundManager>._instance != this)
		{
			Debug.LogWarning("one instance already created :" + Singleton<SoundManager>._instance.name + " destroy this new one!");
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		if (GlobalDefine.IsGalaxyY())
		{
			return;
		}
		GameHelper.SetActive(base.gameObject, true);
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
	}

	private void adjustEngineSound(float pitch)
	{
		if (this.engineSound == null)
		{
			return;
		}
		if (GlobalDefine.IsGalaxyY())
		{
			return;
		}
		// Each call closes deltaTime×5 of the gap. At 60 fps that is about 8%, so a pitch of 1
		// heading for 2 becomes about 1.08. Mathf.Lerp clamps the factor at 1, so a frame of 0.2 s
		// or longer lands right on the target, and volume eases toward 0.85 the same way.
		this.engineSound.volume = Mathf.Lerp(this.engineSound.volume, 0.85f, Time.deltaTime * 5f);
		this.engineSound.pitch = Mathf.Lerp(this.engineSound.pitch, pitch, Time.deltaTime * 5f);
	}

	private void playEngineSound(bool play)
	{
		// Stopping the engine also silences the skid.
		if (!play && this.skidSound != null)
		{
			this.skidSound.Stop();
		}
		if (this.engineSound == null)
		{
			return;
		}
		if (play)
		{
			// Play restarts a source that is already playing, so this check lets callers ask for
			// the engine every frame without restarting the clip.
			if (!this.engineSound.isPlaying)
			{
				this.engineSound.Play();
			}
		}
		else
		{
			this.engineSound.Stop();
		}
	}

	private void playSkidSound(bool play, float volume)
	{
		if (play)
		{
			if (!this.skidSound.isPlaying)
			{
				this.skidSound.Play();
			}
			this.skidSound.volume = volume;
		}
		else
		{
			this.skidSound.Stop();
		}
	}

	private void playSound(int soundIndex, bool play, bool loop)
	{
		if (this.audioSources == null || soundIndex < 0 || soundIndex >= this.audioSources.Length)
		{
			return;
		}
		if (play)
		{
			this.audioSources[soundIndex].loop = loop;
			// The loop flag is set before Play, and a source that is already playing restarts from
			// its beginning.
			this.audioSources[soundIndex].Play();
		}
		else
		{
			this.audioSources[soundIndex].Stop();
		}
	}
}
