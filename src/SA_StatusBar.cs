/*
 * Keeps a title and its shadow showing the same text. The static text property looks up the status
 * bar in the scene on every access; with none present it reads as empty and ignores writes.
 */
using UnityEngine;

public class SA_StatusBar : MonoBehaviour
{
	public TextMesh title;
	public TextMesh shadow;

	public void SetText(string text)
	{
		title.text = text;
		shadow.text = text;
	}
	
	public static string text
	{
		get
		{
			SA_StatusBar statusBar = (SA_StatusBar)GameObject.FindObjectOfType(typeof(SA_StatusBar));
			if (statusBar == null)
				return string.Empty;
			return statusBar.title.text;
		}
		set
		{
			SA_StatusBar statusBar = (SA_StatusBar)GameObject.FindObjectOfType(typeof(SA_StatusBar));
			if (statusBar == null)
				return;
			statusBar.SetText(value);
		}
	}
}
