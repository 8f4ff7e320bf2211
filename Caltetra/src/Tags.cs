/*
 * Holds four shared tag name strings as static fields.
 */
using UnityEngine;

public static class Tags
{
    public static string UIImage = "UIImage";
    public static string ShowButton = "ShowButton";
    public static string Title = "Title";
    public static string PageAnim = "PageAnim";
}
