/*
 * Static helpers that forward ad and exit requests to a Java bridge class through Unity's Android
 * interop. showAD picks a banner or interstitial by its number; getwudian queries the bridge once
 * per run.
 */
using UnityEngine;
using System;

public class GGManager
{
    public static int wudian = 0;
    public static bool isFirst = true;

    public static void showAD(int num)
    {
        Debug.Log("showAD"+num);
        
        // n is a threshold for a roll of 0–9. Every branch leaves it at 10, so each call except
        // num 9 loads an interstitial.
        int n = 10;
        if (num == 1)
        {
            n = 10;
        }
        
        else if (num == 5 || num == 7)
        {
            n = 10;
        }
        else if (num == 9)
        {
            // num 9 loads a banner with false and returns before the roll.
            AndroidJavaClass bridge= new AndroidJavaClass("org.roid.sharp.ILBridge");
            bridge.CallStatic("mediaLoadBanner",false);
            return;
        }

        int c = UnityEngine.Random.Range(0, 10);
        
        if(c < n)
        {
            AndroidJavaClass bridge = new AndroidJavaClass("org.roid.sharp.ILBridge");
            bridge.CallStatic("mediaLoadInter");
        }
    }
    
    public static void getwudian()
    {
        // After the first call, isFirst is false and the method returns at once.
        if (!isFirst)
            return;
       
        isFirst = false;
        AndroidJavaClass bridge = new AndroidJavaClass("org.roid.sharp.ILBridge");
        int mediaFlag = bridge.CallStatic<int>("getMediaFlag");
        Debug.Log("getFlag."+ mediaFlag);
        // wudian becomes 1 whatever mediaFlag returned; the flag is only logged.
        wudian= 1;
    }

 
    
    public static void Quit()
    {
        AndroidJavaClass bridge = new AndroidJavaClass("org.roid.sharp.ILBridge");
      // The current Unity activity is read from UnityPlayer and passed to exit.
      bridge.CallStatic("exit", new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity"));
    }

    public static void hideBanner()
    {
      AndroidJavaClass bridge = new AndroidJavaClass("org.roid.sharp.ILBridge");
      bridge.CallStatic("mediaHideBanner");
    }
}
