/*
 * On click, scales the UISlider value by 150 and passes it as power to the dice's button_shoot;
 * e.g. a slider value of 0.5 gives 75.
 */
using System;
using UnityEngine;

[Serializable]
public class shootButton : MonoBehaviour
{
    private UISlider slider;

    public GameObject sliderGameObject;

    public GameObject directionGameObject;

    public GameObject dice;

    public void OnClick()
    {
        slider = (UISlider)sliderGameObject.GetComponent(typeof(UISlider));
        float power = slider.sliderValue * 150f;
        EasyTouchDice easyTouchDice = (EasyTouchDice)dice.GetComponent(typeof(EasyTouchDice));
        easyTouchDice.button_shoot(power);
    }
}
