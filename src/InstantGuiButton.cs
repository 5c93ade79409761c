/*
 * A GUI element that runs the base action, then fires onPressed when the element reports
 * activated.
 */
using UnityEngine;

//-------------------------------------------------------------------------------------------------
public class InstantGuiButton : InstantGuiElement
{
  public InstantGuiActivator onPressed;

  public override void Action()
  {
    base.Action();
    if (activated)
      onPressed.Activate(this);
  }

}
