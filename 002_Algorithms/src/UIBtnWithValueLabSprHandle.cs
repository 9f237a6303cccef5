/*
 * Button handle that carries an object value and adds one sprite and two labels, each label with a
 * UITextFormat looked up through Utility.GetComponent using its private field.
 */
using System;
using UnityEngine;

[Serializable]
public class UIBtnWithValueLabSprHandle : UIBtnWithValueHandle<object> {
    public UILabel lab1;
    private UITextFormat mFormatLab1;
    public UILabel lab2;
    private UITextFormat mFormatLab2;
    public UISprite spr1;

    public UITextFormat formatLab1 {
        get {
            return Utility.GetComponent<UILabel, UITextFormat>(lab1, mFormatLab1);
        }
    }
    public UITextFormat formatLab2 {
        get {
            return Utility.GetComponent<UILabel, UITextFormat>(lab2, mFormatLab2);
        }
    }
}
