namespace DigitalRuby.ThunderAndLightning
{
    public class DemoScript2D : UnityEngine.MonoBehaviour
    {
        public UnityEngine.GameObject spriteToRotate;

        // Start is called before the first frame update
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            // Turns the sprite 10 degrees per second about z, regardless of frame rate.
            spriteToRotate.transform.Rotate(0.0f, 0.0f, UnityEngine.Time.deltaTime * 10.0f);
        }
    }
}
