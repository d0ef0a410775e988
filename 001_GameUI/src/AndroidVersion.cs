/*
 * Reads the running app's Android version code by reaching the current Unity activity over JNI,
 * asking its package manager for its own package's info, and reading the versionCode field.
 */
using System;
using UnityEngine;
using Model;

public static class AndroidVersion
{
    static public int versionCode
    {
		get
		{
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject packageManager = activity.Call<AndroidJavaObject>("getPackageManager");
            string packageName = activity.Call<string>("getPackageName");
            // Flag 0 asks for the basic package info only.
            AndroidJavaObject packageInfo = packageManager.Call<AndroidJavaObject>("getPackageInfo", packageName, 0);
            int versionCode = packageInfo.Get<System.Int32>("versionCode");
            
            return versionCode;
		}
    }
}
