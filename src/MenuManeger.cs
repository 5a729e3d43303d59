/*
 * Keeps one static Material that any code can reach, null until it is assigned.
 */
using UnityEngine;

public class MenuManeger
{
    public static Material CustomSkin;
}
