/*
 * A view that other code reaches through a static instance and that turns calls and events into
 * injected signal dispatches. Awake stores the instance, so Instance stays null until then; while
 * listeners are attached, each rewarded-ad ready event triggers a button refresh.
 */
using TabTale;


	/** @class GameSignal
	 * GameSignal is the view that passes game events on as signals.
	 */
public class GameSignal : GameView
{
	private static GameSignal _this;
	public GameSignal ()
	{
	}

	public static GameSignal Instance
	{
		get{return _this;}
	}

	protected override void Awake ()
	{
		base.Awake ();
		_this = this;

	}

	[Inject]
	public RewardedAdReadySignal rewardedAdReadySignal { get; set; }
	[Inject]
	public UpdateRvButtonSignal refreshRvSignal { get; set;}

	protected override void AddListeners ()
	{
		base.AddListeners ();
		rewardedAdReadySignal.AddListener (RvReadyEvent);
	}

	protected override void RemoveListeners ()
	{
		base.RemoveListeners ();
		rewardedAdReadySignal.RemoveListener (RvReadyEvent);
	}

	/// <summary>
	/// The ready flag is ignored: every event, true or false, dispatches the refresh.
	/// </summary>
	private void RvReadyEvent (bool isReady)
	{
		refreshRvSignal.Dispatch ();
	}

	#region fishing
	[Inject]
	public NextButtonEnableSingal m_NextEnableSingal { get; set;}
	public void SetNextButtonEnable(bool enable)
	{
		m_NextEnableSingal.Dispatch (enable);
	}

	[Inject]
	public NextButtonStateSingal m_NextStateSingal { get; set;}
	public void SetNextButtonState(NextButtonState state)
	{
		m_NextStateSingal.Dispatch (state);
	}
	#endregion

}
