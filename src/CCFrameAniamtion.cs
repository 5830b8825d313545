/*
 * Poses an object from its Animation clip one frame at a time, each time PlayByFrame is called,
 * instead of letting the clip play on its own. Init picks the clip and works out how many frames
 * it has. Start runs Init with default arguments only when no Animation has been found yet.
 * PlayByFrame moves a frame counter forward and fires onFinished once the counter passes the last
 * frame.
 */
using UnityEngine;

//逐帧播放动画
public class CCFrameAniamtion : MonoBehaviour
{
    private Animation m_Animation;
    private AnimationClip m_Clip;
    private int m_Frame = 0;
    private int m_MaxFrame;
    private float m_Anilength;

    /// <summary>
    /// The empty default lets PlayByFrame call onFinished without checking for null.
    /// </summary>
    public System.Action onFinished = () =>
    {

    };

    public Animation Animation
    {
        get { return m_Animation; }
    }

    void Start()
    {
        if (m_Animation == null)
            Init();
    }

    public void Init(string animation_name = null,float speed = 1)
    {
        m_Animation = GetComponent<Animation>();
        if (m_Animation == null)
        {
            Debug.LogError(this.name + " doesn't containt [CCFrameAniamtion]");
            return;
        }
        if(string.IsNullOrEmpty(animation_name))
        {
            m_Clip = m_Animation.clip;
        }
        else
        {
            m_Clip = m_Animation.GetClip(animation_name);
        }
        m_Frame = 0;
        if (m_Clip == null)
        {
            Debug.LogError(this.name + " has no clip " + animation_name);
            return;
        }

        m_Anilength = m_Clip.length;
        // Frames are counted at 30 per second over speed, so a 2 s clip at speed 1.5 gives 40
        // frames.
        m_MaxFrame  = System.Math.Max(1, (int)(m_Anilength * 30 / speed));     //xxx:动画用30帧播放
    }
    

    public void PlayByFrame()
    {
        if (m_Clip == null)
            return;
        // This restarts the loop after a finish: with 40 frames, a counter at 41 wraps to 1, not
        // 0.
        if (m_Frame > m_MaxFrame)
            m_Frame = m_Frame % m_MaxFrame;

        // The counter maps onto clip time, so frame 20 of 40 in a 2 s clip samples the pose at 1
        // s.
        float time = ((float)m_Frame) / m_MaxFrame * m_Anilength;
        m_Clip.SampleAnimation(m_Animation.gameObject, time);
        ++m_Frame;
        if (m_Frame > m_MaxFrame)
        {
            onFinished();
        }
    }

    public float GetPercent()
    {
        // Before Init has set a frame count, this returns 0 instead of dividing by zero.
        if (m_MaxFrame == 0)
            return 0;

        return ((float)m_Frame) / m_MaxFrame;
    }

    public float GetTime()
    {
        return ((float)m_Frame) / m_MaxFrame * m_Anilength;
    }
}
