/*
 * Records every touch message it receives: once in mensajes as the message name and finger id, and
 * once on the console with the object's name. Each On method only forwards its own name to Recibe.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The example's touchable object: prints each touch message that reaches it, and keeps it.
/// </summary>
public class Tocable : MonoBehaviour
{
    /// <summary>
    /// Never cleared here. Each entry is the message name, a space and the finger id, such as
    /// "OnTouchDown 0".
    /// </summary>
    public List<string> mensajes = new List<string>();

    void Recibe(string mensaje, int dedo)
    {
        mensajes.Add(mensaje + " " + dedo);
        Console.WriteLine("  " + name + " recibe " + mensaje + " (dedo " + dedo + ")");
    }

    void OnTouchDown(int dedo) { Recibe("OnTouchDown", dedo); }
    void OnTouchDrag(int dedo) { Recibe("OnTouchDrag", dedo); }
    void OnTouchEnter(int dedo) { Recibe("OnTouchEnter", dedo); }
    void OnTouchExit(int dedo) { Recibe("OnTouchExit", dedo); }
    void OnTouchOver(int dedo) { Recibe("OnTouchOver", dedo); }
    void OnTouchUp(int dedo) { Recibe("OnTouchUp", dedo); }
    void OnCrossEnter(int dedo) { Recibe("OnCrossEnter", dedo); }
    void OnCrossExit(int dedo) { Recibe("OnCrossExit", dedo); }
    void OnTouchDownDouble(int dedo) { Recibe("OnTouchDownDouble", dedo); }
    void OnTouchHold(int dedo) { Recibe("OnTouchHold", dedo); }
    void OnTouchIdle(int dedo) { Recibe("OnTouchIdle", dedo); }
    void OnTouchHoldEnded(int dedo) { Recibe("OnTouchHoldEnded", dedo); }
    void OnTouchMoved(int dedo) { Recibe("OnTouchMoved", dedo); }
    void OnTouchUpDouble(int dedo) { Recibe("OnTouchUpDouble", dedo); }
}
