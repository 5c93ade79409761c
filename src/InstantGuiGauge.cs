using UnityEngine;

public enum InstantGuiGaugeAlign
{
  left,
  right,
  top,
  bottom
}

public class InstantGuiGauge : InstantGuiElement
{
  public InstantGuiElement gauge;
  public float min;
  public float max;
  public float value;
  public InstantGuiGaugeAlign align;
  /// <summary>
  /// Only the edge named by align follows value. The other edges stay at 0 or 100 percent. Example:
  /// value 150, min 100, max 200, align left gives right = 50.
  /// </summary>
  public override void Align()
  {
    base.Align();

    if (gauge != null)
    {
      // value less min is divided by the range. The cast to int drops the fraction, so 24.9
      // percent becomes 24.
      if (align == InstantGuiGaugeAlign.right)
        gauge.relative.left = (int)((value - min) / (max - min) * 100);
      else
        gauge.relative.left = 0;

      if (align == InstantGuiGaugeAlign.left)
        gauge.relative.right = (int)((value - min) / (max - min) * 100);
      else
        gauge.relative.right = 100;

      if (align == InstantGuiGaugeAlign.top)
        gauge.relative.bottom = (int)((value - min) / (max - min) * 100);
      else
        gauge.relative.bottom = 100;

      if (align == InstantGuiGaugeAlign.bottom)
        gauge.relative.top = (int)((value - min) / (max - min) * 100);
      else
        gauge.relative.top = 0;
    }

  }
}
