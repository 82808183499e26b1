/*
 * Image button that swaps its GUITexture between normal, hover and pressed textures. On a release
 * while pressed, it sends message to messagee with this GameObject as the argument. Main must run
 * before any mouse handler, since each of them writes through myGUITexture.
 */
using UnityEngine;

[System.Serializable]
public class GUIbutton : MonoBehaviour
{

    public Texture normalTexture;

    public Texture hoverTexture;

    public Texture pressedTexture;

    public GameObject messagee;

    public string message;

    /// <summary>
    /// Counts enter and press events: 1 means hovered, 2 means pressed while hovered.
    /// </summary>
    private int state;

    private GUITexture myGUITexture;

    public GUIbutton()
    {
        this.message = "ButtonPressed";
    }

    public virtual void OnMouseEnter()
    {
        this.state++;
        if (this.state == 1)
            this.myGUITexture.texture = this.hoverTexture;
    }

    public virtual void OnMouseDown()
    {
        this.state++;
        if (this.state == 2)
            this.myGUITexture.texture = this.pressedTexture;
    }

    public virtual void OnMouseUp()
    {
        // A release at state 2 counts as a click and drops back to 1, still hovered, though the
        // texture below resets to normal.
        if (this.state == 2)
        {
            this.state--;
            if (this.messagee)
                this.messagee.SendMessage(this.message, this.gameObject);
        } else
        {
            this.state--;
            // Clamped so a release with no prior enter cannot leave the count negative.
            if (this.state < 0)
                this.state = 0;
        }

        this.myGUITexture.texture = this.normalTexture;
    }

    public virtual void OnMouseExit()
    {
        if (this.state > 0)
            this.state--;
        if (this.state == 0)
            this.myGUITexture.texture = this.normalTexture;
    }

    public virtual void Main()
    {
        this.myGUITexture = (GUITexture)this.GetComponent(typeof(GUITexture));
    }

}
