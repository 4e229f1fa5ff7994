/*
 * Exercises the sound manager, the preference serializer for object fields, the trail fire
 * offsets, timed self disabling and the singleton's handling of a second instance. Every object is
 * tracked for disposal, and frames are advanced with PlayerLoop.Run so per-frame behaviour can be
 * counted.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ComponentTests : SceneTest
{
	/// <summary>
	/// Holds one field of each type the serializer is expected to keep, plus a double it is
	/// expected to skip.
	/// </summary>
	public class Sample
	{
		public string text;
		public bool flag;
		public int count;
		public long total;
		public float ratio;
		public Color tint;
		public int[] levels;
		public double skipped;
	}

	[Fact]
	public void SoundsPlayAndStopAndTheEngineEasesItsPitch()
	{
		this.Open(UIMainMenuState.StateName);
		SoundManager sound = Singleton<SoundManager>.Instance;
		// The two flags play and loop the clip, passing false for both stops it, and id 99 must
		// not throw.
		SoundManager.PlaySound(SoundManager.SOUND_Crash, true, true);
		Assert.True(sound.audioSources[SoundManager.SOUND_Crash].isPlaying);
		Assert.True(sound.audioSources[SoundManager.SOUND_Crash].loop);
		SoundManager.PlaySound(SoundManager.SOUND_Crash, false, false);
		Assert.False(sound.audioSources[SoundManager.SOUND_Crash].isPlaying);
		SoundManager.PlaySound(99, true, false);

		SoundManager.PlayEngineSound(true);
		SoundManager.AdjustEngineSound(2f);
		// 2f moves the engine pitch to 1 + 5/60, about 1.0833, compared to four decimal places;
		// stopping the engine stops the skid sound too.
		Assert.Equal(1f + 5f / 60f, sound.engineSound.pitch, 4);
		SoundManager.PlaySkidSound(true, 0.4f);
		Assert.True(sound.skidSound.isPlaying);
		Assert.Equal(0.4f, sound.skidSound.volume);
		SoundManager.PlayEngineSound(false);
		Assert.False(sound.engineSound.isPlaying);
		Assert.False(sound.skidSound.isPlaying);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void SoundIsSilentWhenSwitchedOffOrOnTheGalaxyY(bool galaxyY)
	{
		string deviceModel = SystemInfo.deviceModel;
		this.Open(UIMainMenuState.StateName);
		SoundManager sound = Singleton<SoundManager>.Instance;
		if (galaxyY)
		{
			SystemInfo.deviceModel = "GT-S5360";
		}
		else
		{
			PlayerPrefs.SetInt("IsSoundOn", 0);
		}
		SoundManager.PlaySound(SoundManager.SOUND_BUTTON, true, false);
		SoundManager.PlayEngineSound(true);
		SoundManager.AdjustEngineSound(2f);
		SoundManager.PlaySkidSound(true, 0.4f);
		// Restored before the asserts so a failing assert can't leave the altered device model for
		// later tests.
		SystemInfo.deviceModel = deviceModel;
		Assert.False(sound.audioSources[SoundManager.SOUND_BUTTON].isPlaying);
		Assert.False(sound.engineSound.isPlaying);
		Assert.Equal(1f, sound.engineSound.pitch);
		Assert.False(sound.skidSound.isPlaying);
	}

	[Fact]
	public void ObjectPreferencesKeepEachListedFieldTypeAndSkipOthers()
	{
		Sample sample = new Sample { text = "red", flag = true, count = -3, total = 40000L, ratio = 0.25f, tint = new Color(1f, 0.5f, 0f, 1f), levels = new[] { 3, 1, 2 }, skipped = 2.5 };
		PlayerPrefsExtend.Save("sample", sample);
		Sample back = PlayerPrefsExtend.GetValue<Sample>("sample");
		Assert.Equal(new object[] { "red", true, -3, 40000L, 0.25f, sample.tint, 0.0 }, new object[] { back.text, back.flag, back.count, back.total, back.ratio, back.tint, back.skipped });
		Assert.Equal(sample.levels, back.levels);
		// The double comes back as 0.0 and nothing is written under the key-dot-field name, so
		// unlisted types are neither saved nor read.
		Assert.False(PlayerPrefs.HasKey("sample.skipped"));
	}

	[Fact]
	public void FieldsNeverSavedComeBackAsDefaults()
	{
		Sample back = PlayerPrefsExtend.GetValue<Sample>("unsaved");
		// An unsaved key yields an empty string rather than null, and an empty array for levels.
		Assert.Equal(new object[] { "", false, 0, 0L, 0f, default(Color) }, new object[] { back.text, back.flag, back.count, back.total, back.ratio, back.tint });
		Assert.Empty(back.levels);
	}

	[Fact]
	public void TrailFireStepsThroughItsFourOffsetsWhileEnabled()
	{
		CarTrailFire fire = this.Make(new GameObject("Fire")).AddComponent<CarTrailFire>();
		fire.animMaterial = new Material();
		List<Vector2> offsets = new List<Vector2>();
		// Only changes of offset are recorded, so the list holds four distinct steps and the wrap
		// back to zero within 15 frames.
		for (int i = 0; i < 15; i++)
		{
			PlayerLoop.Run(1);
			if (offsets.Count == 0 || !offsets[offsets.Count - 1].Equals(fire.animMaterial.mainTextureOffset))
			{
				offsets.Add(fire.animMaterial.mainTextureOffset);
			}
		}
		Assert.Equal(new[] { new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), new Vector2(1f, 0f), new Vector2(1.5f, 0.5f), new Vector2(0f, 0f) }, offsets);

		// Disabling the component freezes the offset for the next ten frames.
		fire.enabled = false;
		Vector2 stopped = fire.animMaterial.mainTextureOffset;
		PlayerLoop.Run(10);
		Assert.Equal(stopped, fire.animMaterial.mainTextureOffset);
	}

	[Fact]
	public void SelfDisableTurnsItsObjectOffOnceItsTimeHasPassed()
	{
		GameObject spark = this.Make(new GameObject("Spark"));
		spark.AddComponent<SelfDisable>();
		// The object is still on after 16 frames and off by frame 20.
		PlayerLoop.Run(16);
		Assert.True(spark.activeSelf);
		PlayerLoop.Run(4);
		Assert.False(spark.activeSelf);
	}

	[Fact]
	public void ASingletonKeepsTheFirstInstanceAndDestroysALaterOnesObject()
	{
		UIEventManager first = this.Make(new GameObject("First")).AddComponent<UIEventManager>();
		GameObject second = this.Make(new GameObject("Second"));
		second.AddComponent<UIEventManager>();
		// Unity's overloaded == reports a destroyed object as null, which Assert.Null, checking
		// the plain reference, would not.
		Assert.True(second == null);
		Assert.Same(first, Singleton<UIEventManager>.Instance);
	}
}
