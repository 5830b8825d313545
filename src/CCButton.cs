/*
 * Awake wires the Button on the same object to the overridable OnButtonClick, which does nothing
 * here.
 */
using UnityEngine;
using UnityEngine.UI;

public class CCButton : MonoBehaviour
{
	protected virtual void Awake()
	{
		GetComponent<Button>().onClick.AddListener(OnButtonClick);
	}

	protected virtual void Start()
	{
	}

	protected virtual void OnButtonClick()
	{
	}
}
