using UnityEngine;

public class CakePhotoTopperView : MonoBehaviour {

	[SerializeField]
	GameObject m_PhotoObject;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary> 
	/// Adds the camera photo as a texture to the topper, making it visible.
	/// </summary>
	/// <param name="pTexture">P texture.</param>
	public void setCamerPhoto(Texture2D pTexture) {
		// Needs a MeshRenderer on m_PhotoObject.
		MeshRenderer mr = m_PhotoObject.GetComponent<MeshRenderer>();
		// Renderer.material makes a per-renderer copy, so toppers sharing the material keep their
		// own picture.
		mr.material.mainTexture = pTexture;
		m_PhotoObject.SetActive(true);
	}

	void OnDestroy() {
		//used to cull things up before deleting, if needed
	}
}
