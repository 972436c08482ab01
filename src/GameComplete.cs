/*
 * Runs the end-of-game screen: it shows or hides a share panel, captures the screen to a PNG for
 * saving to the gallery or attaching to an email, and briefly shows a saved image on the save
 * button. Before each capture the camera is switched off. It is switched back on when the capture
 * coroutine ends, by ImageSaved two seconds later, or by the ScreenshotManager events. The
 * imageSaved flag links ScreenshotSaved and WaitForSavingScreenShot, so whichever runs first sets
 * it and the other's check is skipped.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using System.IO;

public class GameComplete : MonoBehaviour 
{


    bool imageSaved;
    /// <summary>
    /// Static, so it persists across scene reloads; startCount &lt; 2 holds only for the first
    /// Start after the class loads.
    /// </summary>
    protected static int startCount = 0;
    public GameObject ShareSheet;
    public GameObject screenshotSavingErrorLabel;
    public UISprite saveButton;
    public Camera cam;

    void Start()
    {
        startCount++;
        if (startCount < 2)
        {
            ShareSheet.SetActive(false);
        }
        // These handlers are added on every Start and removed in OnDestroy.
        ScreenshotManager.ScreenshotFinishedSaving += ScreenshotSaved;
        ScreenshotManager.ImageFinishedSaving += ImageSaved;
    }

    void OnDestroy()
    {
        ScreenshotManager.ScreenshotFinishedSaving -= ScreenshotSaved;
        ScreenshotManager.ImageFinishedSaving -= ImageSaved;
    }

    void Update()
    {

    }
   
    void Restart()
    {
        // Reloading the scene creates a new instance whose Start increments startCount again, so
        // it no longer hides ShareSheet.
        Application.LoadLevel(Application.loadedLevel);
    }


    #region Screenshot
    void SaveScreenshot()
    { 
        cam.enabled = false;
        imageSaved = false;

        Debug.Log("save screenshot");
        GameObject.Find("Soundmanager").GetComponent<Soundmanager>().PlayCaptureSound();


        // The lambda runs after the PNG is written, passing its path to the gallery save and then
        // showing an alert.
        StartCoroutine(saveScreenshotToSDCard((path) => {
            var result = Prime31.EtceteraAndroid.saveImageToGallery(path, "Kidimage");
            Debug.Log("did save to gallery: " + result);
            Prime31.EtceteraAndroid.showAlert(string.Empty, "Image saved!", "OK");
        }));
        // Two seconds later, ImageSaved re-enables the camera whether or not the save has
        // finished.
        Invoke("ImageSaved", 2);
    }

    void WaitForSavingScreenShot()
    {
        // If ScreenshotSaved already set the flag, nothing is shown; setting it here makes the
        // error label appear only once.
        if (!imageSaved)
        {
            cam.enabled = true;

            Debug.Log("screenshot taking time");
            screenshotSavingErrorLabel.SetActive(true);
            imageSaved = true;
        }
    }

    #endregion

    #region Share
    void Share()
    {
        ShareSheet.SetActive(true);
    }

    void ShareOnTwitter()
    {
        GameObject.Find("Soundmanager").GetComponent<Soundmanager>().PlayCaptureSound();
        ShareManager.Share("Check out the custom charcter I created with this app.", "http://bit.ly/WLjr2x", "", "en");

    }
  
    public void Twitterresponce()
    {
        cam.enabled = true;
    }
    #endregion

    void ScreenshotSaved()
    {
        cam.enabled = true;
        imageSaved = true;
        // Cancels any pending timeout check, so a finished save never shows the error label.
        CancelInvoke("WaitForSavingScreenShot");
        Debug.Log("screenshot finished saving");
        saveButton.spriteName = "saved";
        // Restores the normal sprite after one second.
        Invoke("ReturnSavedName", 1f);
    }

    void ReturnSavedName()
    {
        saveButton.spriteName = "save";
    }

    void ImageSaved()
    {
        cam.enabled = true;
        Debug.Log(" finished saving");
    }

    void Dismiss()
    {
        ShareSheet.SetActive(false);
    }

    void SendEmail()
    {
        GameObject.Find("Soundmanager").GetComponent<Soundmanager>().PlayCaptureSound();
        cam.enabled = false;

        // Uses the same capture path as SaveScreenshot, but opens an email composer with the PNG
        // attached.
        StartCoroutine(saveScreenshotToSDCard((path) => {
            Prime31.EtceteraAndroid.showEmailComposer(string.Empty, "Your Game Name", "Check out the custom charcter I created with this app. \n Your Game Link", true, path);
        }));
        Invoke("ImageSaved", 2);        
    }

    IEnumerator saveScreenshotToSDCard(Action<string> completionHandler)
    {
        // ReadPixels is only valid once the frame has finished rendering, so the capture waits
        // until the end of the frame.
        yield return new WaitForEndOfFrame();

        var tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, false);
        byte[] bytes = tex.EncodeToPNG();
        Destroy(tex);
        // The file name is fixed, so each capture overwrites the previous image.
        var path = System.IO.Path.Combine(Application.persistentDataPath, "myImage.png");

        System.IO.File.WriteAllBytes(path, bytes);
        // The handler runs right after the write, in the same frame.
        completionHandler(path);
        cam.enabled = true;
    }

    IEnumerator TakeScreenshot()
    {
        yield return new WaitForEndOfFrame();

        var width = Screen.width;
        var height = Screen.height;
        var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        // Read screen contents into the texture
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();
        byte[] screenshot = tex.EncodeToPNG();


        var wwwForm = new WWWForm();
        // Adds the PNG bytes as the "image" field of a multipart form.
        wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
        wwwForm.AddField("message", "Check out the custom charcter I created with this app. http://bit.ly/WLjr2x");
        cam.enabled = true;
    }





    void LaunchAdd()
    {


    }
}
