using UnityEngine;
using System;

/// <summary>
/// Reads the stick and the buttons; a button that goes down is sent as OnButtonDown to this GameObject.
/// </summary>
public class ComboSystem : MonoBehaviour {

    public float zonaMuerta = 0.2f;

    private string[] botones = { "A", "B", "X", "Y", "LB", "RB" };

    void Update()
    {
        foreach (string boton in botones)
        {
            if (Input.GetButtonDown(boton))
                gameObject.SendMessage("OnButtonDown", boton, SendMessageOptions.DontRequireReceiver);
        }
    }

    public float GetAxis(string eje)
    {
        return Input.GetAxis(eje);
    }

    // 0 inside the dead zone, else 1 up, 2 up-right, 3 right ... 8 up-left, clockwise.
    public int GetJoystickDirection()
    {
        float horizontal = GetAxis("Horizontal");
        float vertical = GetAxis("Vertical");
        if (horizontal * horizontal + vertical * vertical < zonaMuerta * zonaMuerta)
            return 0;
        int sector = (int)Math.Round(Math.Atan2(horizontal, vertical) / (Math.PI / 4));
        return (sector + 8) % 8 + 1;
    }
}
