/*
 * Pairs an icon sprite with the link that clicking it opens.
 */
using UnityEngine;

[System.Serializable]
public class IconInfo
{
    public Sprite icon;
    public string link;
}
