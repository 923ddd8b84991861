/*
 * Rescales the attached GUIText's font size every frame, relative to a 600x450 reference screen.
 */
using UnityEngine;

/// <summary>
/// GUIText自動拡縮.
/// </summary>
[RequireComponent( typeof( GUIText ) )]
public class UbhAutoScaleGUIText : MonoBehaviour {

    GUIText _GuiText;

    float _OrgFontSize = 0.0f;

    void Awake() {
        this._GuiText = base.guiText;
        // Keeping the starting size stops each frame's scaling from compounding.
        this._OrgFontSize = this._GuiText.fontSize;
    }

    void Update() {
        var widthRate = Screen.width / 600.0f;
        var heightRate = Screen.height / 450.0f;
        // On landscape screens the height ratio wins, e.g. 1200x450 keeps the original size.
        var defaultRate = (Screen.height < Screen.width) ? heightRate : widthRate;
        this._GuiText.fontSize = (int)(_OrgFontSize * defaultRate);
    }
}
