/*
 * Plays a sprite-sheet animation on a RawImage by moving its uvRect across a columns×rows grid,
 * once per activation. Start shows frame 0 and hides the object. SetOn(true) reactivates it at
 * frame 0 and lets Update advance imageCount at fps frames per second until every cell has been
 * shown. SetOn(false) hides it and rewinds to frame 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteScript : MonoBehaviour {
    public int columns;
    public int rows;
    public int fps;

    private bool isOn;

    private RawImage texture;

    private bool oneShot;

    public int NumberOfImage;

    private float imageCount;

    public RawImage tex;

    void Start() {
        isOn = false;
        oneShot = false;
        imageCount = 0f;

        int imageNumber = (int)imageCount;
        // columns*rows must be nonzero, or the integer modulo throws.
        imageNumber = imageNumber % (columns * rows);

        var size = new Vector2(1.0f / columns, 1.0f / rows);

        var uIndex = imageNumber % columns;
        var vIndex = imageNumber / columns;

        // The UV origin is bottom-left, so rows are counted down from the top. With 4 columns and
        // 2 rows, frame 5 gives u=1, v=1, size (0.25, 0.5) and offset (0.25, 0).
        var offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);

        tex.uvRect = new Rect(offset.x, offset.y, size.x, size.y);
        imageCount += 0.3f;

        // Update does not run while the object is inactive, so nothing plays until SetOn(true).
        gameObject.SetActive(false);
    }

    public void SetOn(bool bl) {
        isOn = bl;

        if (!isOn) {
            gameObject.SetActive(false);

            imageCount = 0f;
            oneShot = true;

            int imageNumber = (int)imageCount;
            imageNumber = imageNumber % (columns * rows);

            var size = new Vector2(1.0f / columns, 1.0f / rows);

            var uIndex = imageNumber % columns;
            var vIndex = imageNumber / columns;

            var offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
            tex.uvRect = new Rect(offset.x, offset.y, size.x, size.y);
            imageCount += 0.3f;
        }
        else {
            gameObject.SetActive(true);
            oneShot = false;
            imageCount = 0f;

            int imageNumber = (int)imageCount;
            imageNumber = imageNumber % (columns * rows);

            var size = new Vector2(1.0f / columns, 1.0f / rows);

            var uIndex = imageNumber % columns;
            var vIndex = imageNumber / columns;

            var offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
            tex.uvRect = new Rect(offset.x, offset.y, size.x, size.y);
            imageCount += 0.3f;
        }
    }//SetOn()

    void Update() {
        if (isOn && !oneShot) {
            int imageNumber = (int)imageCount;
            imageNumber = imageNumber % (columns * rows);

            var size = new Vector2(1.0f / columns, 1.0f / rows);

            var uIndex = imageNumber % columns;
            var vIndex = imageNumber / columns;

            var offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
            tex.uvRect = new Rect(offset.x, offset.y, size.x, size.y);
            imageCount += Time.deltaTime * fps;

            // Stops after the last cell: 8 cells at fps 24 run for about a third of a second, and
            // uvRect then stays on the final frame.
            if (imageCount >= columns * rows) {
                oneShot = true;
            }
        }
    }
}
