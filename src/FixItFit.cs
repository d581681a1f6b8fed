/*
 * Rescales child GUITextures to the screen: textures tagged bg fill it, and the others keep their
 * aspect ratio with both sides multiplied by Screen.width/1280. The factors pass through shared
 * static fields that buttoncalculations fills and that Gamewin also reads, so they are valid only
 * right after that call.
 */
using UnityEngine;

public class FixItFit : MonoBehaviour {

    public GameObject verticalslider;

    GUITexture[] verticaltextures;

    GUITexture[] allscreens;

    public static float xval, xdashval, ydashval, zval;

 
    void Start()
    {
        verticaltextures = verticalslider.transform.GetComponentsInChildren<GUITexture>();
        allscreens = transform.GetComponentsInChildren<GUITexture>();
        resolutionIndependent();
    }


    void Update()
    {

    }


    void resolutionIndependent() {
        foreach (GUITexture texture in allscreens){
            if (texture.gameObject.tag != "bg") {
                buttoncalculations(texture.pixelInset.width, texture.pixelInset.height, 1280, 480);
                
                // Negative half-size offsets center each rect on its texture's position.
                texture.pixelInset = new Rect( - (Screen.width / ydashval) / 2,  - (Screen.width / zval) / 2,  (Screen.width / ydashval),   (Screen.width / zval));
                
            }
            else {
                texture.pixelInset = new Rect(-Screen.width/2,-Screen.height/2,Screen.width, Screen.height);
            }
        }
    }

    static void xfun(float buttonwidth, float buttonheight)
    {
        xval=buttonwidth / buttonheight;
    }

    static void xdashfun(float buttonwidth, float pageres, float minscreen)
    {

        xdashval = buttonwidth * minscreen / pageres ;
    }

    static void ydashfun(float minscreen, float xdashval)
    {
        ydashval = minscreen / xdashval;
    }

    static void zfun() {
        zval = xval*ydashval;
    }

    /// <summary>
    /// The four steps reduce to ydashval = pageres/buttonwidth and zval = pageres/buttonheight, and
    /// minscreen cancels; a 128x64 button with pageres 1280 on a 1920-wide screen becomes 1920/10
    /// by 1920/20, which is 192x96.
    /// </summary>
    public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
    {
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres,  minscreen); 
        ydashfun(minscreen, xdashval);
        zfun();
    }

}
