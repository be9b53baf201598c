/*
 * Switches six image-effect components on the same GameObject on or off to match static flags in
 * GraphicsScript. startBool makes the sync run once in Start. updateBool makes it run every frame
 * in Update, so flag changes made elsewhere take effect on the next frame. With both false it
 * never runs.
 */
using UnityEngine;

public class CameraOptionsMainMenu : MonoBehaviour
{
    /// <summary>
    /// The two flags are independent. If both are true, the sync runs once in Start and then again
    /// every frame.
    /// </summary>
    public bool startBool;
    public bool updateBool;

    void Start()
    {
        if(startBool)
        {
            CameraOptions();
        }
    }

    void Update()
    {
        if(updateBool)
        {
            CameraOptions();
        }
    }

    /// <summary>
    /// Each effect is looked up with GetComponent on every call, which means six lookups per frame
    /// when updateBool is set. Each pair of branches sets enabled to the value of its
    /// GraphicsScript flag. When a component is missing, both conditions are false and that effect
    /// is skipped, so a camera carrying only some of the six effects still works.
    /// </summary>
    void CameraOptions()
    {
        UnityStandardAssets.ImageEffects.BloomOptimized bloom = GetComponent<UnityStandardAssets.ImageEffects.BloomOptimized>();
        UnityStandardAssets.ImageEffects.Antialiasing antialiasing = GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>();
        UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration vignette = GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>();
        UnityStandardAssets.ImageEffects.EdgeDetection edge = GetComponent<UnityStandardAssets.ImageEffects.EdgeDetection>();
        UnityStandardAssets.ImageEffects.DepthOfField depth = GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>();
        UnityStandardAssets.ImageEffects.CameraMotionBlur motion = GetComponent<UnityStandardAssets.ImageEffects.CameraMotionBlur>();

        if (GraphicsScript.bloomBool && bloom != null)
        {
            bloom.enabled = true;
        }
        else if(!GraphicsScript.bloomBool && bloom != null)
        {
            bloom.enabled = false;
        }

        if(GraphicsScript.antialiasingBool && antialiasing != null)
        {
            antialiasing.enabled = true;
        }
        else if(!GraphicsScript.antialiasingBool && antialiasing != null)
        {
            antialiasing.enabled = false;
        }

        if(GraphicsScript.vignetteBool && vignette != null)
        {
            vignette.enabled = true;
        }
        else if(!GraphicsScript.vignetteBool && vignette != null)
        {
            vignette.enabled = false;
        }

        if(GraphicsScript.edgeBool && edge != null)
        {
            edge.enabled = true;
        }
        else if(!GraphicsScript.edgeBool && edge != null)
        {
            edge.enabled = false;
        }

        if(GraphicsScript.depthBool && depth != null)
        {
            depth.enabled = true;
        }
        else if(!GraphicsScript.depthBool && depth != null)
        {
            depth.enabled = false;
        }

        if(GraphicsScript.motionBool && motion != null)
        {
            motion.enabled = true;
        }
        else if(!GraphicsScript.motionBool && motion != null)
        {
            motion.enabled = false;
        }
    }
}
