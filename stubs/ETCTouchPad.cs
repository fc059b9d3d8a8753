// Stand-in for the touch-controls plug-in's touch pad (touch input, not rebuilt): only the axis speeds
// that the scripts set.
public class ETCTouchPad : UnityEngine.MonoBehaviour
{
    public ETCAxis axisX = new ETCAxis(), axisY = new ETCAxis();
}

public class ETCAxis
{
    public float speed;
}
