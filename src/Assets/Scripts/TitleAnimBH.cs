/// <summary>
/// Resets the score when the title scene starts and loops this object's animation.
/// </summary>
[System.Serializable]
public class TitleAnimBH
  : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        Score.ResetScore();
        this.animation.wrapMode = UnityEngine.WrapMode.Loop;
        this.animation.Play();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
