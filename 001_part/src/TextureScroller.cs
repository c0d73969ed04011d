using System;
using UnityEngine;

[Serializable]
public partial class TextureScroller : MonoBehaviour {
    public float scrollSpeed;
    public int countX, countY;
    object singleTexSize;
    float offsetX, offsetY;

    public TextureScroller() {
        scrollSpeed = 5;
        countX = 4;
        countY = 4;
    }

    public virtual void Start() {
        // Each frame spans one grid cell, 0.25 by 0.25 with the default 4x4.
        singleTexSize = (object)new Vector2(1f / countX, 1f / countY);
        this.renderer.material.mainTextureScale = (Vector2)singleTexSize;
    }

    public virtual void Update() {
        float a = Mathf.Floor(Time.time * scrollSpeed);
        offsetX = a / countX;
        // Frame a gives column a % countX and row a / countX, rising downward; with countX 4 and a
        // = 6, offsetX 1.5, offsetY -0.25.
        offsetY = -(a - a % countX) / countY / countX;

        if (!(offsetX <= 1f))
            offsetX -= Mathf.Floor(offsetX);
        else if (!(offsetX >= 0))
            offsetX = offsetX - Mathf.Floor(offsetX) + 1f;

        if (!(offsetY <= 1f))
            offsetY -= Mathf.Floor(offsetY);
        else if (!(offsetY >= 0))
            offsetY = offsetY - Mathf.Floor(offsetY) + 1f;

        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(offsetX, offsetY));
    }

    public virtual void Main() {
    }
}
