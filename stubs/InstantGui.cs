// Stand-in for the base classes of the Instant GUI asset, which no registry serves: an element with
// relative edges in percent, laid out (Align) and then acted on (Action) every frame. Nothing is drawn;
// the pointer is a device, so the host reports a press by setting pressed.
using UnityEngine;

public class InstantGuiEdges
{
  public int left;
  public int right;
  public int top;
  public int bottom;
}

public class InstantGuiElement : MonoBehaviour
{
  public InstantGuiEdges relative = new InstantGuiEdges();
  public bool pressed;
  public bool activated;

  void Update()
  {
    Align();
    Action();
  }

  public virtual void Align()
  {
  }

  /// <summary>activated holds for the frame in which the element was pressed.</summary>
  public virtual void Action()
  {
    activated = pressed;
    pressed = false;
  }
}

public class InstantGuiActivator
{
  public GameObject target;

  public void Activate(InstantGuiElement element)
  {
    target.SetActive(true);
  }
}
