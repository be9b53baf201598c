namespace DigitalRuby.ThunderAndLightning
{
    public class DemoPathScript : UnityEngine.MonoBehaviour
    {
        public UnityEngine.GameObject Crate;

        // Start is called before the first frame update
        void Start()
        {
            // A one-time spin in radians per second; Crate needs a Rigidbody.
            Crate.GetComponent<UnityEngine.Rigidbody>().angularVelocity = new UnityEngine.Vector3(0.2f, 0.3f, 0.4f);
        }
    }
}
