// Stand-in for the Android plugin: toasts, pop-ups, the status bar, preview buttons and the enum
// attribute. Each shows its text as one printed line.
using System;
using UnityEngine;

public static class AndroidNative
{
	public static void ShowToastNotification(string text, int duration) { Debug.Log("Toast: " + text); }
}

public static class AN_PoupsProxy
{
	public static void showMessage(string title, string message) { Debug.Log("Popup: " + title + ": " + message); }
}

public static class SA_StatusBar
{
	public static string text;
}

public class SA_Label : MonoBehaviour
{
}

public class DefaultPreviewButton : MonoBehaviour
{
	public void EnabledButton() { enabled = true; }
	public void DisabledButton() { enabled = false; }
}

public class StringValueAttribute : Attribute
{
	public string Value;

	public StringValueAttribute(string value) { Value = value; }
}
