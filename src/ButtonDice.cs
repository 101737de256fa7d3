/*
 * Toggles the dice between shown and hidden and keeps the button texture in step with
 * GameMain.IsDice. It shows buttonShow while the dice is hidden and buttonHide while it is shown.
 */
using UnityEngine;

public class ButtonDice : MonoBehaviour
{
    public Texture buttonShow, buttonHide;

    private void Start()
    {
        CheckButtonDiceStatus();
    }

    public void CheckButtonDiceStatus()
    {
        print(GameMain.O.IsDice);
        if (!GameMain.O.IsDice)
        {
            guiTexture.texture = buttonShow;
        }
        else if (GameMain.O.IsDice)
        {
            guiTexture.texture = buttonHide;
        }
    }

    private void OnMouseDown()
    {
        transform.localScale = new Vector3(-0.02f, -0.02f, 1);
    }

    private void OnMouseUp()
    {
        transform.localScale = new Vector3(0f, 0f, 1);
        // The toggle is ignored unless play is running and no map view, player move or dice
        // animation is active. The scale reset above still happens in every case.
        if (Main.O.IsPlay && !GameMain.O.IsMap && !GameMain.O.IsPlayerMoving && !GameMain.O.IsDiceAnimate)
        {
            if (GameMain.O.IsDice)
            {
                guiTexture.texture = buttonShow;
                GameMain.O.Dice.MoveToHide();
            }
            else if (!GameMain.O.IsDice)
            {
                guiTexture.texture = buttonHide;
                GameMain.O.Dice.MoveToShow();
            }
        }
    }
}
