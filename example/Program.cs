/*
 * Runs seven small scenarios against the game scripts on the stub engine and prints one numbered
 * line for each. The stub GameObject never calls lifecycle methods on its own, so each scenario
 * sets up its fields first and then sends Awake or Start through SendMessage. Fields such as
 * m_PhotoObject are written by reflection through SetSerializedField. Signals come from the static
 * Injector, which returns one shared instance per type, so a listener added here hears dispatches
 * made anywhere in the process.
 */
using System;
using TabTale;
using UnityEngine;
using UnityEngine.UI;

var anim = new GameObject("dancer").AddComponent<Animation>();
var clip = anim.clip = new AnimationClip { length = 0.1f };
var player = anim.gameObject.AddComponent<CCFrameAniamtion>();
player.onFinished = () => Console.Write($" [onFinished at {clip.sampledTime}]");
// Init is never called here, unlike in the tests, so the five frames run on the player's defaults.
anim.gameObject.SendMessage("Start");
Console.Write("1 animation sampled at");
for (int i = 0; i < 5; i++) { player.PlayByFrame(); Console.Write($" {clip.sampledTime}"); }
Console.WriteLine();

var toggle = new GameObject("sound");
var click = toggle.AddComponent<Button>().onClick;
var image = toggle.AddComponent<Image>();
var button = toggle.AddComponent<CCToggleButton>();
button.onSprite = new Sprite { width = 64, height = 64 };
button.offSprite = new Sprite { width = 48, height = 48 };
// Awake is sent only after both sprites are set, because it is expected to show the off sprite at
// its native size.
toggle.SendMessage("Awake");
click.Invoke();
Console.WriteLine($"2 toggle clicked: isOn={button.isOn}, image {image.width}x{image.height}");

var photo = new GameObject("photo");
// The object starts inactive, so the printed shown value tells whether setCamerPhoto activates it.
photo.SetActive(false);
var renderer = photo.AddComponent<MeshRenderer>();
renderer.sharedMaterial = new Material();
var topper = photo.AddComponent<CakePhotoTopperView>();
topper.SetSerializedField("m_PhotoObject", photo);
topper.setCamerPhoto(new Texture2D());
Console.WriteLine($"3 topper: has photo={renderer.material.mainTexture != null}, shown={photo.activeSelf}");

var ribbon = new GameObject("Ribbon_2_5_1(Clone)");
var collider = ribbon.AddComponent<Collider>();
var tag = ribbon.AddComponent<CakeRibbonTag>();
ribbon.SendMessage("Start");
tag.SetColliderEnable(false);
Console.WriteLine($"4 ribbon: shape {tag.shapeindex}, index {tag.index}, layer {tag.layer}, collider on={collider.enabled}");

var game = new GameObject("game");
game.AddComponent<GameSignal>();
game.SendMessage("Awake");
game.SendMessage("Start");
Injector.Get<UpdateRvButtonSignal>().AddListener(() => Console.WriteLine("5 rewarded ad ready: RV button refreshed"));
Injector.Get<RewardedAdReadySignal>().Dispatch(true);
Injector.Get<NextButtonEnableSingal>().AddListener(enable => Console.Write($"6 next button: enable={enable}"));
Injector.Get<NextButtonStateSingal>().AddListener(state => Console.WriteLine($", state={state}"));
GameSignal.Instance.SetNextButtonEnable(true);
GameSignal.Instance.SetNextButtonState(NextButtonState.Highlighted);

var mask = game.AddComponent<ScreenMaskControl>();
mask.SetSerializedField("m_ScreenMask", new GameObject("mask"));
mask.SetTouchEnable(false);
Console.WriteLine($"7 touch off: mask present={mask.IsMaskPresent}");
