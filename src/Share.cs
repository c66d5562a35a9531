/*
 * Captures the screen once the frame has rendered and saves it as a timestamped PNG in persistent
 * storage. Outside the editor, it then opens an Android send chooser carrying that file and the
 * Mes text. The share button image is hidden while the capture runs and shown again when it ends.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
public class Share : MonoBehaviour {
	private bool isProcessing=false;
	public Image Buttonshare;
	public string Mes;
	public void ButtonSharre(){
		// If a capture is already running, the image is hidden but no second coroutine starts.
		Buttonshare.enabled=false;
		if (!isProcessing){
			StartCoroutine(ShareScreenShot());
		}
	}
	public IEnumerator ShareScreenShot(){
		isProcessing= true;
		// ReadPixels needs the finished frame, so the capture waits for the end of the frame.
		yield return new WaitForEndOfFrame();
		Texture2D ScreenTexture = new Texture2D(Screen.width,Screen.height,TextureFormat.RGB24,true);
		ScreenTexture.ReadPixels(new Rect(0,0,Screen.width,Screen.height),0,0);
		ScreenTexture.Apply();
		byte[] dataToSave = ScreenTexture.EncodeToPNG();
		// The texture is freed as soon as its PNG bytes have been taken.
		Destroy(ScreenTexture);
		// File names go down to the second, so two shares within the same second write to the same
		// path and the second overwrites the first.
		string destination = Path.Combine(Application.persistentDataPath,System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss")+".png");
		File.WriteAllBytes(destination,dataToSave);
		if (!Application.isEditor){
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));
			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic <AndroidJavaObject>("parse","file://"+destination);
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_STREAM"),uriObject);
			// The later setType call replaces this value, so the intent is sent as image/png.
			intentObject.Call<AndroidJavaObject>("setType","text/plain");
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"),""+Mes);
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_SUBJECT"),"SUBJECT");
			intentObject.Call<AndroidJavaObject>("setType","image/png");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity",intentObject);
		}
		isProcessing=false;
		Buttonshare.enabled=true;
	}
}
