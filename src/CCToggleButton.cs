/*
 * Flips an on/off flag on each click and shows onSprite or offSprite on an Image at the sprite's
 * native size.
 */
using UnityEngine;
using UnityEngine.UI;

public class CCToggleButton : CCButton
{

    [SerializeField]
    public Sprite onSprite;

    [SerializeField]
    public Sprite offSprite;

    [SerializeField]
    public Image m_IconImage;

    [SerializeField]
    public bool isOn;

    protected override void Awake()
    {
        // With no Image assigned, an Image on the same GameObject is used.
        if(m_IconImage==null){
            m_IconImage = GetComponent<Image>();
        }
        UpdateSprite();

        base.Awake();
    }

    protected override void Start () {
        base.Start();
    }

    protected override void OnButtonClick(){
        
        // Without an image a click does nothing, so isOn keeps its value.
        if(m_IconImage==null){
            return;
        }

        this.isOn = !this.isOn;

        UpdateSprite();

    }

    protected virtual void UpdateSprite(){
        // If either sprite is missing, the image keeps its current sprite and size.
        if(onSprite==null || offSprite==null || m_IconImage==null){
            return;
        }
        this.m_IconImage.sprite = this.isOn ? this.onSprite : this.offSprite;
        this.m_IconImage.SetNativeSize();
    }

    /// <summary>
    /// Unlike a click, this sets isOn even when there is no image.
    /// </summary>
    public void SetOn(bool enable){
        this.isOn = enable;
        UpdateSprite();
    }
}
