// Stand-in for the NGUI widgets that no registry serves: only the two members the battle screen uses.
using UnityEngine;

public class UILabel : Component
{
    public string text;
}

public class UISprite : Component
{
    public float fillAmount;
}
