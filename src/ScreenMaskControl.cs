/*
 * Blocks touches by showing a serialized mask object, which is active whenever touch is disabled.
 */
using UnityEngine;
using TabTale;

public class ScreenMaskControl  : GameView {

	[SerializeField]
	GameObject m_ScreenMask;

	public void SetTouchEnable(bool enable)
	{
		m_ScreenMask.SetActive (!enable);
	}
	public bool IsMaskPresent
	{
		get{return m_ScreenMask.activeSelf;}
	}
}
