/// <summary>
/// Finds the UILabel among this object's children at start and keeps it in lbl.
/// </summary>
[System.Serializable]
public class WinMSG
  : UnityEngine.MonoBehaviour
{
    public UILabel lbl;

    public virtual void Start()
    {
        this.lbl = (UILabel)this.GetComponentInChildren(typeof(UILabel));
    }

    public virtual void Main()
    {
    }
}
