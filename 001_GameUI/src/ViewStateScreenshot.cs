/*
 * Singleton view that freezes a frame into a texture shown as a masking background. take only sets
 * StartGame.setScreenshotBg; takeNow then reads the screen once into a texture and shows it. A
 * preloader appears after one unscaled second if the capture is still held. hide clears the flag,
 * hides both elements and destroys the texture, so the next takeNow captures a fresh frame.
 */
using System.Collections;
using Gui;
using UnityEngine;
using UnityEngine.UI;

public class ViewStateScreenshot : ViewBase<ConnectorStateScreenshot> {
    
    private UnityEngine.Texture2D texture;

    private static ViewStateScreenshot instance;
    
    private bool firstTime = true;
    
    public ViewStateScreenshot() : base("GUI/StateScreenshot/StateScreenshot", GuiUtils.SortLayer.MASK) {
        
    }

    public static ViewStateScreenshot Get {
        get {
            if (null == instance) {
                instance = new ViewStateScreenshot();                
            }
            return instance;
        }
    }

    public bool isVisible() {
        // Visibility is tracked by whether a captured texture is held, not by the image's enabled
        // state.
        return null != texture;
    }

    public void take() {
        StartGame.setScreenshotBg = true;
    }

    private void dumbHack() {
        var vrt = connector.image.transform as RectTransform;
        if (firstTime) {
            firstTime = false;
        }
    }

    public void takeNow() {
        // While a capture is held, later calls keep the first one.
        if (null != texture) {
            return; //already took screenshot
        }
        var width = ScreenResolutions.get.renderWidth;
        var height = ScreenResolutions.get.renderHeight;
        var screenBackground = new Texture2D(width, height, TextureFormat.RGB24, false);
        // Copies the currently active render target into the new texture at render resolution.
        screenBackground.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
        screenBackground.Apply();
        texture = screenBackground;
        
        dumbHack();

        connector.image.texture = screenBackground;
        // dumbHack clears firstTime on its first call, before this line runs, so the image ends up
        // enabled.
        connector.image.enabled = !firstTime;

        StartGame.Get.StartCoroutine(showPreloader());
    }

    private IEnumerator showPreloader() {
        yield return new Utils.WaitUnscaled(1f);
        // hide may have run during the wait, in which case the preloader stays off.
        if (null != texture) {
            connector.preloader.SetActive(true);
        }
    }

    public void hide() {
        StartGame.setScreenshotBg = false;
        connector.image.enabled = false;
        connector.preloader.SetActive(false);
        // Destroying the texture and nulling it lets takeNow capture again.
        if (null != texture) {
            Object.Destroy(texture);
            texture = null;
        }
    }
}
