/*
 * Holds one touch, a list of colliders, and a moved flag.
 */
using UnityEngine;
using System.Collections;

public class Finger
{
    public iPhoneTouch touch;
    public ArrayList colliders = new ArrayList();
    public bool moved = false;
}
