// Stand-in for the NGUI widgets that InterfaceHandler uses; nothing is drawn here.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public Color color;
}

public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
}
