/*
 * Reads three integers from the GameObject's name at Start and caches its collider so callers can
 * switch it on or off.
 */
using UnityEngine;

public class CakeRibbonTag : MonoBehaviour {

	public int shapeindex ;
	public int index ;
	public int layer ;
	private Collider m_Collider ;
	public CakeRibbonTag()
	{
	}
	void Start()
	{
		string[] tempTable;
		// The name must contain '(' and at least four underscore-separated parts, so
		// "A_2_5_1(Clone)" gives shapeindex 2, index 5 and layer 1.
		string tempStr = this.name.Substring(0,this.name.IndexOf('('));
		
		tempTable = tempStr.Split('_');
		
		shapeindex = int.Parse(tempTable[1]);
		index = int.Parse(tempTable[2]);
		layer = int.Parse(tempTable[3]);
		
		m_Collider = this.GetComponent<Collider>();
	}
	
	public void SetColliderEnable(bool enable)
    {
		// The collider is cached in Start, so calling this before Start has run throws.
		m_Collider.enabled = enable;
	}
}
