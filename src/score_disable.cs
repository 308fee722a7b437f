/*
 * Hides its own GameObject in two-player games, reading maxplayers from the dice's EasyTouchDice
 * that Main assigns.
 */
using System;
using UnityEngine;

[Serializable]
public class score_disable : MonoBehaviour
{
    public GameObject dice;

    public EasyTouchDice other;

    public void Update()
    {
        if (other.maxplayers == 2)
        {
            gameObject.active = false;
        }
    }

    public void Main()
    {
        other = (EasyTouchDice)dice.GetComponent(typeof(EasyTouchDice));
    }
}
