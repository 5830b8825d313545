/*
 * Exercises each game script on the stub engine with xUnit facts, sending lifecycle methods
 * through SendMessage. Results are packed into tuples so that one Assert.Equal checks several of
 * them at once. The static Injector keeps one signal per type for the whole process, so listeners
 * added in one fact stay attached in later ones; each fact counts only through its own local
 * variables.
 */
using System;
using System.IO;
using TabTale;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
	[Fact]
	public void FrameAnimation()
	{
		var anim = new GameObject("dancer").AddComponent<Animation>();
		var clip = new AnimationClip { length = 1 };
		anim.clip = new AnimationClip { length = 5 };
		anim.AddClip(clip, "wave");
		var player = anim.gameObject.AddComponent<CCFrameAniamtion>();
		int finished = 0;
		player.onFinished = () => finished++;
		// Plays the registered clip of length one rather than the default clip of length five.
		// After four frames, the clip should be sampled at its full length, onFinished should have
		// fired exactly once, and GetPercent should report 4/3.
		player.Init("wave", 10);
		for (int i = 0; i < 4; i++) player.PlayByFrame();
		Assert.Equal((1f, 1, 4f / 3), (clip.sampledTime, finished, player.GetPercent()));
		// A fifth frame is expected to sample at 1/3 and report GetTime as 2/3, without firing
		// onFinished a second time.
		player.PlayByFrame();
		Assert.Equal((1f / 3, 1, 2f / 3), (clip.sampledTime, finished, player.GetTime()));

		var stderr = Console.Error;
		var error = new StringWriter();
		Console.SetError(error);
		// The stub's Debug.LogError writes to Console.Error, so the swapped writer should hold an
		// error naming this object, which has no Animation.
		new GameObject("lonely").AddComponent<CCFrameAniamtion>().gameObject.SendMessage("Start");
		// An unregistered clip name must not throw here, since an exception would fail the fact.
		player.Init("bow");
		player.PlayByFrame();
		Console.SetError(stderr);
		Assert.Contains("lonely", error.ToString());
	}

	[Fact]
	public void ToggleButton()
	{
		var go = new GameObject("sound");
		var click = go.AddComponent<Button>().onClick;
		var image = go.AddComponent<Image>();
		var toggle = go.AddComponent<CCToggleButton>();
		Sprite on = toggle.onSprite = new Sprite { width = 64 }, off = toggle.offSprite = new Sprite { width = 48 };
		go.SendMessage("Awake");
		Assert.Equal((off, 48), (image.sprite, image.width));
		click.Invoke();
		Assert.Equal((true, on, 64), (toggle.isOn, image.sprite, image.width));
		toggle.SetOn(false);
		Assert.Same(off, image.sprite);
		// With no on sprite, a click still flips isOn but leaves the off sprite showing.
		toggle.onSprite = null;
		click.Invoke();
		Assert.Equal((true, off), (toggle.isOn, image.sprite));
		var bare = new GameObject("bare");
		bare.AddComponent<Button>();
		var plain = bare.AddComponent<CCToggleButton>();
		(plain.onSprite, plain.offSprite) = (on, off);
		// An object with no Image must get through Awake without throwing.
		bare.SendMessage("Awake");
	}

	[Fact]
	public void PhotoToppersSharingAMaterialKeepTheirOwnPhoto()
	{
		var shared = new Material();
		GameObject Topper(Texture2D photo)
		{
			var go = new GameObject("photo");
			go.SetActive(false);
			go.AddComponent<MeshRenderer>().sharedMaterial = shared;
			var topper = go.AddComponent<CakePhotoTopperView>();
			topper.SetSerializedField("m_PhotoObject", go);
			topper.setCamerPhoto(photo);
			return go;
		}
		var first = new Texture2D();
		var shown = Topper(first);
		// Both toppers share one Material; the first must keep its own photo, which a write to the
		// shared material would lose.
		Topper(new Texture2D());
		Assert.Equal((true, first), (shown.activeSelf, shown.GetComponent<MeshRenderer>().material.mainTexture));
	}

	[Fact]
	public void RibbonTag()
	{
		var go = new GameObject("Ribbon_2_5_1(Clone)");
		var collider = go.AddComponent<Collider>();
		var tag = go.AddComponent<CakeRibbonTag>();
		go.SendMessage("Start");
		tag.SetColliderEnable(false);
		// The expected values are the numbers in the object's name.
		Assert.Equal((2, 5, 1, false), (tag.shapeindex, tag.index, tag.layer, collider.enabled));
	}

	[Fact]
	public void RewardedAdReadyRefreshesUntilDestroyed()
	{
		var game = new GameObject("game");
		game.AddComponent<GameSignal>();
		game.SendMessage("Awake");
		game.SendMessage("Start");
		int refreshes = 0;
		Injector.Get<UpdateRvButtonSignal>().AddListener(() => refreshes++);
		var adReady = Injector.Get<RewardedAdReadySignal>();
		adReady.Dispatch(true);
		adReady.Dispatch(false);
		// The true and false dispatches each trigger a refresh; after OnDestroy, the third
		// dispatch must not.
		game.SendMessage("OnDestroy");
		adReady.Dispatch(true);
		Assert.Equal(2, refreshes);
	}

	[Fact]
	public void NextButton()
	{
		new GameObject("first").AddComponent<GameSignal>().gameObject.SendMessage("Awake");
		var last = new GameObject("last").AddComponent<GameSignal>();
		last.gameObject.SendMessage("Awake");
		// Instance is expected to be the GameSignal that was awakened last.
		Assert.Same(last, GameSignal.Instance);
		(bool, NextButtonState) got = default;
		Injector.Get<NextButtonEnableSingal>().AddListener(value => got.Item1 = value);
		Injector.Get<NextButtonStateSingal>().AddListener(value => got.Item2 = value);
		last.SetNextButtonEnable(true);
		last.SetNextButtonState(NextButtonState.Highlighted);
		Assert.Equal((true, NextButtonState.Highlighted), got);
	}

	[Fact]
	public void ScreenMask()
	{
		var mask = new GameObject("ui").AddComponent<ScreenMaskControl>();
		mask.SetSerializedField("m_ScreenMask", new GameObject("mask"));
		// Turning touch off shows the mask, and turning it back on hides it.
		mask.SetTouchEnable(false);
		Assert.True(mask.IsMaskPresent);
		mask.SetTouchEnable(true);
		Assert.False(mask.IsMaskPresent);
	}
}
